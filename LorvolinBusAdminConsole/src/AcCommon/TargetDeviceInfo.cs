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
		/// <summary>進み具合の種別</summary>
		public eProgressDeviceStates DeviceState { get; set; }
		/// <summary>処理の結果（DLL 形式の戻り値）</summary>
		public int Result { get; set; }
		/// <summary>機器の種類 (eSaDeviceKinds の値)</summary>
		public int DeviceType { get; set; }
		/// <summary>機種番号</summary>
		public int ModelNo { get; set; }
		/// <summary>IP アドレス（"a.b.c.d"）</summary>
		public string IpAddress { get; set; }
		/// <summary>MAC アドレス</summary>
		public byte[] MacAddr { get; set; }
		/// <summary>ファームウェアバージョン</summary>
		public string Version { get; set; }
		/// <summary>シリアル番号</summary>
		public string SerialNo { get; set; }

		public TargetDeviceInfo(DeviceInfoBasic deviceInfo)
		{
			DeviceInfo = deviceInfo;
		}

		/// <param name="state">進み具合の種別</param>
		/// <param name="nResult">処理の結果</param>
		/// <param name="nDeviceType">機器の種類</param>
		/// <param name="nModelNo">機種番号</param>
		/// <param name="nIpAddr">IP アドレス（第 1 オクテットが最下位バイトの数値）</param>
		/// <param name="macAddr">MAC アドレス</param>
		public TargetDeviceInfo(eProgressDeviceStates state, int nResult, int nDeviceType, int nModelNo, int nIpAddr, byte[] macAddr)
		{
			DeviceState = state;
			Result = nResult;
			DeviceType = nDeviceType;
			ModelNo = nModelNo;
			IpAddress = ConvertIp.ToString(nIpAddr);
			MacAddr = macAddr;
		}
	}
}
