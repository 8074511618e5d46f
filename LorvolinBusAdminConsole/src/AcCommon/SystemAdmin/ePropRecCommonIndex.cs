namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     録画機共通の設定項目の番号。
	/// </summary>
	public enum ePropRecCommonIndex
	{
		/// <summary>登録カメラの画像圧縮方式</summary>
		REGIST_CAMERA_COMPRESS = 0,
	}
}
