/*
 * Wraps a recorder property object that the constructor creates through
 * SADeviceProperty.CreateInstance, and exposes its settings as pass-through properties: line
 * speed, NTP, date and time formats, time zones, user accounts and summer time. None of these
 * properties keeps its own value. Each get and set goes straight to the wrapped object, so
 * replacing PropRec through its setter changes what every other property reads and writes. A null
 * PropRec makes all of them throw NullReferenceException.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcRecCtrl;

namespace SystemAdmin
{
    /// <summary>
    /// レコーダ共通のプロパティ。
    /// レコーダのプロパティを保持し、その情報を読み書きする
    /// </summary>
    class CommonPropRecorder
    {
        private PropRecorder m_PropRec; // レコーダのプロパティ

        /// <summary>
        /// Assigning a different recorder here redirects every pass-through property below to that
        /// object.
        /// </summary>
        public PropRecorder PropRec// 共通プロパティのインスタンスからレコーダのインスタンスが見れるようにする
        {
            get { return m_PropRec; }
            set { m_PropRec = value; }
        }

        public int LineSpeed        //回線速度取得/設定
        {
            get { return m_PropRec.LineSpeed; }
            set { m_PropRec.LineSpeed = value; }
        }

        public string NtpSvrIpAddr // NTPサーバアドレス取得/設定
        {
            get { return m_PropRec.NtpSvrIpAddr; }
            set { m_PropRec.NtpSvrIpAddr = value; }
        }
        public int NtpPollingTime // NTPポーリング間隔の取得/設定
        {
            get { return m_PropRec.NtpPollingTime; }
            set { m_PropRec.NtpPollingTime = value; }
        }
        public int FmtViewDate  // 日付表示スタイル取得/設定
        {
            get { return m_PropRec.FmtViewDate; }
            set { m_PropRec.FmtViewDate = value; }
        }
        public int FmtViewTime  // 時間表示スタイル取得/設定
        {
            get { return m_PropRec.FmtViewTime; }
            set { m_PropRec.FmtViewTime = value; }
        }
        //日時関連
        public int TimeZone // タイムゾーン取得/設定
        {
            get { return m_PropRec.TimeZone; }
            set { m_PropRec.TimeZone = value; }
        }
        public int TimeZoneCam  // カメラタイムゾーン情報取得/設定
        {
            get { return m_PropRec.TimeZoneCam; }
            set { m_PropRec.TimeZoneCam = value; }
        }
        public RegistUserInformation[]
        RecorderUserAcctCollection // レコーダのユーザアカウント情報取得/設定
        {
            get { return m_PropRec.UserAcc; }
            set { m_PropRec.UserAcc = value; }
        }
        public int SummerTimeSwitch // サマータイムスイッチ取得/設定
        {
            get { return m_PropRec.SummerTimeSwitch; }
            set { m_PropRec.SummerTimeSwitch = value; }
        }
        public SummertimeRange[]
        SummerTimeSwitchCollection // サマータイム期間取得/設定
        {
            get { return m_PropRec.SummerTime; }
            set { m_PropRec.SummerTime = value; }
        }
        public UserAccount AdminUserAccount // ユーザアカウントの取得/設定
        {
            get { return m_PropRec.AdminUserAcct; }
            set { m_PropRec.AdminUserAcct = value; }
        }
        public bool EnableNtp // NTPの使用取得/設定
        {
            get { return m_PropRec.EnableNtp; }
            set { m_PropRec.EnableNtp = value; }
        }

        public CommonPropRecorder()
        {
            SARecControl saControl = new SARecControl(); // レコーダ制御IF
            SADeviceProperty deviceProperty = null; // 生成したデバイスプロパティの格納先
            // The created object comes back through the ref argument and is cast to PropRecorder;
            // if it is some other type the cast throws InvalidCastException and construction
            // fails, while a null result is simply stored as null.
            SADeviceProperty.CreateInstance(eSaDeviceKinds.Recorder, // レコーダのプロパティを生成する
                                            0, // タイムアウト値
                                            ref deviceProperty);// 参照渡しで生成したデバイスプロパティを受け取る
            m_PropRec = (PropRecorder)deviceProperty; // レコーダの型に変換して内部変数に格納する
        }
    }
}
