namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     録画機に登録したカメラの設定項目の番号。
	/// </summary>
	public enum ePropCamIndex
	{
		/// <summary>画像圧縮方式</summary>
		COMPRESS = 0,
	}
}
