namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     カメラの時刻合わせの種類。
	/// </summary>
	public enum eSaCamTimeAdjustKinds
	{
		/// <summary>時刻合わせしない</summary>
		No = 0,
		/// <summary>NTP サーバで合わせる</summary>
		NtpSvr = 1,
	}
}
