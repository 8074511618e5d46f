/*
 * Keeps one wizard page control per enum slot in a fixed array and tracks which page is active.
 * CreateWizardPage fills the array, after which GetWizardPage returns the control for a page
 * number. ActivePageNo is a plain stored number starting at -1, and nothing here checks it against
 * the array.
 */
namespace SystemAdmin
{
    public class WizardPageInfomation
    {
        /// <summary>
        /// Values are array indexes into the page collection; WIZARD_MAX_PAGE sizes that array.
        /// Slot 1 holds no page.
        /// </summary>
        public enum eWizardPageNo
        {
            WIZARD_NONE = -1,
            WIZARD_IP_SETUP = 0,
            WIZARD_REGIST_CAMERA = 2,
            /// <summary>
            /// Numbering continues implicitly from 2, so this is 3, and the pages that follow are
            /// 4, 5 and 6.
            /// </summary>
            WIZARD_SCHEDULE,
            WIZARD_URGENCY_REC,
            WIZARD_DATE_TIME,
            WIZARD_USER_MANAGE,
            /// <summary>
            /// Equals 7, so the array holds slots 0 through 6 and WizardPageCount reports 7.
            /// </summary>
            WIZARD_MAX_PAGE,

            WIZARD_PAGE_FIRST = WIZARD_IP_SETUP,
            /// <summary>
            /// Equals 6 and serves as GetWizardPage's inclusive upper bound.
            /// </summary>
            WIZARD_PAGE_LAST = WIZARD_USER_MANAGE
        }

        public int ActivePageNo
        {
            // Stores any integer as given, with no range check.
            set { m_nActivePageNo = value; }
            get { return m_nActivePageNo; }
        }

        //ウィザードページ数を返す
        public static int WizardPageCount
        { get { return (int)eWizardPageNo.WIZARD_MAX_PAGE; } }

        //ウィザードコントロールコレクションを作る
        public void CreateWizardPage()
        {
            // Until this runs, GetWizardPage returns null even for page 0.
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_IP_SETUP] = new WizardIpSetupUserCtrl();
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_REGIST_CAMERA] = new WizardRegistCamera();
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_SCHEDULE] = new WizardScheduleUserCtrl();
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_URGENCY_REC] = new WizardUrgencyRecordingUserCtrl();
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_DATE_TIME] = new WizardDateTimeUserCtrl();
            m_WizardPageCollection[(int)eWizardPageNo.WIZARD_USER_MANAGE] = new WizardUserManageUserCtrl();
        }

        //ウィザードコントロールを返す
        public CommonWizardUserControl GetWizardPage(int nPageNo)
        {
            // Out-of-range numbers, including the initial -1, return null instead of throwing
            // IndexOutOfRangeException.
            if (nPageNo < (int)eWizardPageNo.WIZARD_PAGE_FIRST ||
                nPageNo > (int)eWizardPageNo.WIZARD_PAGE_LAST)
            {
                return null;
            }
            // Index 1 passes the range check but still returns null, because CreateWizardPage
            // never fills that slot.
            return m_WizardPageCollection[nPageNo];
        }

        //アクティブページ
        private int m_nActivePageNo = -1;

        //ウィザードユーザコントロールコレクション
        private CommonWizardUserControl[] m_WizardPageCollection = new CommonWizardUserControl[(int)eWizardPageNo.WIZARD_MAX_PAGE];

    }
}
