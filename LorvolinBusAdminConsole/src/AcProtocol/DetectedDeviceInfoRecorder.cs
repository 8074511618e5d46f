namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     検索で見つかった録画機（カメラ側と PC 側の 2 ポート）。
	/// </summary>
	public class DetectedDeviceInfoRecorder
	{
		/// <summary>カメラ側ポート</summary>
		public DetectedDeviceInfoCamera RecPortCamera { get; set; }

		/// <summary>PC 側ポート</summary>
		public DetectedDeviceInfoCamera RecPortPC { get; set; }
	}
}
