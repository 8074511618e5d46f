using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機のプロパティ。カメラ用 (0) と PC 用 (1) の 2 つのインタフェースを持ちます。
	/// </summary>
	public class PropRecorder : SADeviceProperty
	{
		#region プロパティ
		/// <summary>インタフェースごとのアドレス情報 [0]:カメラ側 [1]:PC 側</summary>
		public InfoIpAddr[] IpAddrInfo { get; set; }
		/// <summary>回線速度</summary>
		public int LineSpeed { get; set; }
		/// <summary>NTP サーバアドレス</summary>
		public string NtpSvrIpAddr { get; set; }
		/// <summary>NTP ポーリング間隔</summary>
		public int NtpPollingTime { get; set; }
		/// <summary>NTP を使うか</summary>
		public bool EnableNtp { get; set; }
		/// <summary>日付表示形式</summary>
		public int FmtViewDate { get; set; }
		/// <summary>時刻表示形式</summary>
		public int FmtViewTime { get; set; }
		/// <summary>タイムゾーン</summary>
		public int TimeZone { get; set; }
		/// <summary>カメラのタイムゾーン</summary>
		public int TimeZoneCam { get; set; }
		/// <summary>サマータイムの切替</summary>
		public int SummerTimeSwitch { get; set; }
		/// <summary>サマータイム期間</summary>
		public SummertimeRange[] SummerTime { get; set; }
		/// <summary>登録ユーザ</summary>
		public RegistUserInformation[] UserAcc { get; set; }
		/// <summary>管理者アカウント</summary>
		public UserAccount AdminUserAcct { get; set; }
		#endregion

		public PropRecorder(int nModelNo) : base(eSaDeviceKinds.Recorder, nModelNo)
		{
			IpAddrInfo = new InfoIpAddr[] { new InfoIpAddr(), new InfoIpAddr() };
			NtpSvrIpAddr = string.Empty;
			SummerTime = new SummertimeRange[0];
			UserAcc = new RegistUserInformation[0];
			AdminUserAcct = new UserAccount();
		}
	}
}
