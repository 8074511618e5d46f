using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// 日付と時刻ページのコンボボックスの定義
    /// </summary>
    public partial class WizardDateTimeUserCtrl
    {
        /// <summary>
        /// 共通文字列表（ComString）の種類
        /// </summary>
        private enum eComboDataType
        {
            /// <summary>NTP問い合わせ間隔</summary>
            _USER_CTRL_COMBO_TYPE = 2,
        }

        /// <summary>
        /// コンボボックスの値の範囲。MIN は先頭の値、MAX は項目の数
        /// （ApplyDeviceProperty は選択位置をそのまま値として書く）
        /// </summary>
        private enum eDateTimeVal
        {
            /// <summary>NTP問い合わせ間隔の先頭</summary>
            MIN_NTPREF_INTRVAL = 0,
            /// <summary>NTP問い合わせ間隔の数</summary>
            MAX_NTPREF_INTRVAL = 24,
            /// <summary>時刻表示形式の先頭</summary>
            MIN_FMT_VIEW_TIME = 0,
            /// <summary>時刻表示形式の数（12時間・24時間）</summary>
            MAX_FMT_VIEW_TIME = 2,
            /// <summary>日付表示形式の先頭</summary>
            MIN_FMT_VIEW_DATE = 0,
            /// <summary>日付表示形式の数（年月日・月日年・日月年）</summary>
            MAX_FMT_VIEW_DATE = 3,
        }

        /// <summary>
        /// 項目の文字列の取得先（CommonWizardUserControl.eGetStringType の値）
        /// </summary>
        private enum eDateTimeSkipVal
        {
            /// <summary>共通文字列表（ComString）から取得する</summary>
            WIZDATETIME_NO_SKIP = eGetStringType.ComString,
        }

        /// <summary>
        /// 機器プロパティから選択肢を取得する設定項目
        /// </summary>
        private enum eComboBoxType
        {
            /// <summary>タイムゾーン</summary>
            _TIMEZONE = SADeviceProperty.ePropSetValue.TimeZoneCam,
        }

        /// <summary>
        /// サマータイムの切替設定（CommonDeviceProperty.SummerTimeSwitch の値）
        /// </summary>
        private enum SUMMERTIME_CHANGE_SETTING_KIND
        {
            /// <summary>切り替えない</summary>
            SUMMERTIME_CHANGE_SETTING_KIND_OFF = 0,
        }
    }
}
