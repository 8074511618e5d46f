using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     検索で見つかった機器 1 ポートのアドレスと機種名。
	/// </summary>
	public class DetectedDeviceInfoCamera : InfoIpAddr
	{
		/// <summary>機器が答えた機種名</summary>
		public string ModelName { get; set; }
	}
}
