namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     機器の種類。値は DeviceInfo.DeviceType と機種名の変換結果で使う番号です。
	/// </summary>
	public enum eSaDeviceKinds
	{
		/// <summary>不明な機器</summary>
		Unknown = -1,
		/// <summary>録画機</summary>
		Recorder = 0,
		/// <summary>カメラ・エンコーダ</summary>
		Camera = 1,
		/// <summary>デコーダ</summary>
		Decoder = 2,
		/// <summary>マルチカメラ機器</summary>
		MultiCamera = 4,
	}
}
