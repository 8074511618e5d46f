/*
 * Gathers constants, enums and one delegate type shared across the application: file names, format
 * strings, default IPv4 addresses, character sets for input checks, size limits and numeric codes
 * for tasks, icons and update kinds. Every member is static, constant or a nested type, so callers
 * reach them through the class name. The protected constructor allows instances only from derived
 * classes.
 */
using System;
using System.Drawing;

namespace SystemAdmin
{
    /// <summary>
    /// アプリケーション内の共通部品を定義します。
    /// </summary>
    public class CommonDefine
    {
        #region フォーム

        /// <summary>背景色「セットアップ」ボタンから表示される下から出てくるメニュー</summary>
        public const int BACKCOLOR_SETUPMENU = -13019781;

        /// <summary>文言ファイル名</summary>
        public const string WordFileName = "words_system_admin.csv";
        public const string StrEmpty = "";
        public const string VALIDCHARS_SP_DEV_TITLE = "!#&*()";
        /// <summary>
        /// Differs from ValidSpCharsCamTitle only by leaving out the semicolon.
        /// </summary>
        public const string ValidSpCharsCamTitleExceptForEncoder = " #()*+,-./:?";
        public const string ValidSpCharsCamTitle = " #()*+,-./:;?";
        public const string XML_SYSTEMADMIN_FILENAME = "SystemAdmin.xml";
        public const string ENC_SYSTEMADMIN_USERACCT_KEY = "<user-account-key>";
        public const string DEFAULT_SYSTEMADMIN_FILE_NAME = "SystemAdmin.txt";
        public const string DEFAULT_SYSTEMADMIN_FILE_EXT = ".txt";
        /// <summary>
        /// Composite format with a minimum width of 3, right-aligned: 7 gives "  7" and 1234 gives
        /// "1234", since the width never truncates.
        /// </summary>
        public const string FORM_SEQ_NO = "{0,3:D}";
        /// <summary>
        /// These are the nine characters Windows forbids in file names.
        /// </summary>
        public const string INVALID_FILENAME_CHARS = "\\/:*?\"<>|";
        public const string VALID_IP_HOST_SPECIAL_CHARS = "._-";
        /// <summary>
        /// Begins with a backslash, so it joins onto a folder path that has no trailing separator.
        /// </summary>
        public const string SYSTEMADMIN_HELP_FILENAME = "\\SystemAdmin.chm";
        public const string NT304_CH_FORM = "-{0:d}";
        /// <summary>
        /// String arguments ignore the s specifier, so ("X", "Y", "2") gives "X_Y_v2".
        /// </summary>
        public const string DNLD_LOG_FOLDER_FORM = "{0:s}_{1:s}_v{2:s}";
        public const string DefaultIPv4AddressNewDecoder = "192.168.0.10";
        public const string DefaultIPv4AddressNewCamera = "192.168.0.10";
        public const string DefaultIPv4AddressMulticastBasic = "239.0.0.0";
        public const string DefaultIPv4RecorderPortCamera = "192.168.0.250";
        public const string DefaultIPv4RecorderPortPC = "192.168.1.250";
        public const int MAX_THUMBNAIL_DEV_CNT = 3;

        protected CommonDefine()
        {
        }

        /// <summary>デフォルトのフォームの背景色</summary>
        public static Color DefaultFormBackColor = Color.FromArgb(0x36, 0x54, 0x78);

        /// <summary>
        /// Has the same signature as EventHandler, so any standard click handler method fits it.
        /// </summary>
        public delegate void OnBtnClickedEventDelegate(object sender, EventArgs e);

        public enum WatchTimer
        {
            /// <summary>
            /// Several enums start with Dummy = 0 so that default(enum), and an uninitialised field
            /// of that type, has a named value.
            /// </summary>
            Dummy = 0,
            DownloadThumbnailImage = 1000,
        }

        public enum eDeviceTitle
        {
            Dummy = 0,
            MAX_LEN = 16,
        }

        /// <summary>
        /// Device kinds as DeviceControl numbers them; MainForm.GetDeviceImageIndex takes these.
        /// </summary>
        public enum eDeviceType
        {
            /// <summary>
            /// No member has the value 2, so a cast from 2 yields an unnamed value.
            /// </summary>
            RECORDER = 0,
            CAMERA = 1,
            DECODER = 3,
        }

        public enum eDownloadDeviceInfoRange
        {
            ALL = 0,
            New = 1,
        }

        public enum eIconImageSize
        {
            Dummy = 0,
            DRAG = 32,
        }

        public enum eImgIcon
        {
            /// <summary>
            /// Each model has an OK/NG pair, with OK on the even value and NG on the next odd one,
            /// so an NG value is its OK value plus 1.
            /// </summary>
            REC_ND200_OK = 0,
            REC_ND200_NG = 1,
            REC_ND300_OK = 2,
            REC_ND300_NG = 3,
            CAM_NS202_NW484_OK = 4,
            CAM_NS202_NW484_NG = 5,
            CAM_NP244_NF284_NP1000_OK = 6,
            CAM_NP244_NF284_NP1000_NG = 7,
            CAM_NT304_OK = 8,
            CAM_NT304_NG = 9,
        }

