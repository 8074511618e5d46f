using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     カメラ（エンコーダ）のプロパティ。
	/// </summary>
	public class PropCamera : SADeviceProperty
	{
		#region 列挙型
		/// <summary>カメラの設定項目（設定値のキー番号）</summary>
		public enum DeviceProperty
		{
			CamTitle = 0,
			CamSupportType,
			IpAddr,
			LineSpeed,
			NtpPollingTime,
			RecorderNtpSvrIpAddr,
			RegistUserInformation,
			TimeAdjustKinds,
			TimeZone,
			ViewDateFormat,
			ViewTimeFormat,
			VideoFormat,
			AnalogOutput,
			SdOperateSupportEnabled,
			MemoryNoticeFreeCapacity,
		}
		#endregion

		#region プロパティ
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		#endregion

		public PropCamera(int nModelNo) : base(eSaDeviceKinds.Camera, nModelNo)
		{
			IpAddrInfo = new InfoIpAddr();
		}
	}
}
