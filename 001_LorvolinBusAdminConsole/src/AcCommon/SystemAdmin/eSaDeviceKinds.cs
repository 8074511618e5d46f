namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     機器の種別。値は DeviceType の番号（0:カメラ 1:レコーダー 3:デコーダー）です。
	/// </summary>
	public enum eSaDeviceKinds
	{
		/// <summary>カメラ</summary>
		Camera = 0,
		/// <summary>レコーダー</summary>
		Recorder = 1,
		/// <summary>デコーダー</summary>
		Decoder = 3,
	}
}
