/*
 * Recorder settings kept as typed properties alongside the base key-value store: two interface
 * addresses, time and NTP settings, users, 16 camera channels, and a schedule of 9 days by 6 slots
 * plus 8 programs. The constructor fills every array so its entries start non-null, except the
 * ASM100 host strings. Copy hands the settings to another recorder. Option lists come from
 * RecorderOptionControl, keyed by the model number.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	///     録画機のプロパティ。カメラ用 (0) と PC 用 (1) の 2 つのインタフェースを持ちます。
	/// </summary>
	public class PropRecorder : SADeviceProperty
	{
		#region 定数
		/// <summary>カメラを登録できるチャンネル数</summary>
		public const int CAMERA_CH_COUNT = 16;
		/// <summary>スケジュールの日の数（曜日・休日・特日）</summary>
		public const int SCHEDULE_DAY_COUNT = 9;
		/// <summary>1 日の時間帯の数</summary>
		public const int SCHEDULE_TIME_COUNT = 6;
		/// <summary>記録プログラムの数</summary>
		public const int SCHEDULE_PROGRAM_COUNT = 8;
		/// <summary>サマータイム期間の数</summary>
		public const int SUMMERTIME_COUNT = 10;
		/// <summary>登録ユーザの数</summary>
		public const int USER_COUNT = 32;
		/// <summary>ASM100 の接続先の数</summary>
		public const int ASM100_HOST_COUNT = 4;
		#endregion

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
		/// <summary>チャンネルごとの登録カメラ</summary>
		public RegistCameraInfo[] RegistCamera { get; set; }
		/// <summary>チャンネルごとの緊急記録の設定</summary>
		public EmergencyRecRateInfo[] EmergencyRecRate { get; set; }
		/// <summary>緊急記録時間</summary>
		public int EmergencyRecTime { get; set; }
		/// <summary>イベント時の内蔵ブザー</summary>
		public int EventBuzzer { get; set; }
		/// <summary>FTP ポート番号</summary>
		public int FtpPortNo { get; set; }
		/// <summary>ASM100 の接続先ホスト</summary>
		public string[] ConnectASM100IpHosts { get; set; }
		/// <summary>日ごとの記録スケジュール</summary>
		public ScheduleRecDay[] SchRecDay { get; set; }
		/// <summary>記録プログラム</summary>
		public ScheduleRecProgram[] SchRecProgram { get; set; }
		/// <summary>送信する設定項目のビット（0xFFFFFFFF:すべて）</summary>
		public uint UploadTargetFlag { get; set; }
		#endregion

		public PropRecorder(int nModelNo) : base(eSaDeviceKinds.Recorder, nModelNo)
		{
			IpAddrInfo = new InfoIpAddr[] { new InfoIpAddr(), new InfoIpAddr() };
			NtpSvrIpAddr = string.Empty;
			SummerTime = new SummertimeRange[SUMMERTIME_COUNT];
			for (int i = 0; i < SummerTime.Length; i++)
				SummerTime[i] = new SummertimeRange();
			UserAcc = new RegistUserInformation[USER_COUNT];
			for (int i = 0; i < UserAcc.Length; i++)
				UserAcc[i] = new RegistUserInformation();
			AdminUserAcct = new UserAccount();
			RegistCamera = new RegistCameraInfo[CAMERA_CH_COUNT];
			EmergencyRecRate = new EmergencyRecRateInfo[CAMERA_CH_COUNT];
			for (int i = 0; i < CAMERA_CH_COUNT; i++)
			{
				RegistCamera[i] = new RegistCameraInfo();
				EmergencyRecRate[i] = new EmergencyRecRateInfo();
			}
			// Host entries stay null until assigned; only the string array itself is created.
			ConnectASM100IpHosts = new string[ASM100_HOST_COUNT];
			SchRecDay = new ScheduleRecDay[SCHEDULE_DAY_COUNT];
			for (int i = 0; i < SchRecDay.Length; i++)
				SchRecDay[i] = new ScheduleRecDay(SCHEDULE_TIME_COUNT);
			SchRecProgram = new ScheduleRecProgram[SCHEDULE_PROGRAM_COUNT];
			for (int i = 0; i < SchRecProgram.Length; i++)
				SchRecProgram[i] = new ScheduleRecProgram(CAMERA_CH_COUNT);
		}

		#region 静的メソッド
		/// <summary>
		///     機種が PC 用のインタフェースを持つかを返します（ND200 と不明な機種は 1 ポート）。
		/// </summary>
		public static bool IsValidPCPort(int nModelNo)
		{
			// True only for these three models; every other number, including -1, gives false.
			return (int)ModelRecorder.ND300 == nModelNo || (int)ModelRecorder.ND300A == nModelNo || (int)ModelRecorder.ND400 == nModelNo;
		}
		#endregion

		#region メソッド
		/// <summary>この録画機が PC 用のインタフェースを持つかを返します。</summary>
		public bool IsValidPCPort()
		{
			return IsValidPCPort(ModelNo);
		}

		/// <summary>
		///     チャンネルの登録カメラを取得します。
		/// </summary>
		/// <returns>0 以上:チャンネル番号 -1:範囲外</returns>
		public int GetRegistCamera(int nChNo, out RegistCameraInfo registCamera)
		{
			// registCamera is cleared first so callers see null whenever -1 comes back. For
			// example, channel 16 is out of range because the array has 16 entries (0 to 15).
			registCamera = null;
			if (nChNo < 0 || nChNo >= RegistCamera.Length)
				return -1;
			registCamera = RegistCamera[nChNo];
			return nChNo;
		}

		/// <summary>
		///     カメラをこの録画機に登録できるかを返します。
		/// </summary>
		/// <param name="propCam">カメラ</param>
		/// <param name="bCheckSupport">録画機の対応カメラかも確かめるか</param>
		public bool CanRegistCamera(PropCamera propCam, bool bCheckSupport = true)
		{
			// A null camera or one with model -1 is always rejected. With bCheckSupport false, any
			// other camera passes without consulting the option table.
			if (null == propCam || -1 == propCam.ModelNo)
				return false;
			if (!bCheckSupport)
				return true;
			RecorderOptionControl option = new RecorderOptionControl();
			// The table lists every ModelCamera value for any recorder model of 0 or more. So this
			// fails only when this recorder's ModelNo is negative or the camera model is not among
			// those values.
			return option.IsSupportedCamera(ModelNo, Version, propCam.ModelNo);
		}

		/// <summary>登録カメラのチャンネル数などの要素数</summary>
		public override int GetMaximumPropertyItemCount(int nKey)
		{
			// For the registered-camera key, the count is the fixed channel array length (16),
			// whatever the key-value store holds.
			if ((int)ePropDevCommon.REGIST_CAMERA == nKey)
				return RegistCamera.Length;
			return base.GetMaximumPropertyItemCount(nKey);
		}

		/// <summary>
		///     機種に依らない設定（アドレス・共通設定・登録カメラ・記録設定・アカウント・設定値）を
		///     別の録画機のプロパティに複写します。機種・バージョン・状態は複写しません。
		/// </summary>
		public void Copy(ref PropRecorder dest)
		{
			// A null dest throws here. Only the address pair gets new objects through Clone; the
			// arrays assigned below are the same instances, so later edits to their elements show
			// in both recorders.
			dest.IpAddrInfo = new InfoIpAddr[] { IpAddrInfo[0].Clone(), IpAddrInfo[1].Clone() };
			dest.SameSubnet = SameSubnet;
			dest.CreateType = CreateType;
			dest.LineSpeed = LineSpeed;
			dest.NtpSvrIpAddr = NtpSvrIpAddr;
			dest.NtpPollingTime = NtpPollingTime;
			dest.EnableNtp = EnableNtp;
			dest.FmtViewDate = FmtViewDate;
			dest.FmtViewTime = FmtViewTime;
			dest.TimeZone = TimeZone;
			dest.TimeZoneCam = TimeZoneCam;
			dest.SummerTimeSwitch = SummerTimeSwitch;
			dest.SummerTime = SummerTime;
			dest.UserAcc = UserAcc;
			dest.AdminUserAcct = AdminUserAcct;
			dest.RegistCamera = RegistCamera;
			dest.EmergencyRecRate = EmergencyRecRate;
			dest.EmergencyRecTime = EmergencyRecTime;
			dest.EventBuzzer = EventBuzzer;
			dest.FtpPortNo = FtpPortNo;
			dest.ConnectASM100IpHosts = ConnectASM100IpHosts;
			dest.SchRecDay = SchRecDay;
			dest.SchRecProgram = SchRecProgram;
			dest.SerialNo = SerialNo;
			dest.LoginAdminUserName = LoginAdminUserName;
			dest.LoginAdminPassword = LoginAdminPassword;
			// Runs last and sets SameSubnet, CreateType and the login fields again, then copies
			// the key-value store with arrays duplicated.
			dest.SetValue(this);
		}
		#endregion

		#region 派生クラスで決める項目
		/// <summary>録画機の設定項目の選択肢（録画機オプションの一覧による）</summary>
		protected override int[] GetOptionValues(int nModelNo, int nKey)
		{
			// A negative model number makes the lookup fail, so null is returned and GetOption
			// reports RET_ERR_PROPERTY. Otherwise this returns the listed values, or 0 to 9.
			int[] data = null;
			return new RecorderOptionControl().GetOptionsByRecModel(nKey, nModelNo, ref data) ? data : null;
		}
		#endregion
	}
}