        public enum eImgState
        {
            OK = 0,
            SemiOk = 1,
            NG = 2,
            /// <summary>
            /// MAX equals the number of states before it, so it can bound loops and array sizes
            /// over OK, SemiOk and NG.
            /// </summary>
            MAX = 3,
        }

        public enum eIpAddress
        {
            Dummy = 0,
            /// <summary>
            /// Three digits per dotted IPv4 part, as in 255.
            /// </summary>
            MAX_EACH_HOST_BYTE_LEN = 3,
            /// <summary>
            /// Eight groups of four hex digits plus seven colons give 8 × 4 + 7 = 39 characters.
            /// </summary>
            MaxIPv6TextLen = 39,
            MaxIPHostLen = 255,
        }

        public enum eMaxDeviceCnt
        {
            Dummy = 0,
            RECORDER = 8,
            UPLOAD_DEV_CAM_CNT = 256,
            REGISTCAMERA_TARGET_CNT = 256,
        }

        public enum ePort
        {
            Dummy = 0,
            HTTP = 80,
            /// <summary>
            /// The largest port number, 65535, has five digits.
            /// </summary>
            MAX_PORT_LEN = 5,
            REC_FTP = 21,
        }

        public enum eRegCamAction
        {
            ACT_COPY = 0,
            ACT_MOVE = 1,
        }

        public enum eTaskTypes
        {
            /// <summary>
            /// IDLE is -1, outside the zero-based run of real task codes.
            /// </summary>
            IDLE = -1,
            NEW = 0,
            NEW_NODEVICE = 1,
            OPEN = 2,
            CLOSE = 3,
            GET_LOG = 4,
            CONFIRM_CONNECTION = 5,
            UPLOAD = 6,
            DOWNLOAD = 7,
            CHANGE_SYSTEM_USER = 8,
            PREPARE = 9,
            CHANGE_IP = 10,
            SAVE_SYSAD_FILE = 11,
            SAVE_DOWNLOAD_PROPERTY = 12,
            DETECT_DEVICE = 13,
            LOAD_SYSAD_FILE = 14,
            DOWNLOAD_HARDWARE_INFO = 15,
            FORMAT_SD = 16,
            UpdateMenuForm = 17,
            UpdateWizardForm = 18,
        }

        public enum eTimeout
        {
            Dummy = 0,
            PING = 3000,
        }

        public enum eUpdateRecTypes
        {
            AddRecorder = 0,
            DeleteRecorder = 1,
            UpdateRecorder = 2,
            REC_APPLY_ALL = 3,
            ChangedRecModel = 4,
            ChangedRecMacAddr = 5,
            RECCAM_CHANGED_IP = 6,
            AddCamera = 7,
            UpdateCamera = 8,
            ChangeLineState = 9,
            AddDecoder = 10,
            UpdateIcon = 11,
        }

        public enum eUserAcctSize
        {
            Dummy = 0,
            /// <summary>
            /// Together these set the allowed ranges: system user names of 1 to 14 characters,
            /// admin user names of 5 to 14, and passwords of 5 to 8.
            /// </summary>
            SystemUsernameMin = 1,
            AdminUsernameMin = 5,
            MAX_USERNAME_LEN = 14,
            SystemPasswordMin = 5,
            AdminPasswordMin = 5,
            MAX_PASSWORD_LEN = 8,
        }

        public enum eWizardFormMargins
        {
            Dummy = 0,
            MARGIN_BTN_BACKNEXT_BOTTOM = 20,
            MARGIN_BTN_BACKNEXT_LEFT = 13,
            MARGIN_ITEM_LEFT = 13,
        }

        public enum eWizardResults
        {
            Ok = 0,
            Cancel = 1,
            Close = 2,
        }

        /// <summary>ウィザードページの番号</summary>
        public enum WizardPageNo
        {
            wpnUserManageUser = 6,
        }

        /// <summary>日時表示の選択肢の種類</summary>
        public enum eDTM_RECODER
        {
            _eDTM_LMK_TIME_STR = 0,
            _eDTM_LMK_DATE_KIND,
        }

        /// <summary>録画機オプションの種類（RecorderOptionControl に渡す番号）</summary>
        public enum eOptionControlType
        {
            /// <summary>
            /// Values are taken from the library's recorder options enum, so a cast between the two
            /// enums keeps the same option.
            /// </summary>
            RobSchEvenNoList = (int)Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaOptionsRecorder.RobSchEvenNoList,
            RobSchReProgNoList = (int)Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaOptionsRecorder.RobSchReProgNoList,
        }

        /// <summary>共通の文字列表の種類</summary>
        public enum eStdStrTyp
        {
            AccessLevel = 0,
        }

        /// <summary>ユーザ管理一覧の列（0 は番号）</summary>
        public enum eSubUserManageListItemTyp
        {
            e_UserName = 1,
            e_AccessLevel = 2,
        }

    }
    #endregion
}
