/*
 * Holds one target device's connection data, settings and the state of its latest asynchronous
 * request. ToBasicDeviceInfo extracts the part that DeviceInfoBasic keeps.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcDeviceManager
{
	/// <summary>
	///     操作対象の機器 1 台の情報（種類・アドレス・機種・ログイン情報・設定値）。
	/// </summary>
	public class DeviceInfo
	{
		/// <summary>機器の種類 (eSaDeviceKinds の値)</summary>
		public int DeviceType { get; set; }
		/// <summary>アドレス情報</summary>
		public InfoIpAddr IpAddrInfo { get; set; }
		/// <summary>機種番号</summary>
		public int ModelNo { get; set; }
		/// <summary>ログインユーザ名</summary>
		public string UserName { get; set; }
		/// <summary>ログインパスワード</summary>
		public string Password { get; set; }
		/// <summary>この機器の設定値</summary>
		public SADeviceProperty UserSetupProperty { get; set; }
		/// <summary>ソフトウェアのバージョン</summary>
		public string Version { get; set; }
		/// <summary>FTP ポート番号</summary>
		public int FtpPortNo { get; set; }
		/// <summary>非同期要求の状態</summary>
		public DeviceControl.AsynchronousState State { get; set; }
		/// <summary>最後の処理の結果（DLL 形式の戻り値）</summary>
		public int Result { get; set; }
		/// <summary>機器から取得した設定値</summary>
		public SADeviceProperty DnloadDevProperty { get; set; }

		public DeviceInfo()
		{
			// Starts with a default address (zero IP, six zero MAC bytes) and empty credentials,
			// so these properties are not null on a new instance.
			IpAddrInfo = new InfoIpAddr();
			UserName = string.Empty;
			Password = string.Empty;
			// The recorder's FTP port (SystemAdmin's CommonDefine.ePort.REC_FTP).
			FtpPortNo = 21;
		}

		/// <summary>ファイルに保存する基本情報に変換します。</summary>
		public DeviceInfoBasic ToBasicDeviceInfo()
		{
			DeviceInfoBasic basic = new DeviceInfoBasic();
			basic.DeviceType = DeviceType;
			basic.ModelNo = ModelNo;
			// The address is cloned, so the basic record and this instance do not share the
			// InfoIpAddr or its MAC array; a null address becomes a default one. Settings,
			// version, FTP port and request state are not carried over.
			basic.IpAddrInfo = (null == IpAddrInfo) ? new InfoIpAddr() : IpAddrInfo.Clone();
			basic.UserName = UserName;
			basic.Password = Password;
			return basic;
		}
	}
}
