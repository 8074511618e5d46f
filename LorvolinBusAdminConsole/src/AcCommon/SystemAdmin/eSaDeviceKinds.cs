namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
	/// <summary>
	///     機器の種類。値は DeviceInfo.DeviceType と機種名の変換結果で使う番号です（DeviceControl はデコーダを 3 で判定します）。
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
		Decoder = 3,
		/// <summary>マルチカメラ機器</summary>
		MultiCamera = 4,
		/// <summary>LAN 機器</summary>
		dev_Lan = 5,
		/// <summary>スイッチ</summary>
		dev_Switch = 6,
	}
}
