using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     デコーダのプロパティ。
	/// </summary>
	public class PropDecoder : SADeviceProperty
	{
		#region 列挙型
		/// <summary>デコーダの設定項目（設定値のキー番号）</summary>
		public enum PropKey
		{
			ViewDateFormat = 0,
			ViewTimeFormat,
			LineSpeed,
			NtpPollingTime,
			TimeZone,
			RegistUserInformation,
			TimeAdjustKinds,
			NtpSvrIpAddr,
			SummerTimeSwitch,
			SummerTimeSwitchCollection,
		}
		#endregion

		#region プロパティ
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		#endregion

		public PropDecoder(int nModelNo) : base(eSaDeviceKinds.Decoder, nModelNo)
		{
			IpAddrInfo = new InfoIpAddr();
		}
	}
}
