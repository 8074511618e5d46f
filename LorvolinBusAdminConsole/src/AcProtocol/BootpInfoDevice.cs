using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
	/// <summary>
	///     IP アドレス変更要求 1 件（変更先のアドレスと対象の MAC）。
	/// </summary>
	public class BootpInfoDevice : InfoIpAddr
	{
		public BootpInfoDevice(InfoIpAddr newIpInfo) : base(newIpInfo)
		{
		}
	}
}
