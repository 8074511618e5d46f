namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     機器共通の複数要素の設定項目の番号。
	/// </summary>
	public enum ePropDevCommon
	{
		/// <summary>登録カメラ（チャンネル）</summary>
		REGIST_CAMERA = 7,
	}
}
