using System;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
	/// <summary>
	///     処理対象の機器と、その処理の進み具合。
	/// </summary>
	public class TargetDeviceInfo
	{
		/// <summary>機器の基本情報</summary>
		public DeviceInfoBasic DeviceInfo { get; private set; }

		public TargetDeviceInfo(DeviceInfoBasic deviceInfo)
		{
			DeviceInfo = deviceInfo;
		}
	}
}
