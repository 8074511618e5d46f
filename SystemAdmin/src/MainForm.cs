/*
 * Runs the SystemAdmin main window: a separate main menu form picks a task, and the form then
 * shows either the wizard (menu pages on the left, wizard pages on the right, Back/Next/Main menu
 * buttons) or a device list whose checked devices get the chosen task. New setups fill
 * MainApp.DevicePropertyCtrl by device detection and opened setups fill it from a file. Either
 * way, the pages are then refreshed with its recorder collection through UpdateAllWizardPages and
 * UpdateAllMenuPages. The current task, display mode, active wizard page and the single progress
 * form are kept as form state. Calls that can come from other threads are passed to the UI thread
 * with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using SystemAdmin.Properties;

namespace SystemAdmin
{
    /// <summary>
    /// SystemAdmin のメイン画面。メインメニューを表示し、選ばれた処理を行います。
    /// 新規作成と設定ファイルを開いた後は、左にメニューページ、右にウィザードページを表示します。
    /// 作業スレッドから呼ばれるメソッドは UI スレッドで処理します。
    /// </summary>
    public class MainForm : CmnForm, I2WizardSetupMenu
    {
        #region 型定義
        /// <summary>
        /// ウィザードページ切り替えの通知。false を返すと切り替えません。
        /// </summary>
        /// <param name="nPageNo">切り替え先のメニューの行番号</param>
        public delegate bool WizardPageChangeCallbakDelegate(int nPageNo);

        /// <summary>
        /// Delegate types used only to pass the matching public methods to the UI thread through
        /// Invoke or BeginInvoke; each signature must match the method it wraps, or the call fails
        /// at run time.
        /// </summary>
        private delegate DialogResult DelegateShowErrMsg(int nMsgId, int nTitleId, Control ctrlFocus);
        private delegate DialogResult DelegateShowMsg(int nMsgId, int nTitleId, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton);
        private delegate void DelegateUpdatePages(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo);
        private delegate void DelegateUpdateWizardPage(WizardPageInfomation.eWizardPageNo pageNo, CommonDefine.eUpdateRecTypes updtTyp, object chgInfo);

        /// <summary>文言ID</summary>
        private enum eWordIDs : int
        {
            /// <summary>
            /// Keys looked up in the loaded word files through GetWord. ChangeSystemUserTitle and
            /// ErrTitle hold the same values as MainApp's PASSCHANGE_TITLE and ERR_TITLE, so both
            /// classes show the same text.
            /// </summary>
            WindowTitle = 700910,
            TitleModified = 700911,
            PageIpSetup = 700912,
            PageRegistCamera = 700913,
            PageSchedule = 700914,
            PageUrgencyRec = 700915,
            PageDateTime = 700916,
            PageUserManage = 700917,
            ButtonBack = 700920,
            ButtonNext = 700921,
            ButtonFinish = 700922,
            ButtonMainMenu = 700923,
            ButtonExecute = 700924,
            ButtonClose = 30000108,
            TaskNew = 200150,
            TaskGetLog = 200153,
            TaskConfirmConnection = 200154,
            TaskUpload = 200155,
            TaskDownload = 200156,
            TaskFormatSD = 200158,
            PrgrssMsgRunning = 700930,
            PrgrssMsgSearch = 700938,
            PrgrssTitleSave = 700931,
            MsgSaved = 700932,
            MsgTaskDone = 700933,
            MsgSelectLogFolder = 700934,
            ErrNoTarget = 700935,
            ErrTaskFailed = 700936,
            ErrorText = 700937,
            ChangeSystemUserTitle = 111011,
            ErrTitle = 10212002,
            InfoTitle = 10212004,
        }

        /// <summary>画面の大きさ</summary>
        private enum eLayout : int
        {
            /// <summary>
            /// Pixel sizes used by InitializeComponent. A 26-high button placed at y=9 inside the
            /// 44-high button area leaves 9 pixels below it, matching the space above.
            /// </summary>
            MENU_WIDTH = 259,
            BUTTON_AREA_HEIGHT = 44,
            BUTTON_WIDTH = 110,
            BUTTON_HEIGHT = 26,
        }
        #endregion

        #region メンバー変数
        /// <summary>メニューの行番号とページ番号の対応（ページ1は使いません）</summary>
        private static readonly int[] s_nMenuPageNos =
        {
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_IP_SETUP,
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_REGIST_CAMERA,
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE,
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_URGENCY_REC,
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_DATE_TIME,
            (int)WizardPageInfomation.eWizardPageNo.WIZARD_USER_MANAGE,
        };

        /// <summary>
        /// pnlMenu holds the menu pages, pnlWizard the wizard pages, pnlWizardButtons the wizard
        /// buttons, and pnlTask the device list area. pnlTaskList is the part of pnlTask that holds
        /// the list control, which is rebuilt for each task.
        /// </summary>
        private Panel pnlMenu;
        private Panel pnlWizard;
        private Panel pnlWizardButtons;
        private Panel pnlTask;
        private Panel pnlTaskList;
        private Button btnBack;
        private Button btnNext;
        private Button btnMainMenu;
        private Button btnExecute;
        private Button btnTaskClose;

        /// <summary>
        /// Holds the menu pages in row order, the order of s_nMenuPageNos; its heading callback
        /// reports a row, not a page number.
        /// </summary>
        private MultiPageMenu m_MultiPageMenu;
        /// <summary>
        /// Indexed by page number, not by menu row, and sized to WizardPageCount; slots for numbers
        /// without a menu page stay null, which is why the loops over it check for null.
        /// </summary>
        private CommonMenuPage[] m_MenuPages = new CommonMenuPage[WizardPageInfomation.WizardPageCount];
        /// <summary>
        /// Builds the wizard pages and keeps ActivePageNo, the page that ChangeWizardPage treats as
        /// current.
        /// </summary>
        private WizardPageInfomation m_WizardPageInfo = new WizardPageInfomation();
        private ImageList m_CmnImageList;
        /// <summary>
        /// At most one progress form exists at a time; null while none is shown, which the progress
        /// helpers check before using it.
        /// </summary>
        private ProgressForm m_ProgressForm;
        /// <summary>
        /// Created in OnShown, so it is null until the form has first been shown; ShowMainMenu
        /// needs it.
        /// </summary>
        private MainMenuForm m_MainMenuForm;
        /// <summary>
        /// Created on the first Finish of a wizard run and reused while that run lasts; EndWizard
        /// disposes it and sets it back to null.
        /// </summary>
        private WizardEndForm m_WizardEndForm;
        private SystemStructureUserCtrl m_SystemStructure;
        /// <summary>
        /// Set to UpdateWizardForm by StartWizard, to DETECT_DEVICE while detecting, and to the
        /// list task by ShowTaskPage; ShowMainMenu sets it back to IDLE.
        /// </summary>
        private CommonDefine.eTaskTypes m_CurrentTask = CommonDefine.eTaskTypes.IDLE;
        private int m_nDispMode = 0;
        /// <summary>
        /// Set once closing begins, so SelectedMenuCallback does not call Close again while the
        /// form is already closing.
        /// </summary>
        private bool m_bClosing = false;
        #endregion

        #region プロパティ
        /// <summary>ウィザードページ</summary>
        public WizardPageInfomation WizardPageInfo
        {
            get { return m_WizardPageInfo; }
        }

        /// <summary>機器アイコンのイメージリスト（GetDeviceImageIndex の番号）</summary>
        public ImageList CmnImageList
        {
            get { return m_CmnImageList; }
        }

        /// <summary>機器一覧の表示モード（ConstDef.eDispMode、ウィザード中と接続確認は 0）</summary>
        public int DispMode
        {
            // 0 in the wizard and for confirm connection; ConstDef.eDispMode.DOWNCAMSTATUS for the
            // other list tasks, as set by ShowTaskPage.
            get { return m_nDispMode; }
        }

        /// <summary>実行中の処理（メインメニューの番号）</summary>
        public CommonDefine.eTaskTypes CurrentTask
        {
            get { return m_CurrentTask; }
        }

        /// <summary>進捗フォームのキャンセルボタンが押されたか</summary>
        public bool IsCancledProgressForm
        {
            // False when no progress form is open, so cancel checks made after HideProgressForm
            // read false.
            get { return (null != m_ProgressForm) && m_ProgressForm.IsCanceled; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。メニューページとウィザードページを作ります。
        /// </summary>
        public MainForm()
        {
            // Must run first, because every later line in the constructor uses the controls it
            // creates.
            InitializeComponent();
            // Applies the configured font to this form and all its child controls before the texts
            // are set.
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            Text = GetWord((int)eWordIDs.WindowTitle);
            Icon = Resources.SA;
            btnBack.Text = GetWord((int)eWordIDs.ButtonBack);
            btnNext.Text = GetWord((int)eWordIDs.ButtonNext);
            btnMainMenu.Text = GetWord((int)eWordIDs.ButtonMainMenu);
            btnExecute.Text = GetWord((int)eWordIDs.ButtonExecute);
            btnTaskClose.Text = GetWord((int)eWordIDs.ButtonClose);

            m_CmnImageList = CreateImageList();

            // The wizard pages must exist before the loop below calls GetWizardPage for each menu
            // row.
            m_WizardPageInfo.CreateWizardPage();
            // Menu pages are stored at their page number; numbers that appear in no row stay null.
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_IP_SETUP] = new MenuPageIpSetup();
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_REGIST_CAMERA] = new MenuPageRegistCamera();
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_SCHEDULE] = new MenuPageSchedule();
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_URGENCY_REC] = new MenuPageUrgencyRec();
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_DATE_TIME] = new MenuPageDateTime();
            m_MenuPages[(int)WizardPageInfomation.eWizardPageNo.WIZARD_USER_MANAGE] = new MenuPageUserManage();

            // A click on a menu heading calls WizardPageChangeCallbak with the row number; a false
            // result keeps the current page.
            m_MultiPageMenu = new MultiPageMenu();
            m_MultiPageMenu.Create(pnlMenu, new WizardPageChangeCallbakDelegate(WizardPageChangeCallbak), Resources.b_openpanel_open, Resources.b_openpanel_close);
            // Same order as s_nMenuPageNos, so row n gets title n; adding a row needs an entry in
            // both arrays.
            int[] nTitleIds = { (int)eWordIDs.PageIpSetup, (int)eWordIDs.PageRegistCamera, (int)eWordIDs.PageSchedule, (int)eWordIDs.PageUrgencyRec, (int)eWordIDs.PageDateTime, (int)eWordIDs.PageUserManage };
            // For each row, the menu page is added and styled, and its wizard page is docked into
            // pnlWizard hidden. ChangeWizardPage later shows one page at a time.
            for (int nRow = 0; nRow < s_nMenuPageNos.Length; nRow++)
            {
                m_MultiPageMenu.AddPage(m_MenuPages[s_nMenuPageNos[nRow]]);
                m_MultiPageMenu.SetPageTitle(nRow, GetWord(nTitleIds[nRow]));
                m_MultiPageMenu.SetLabelBackColor(nRow, Color.FromArgb(CommonDefine.BACKCOLOR_SETUPMENU));
                m_MultiPageMenu.SetLabelTextColor(nRow, Color.White);

                CommonWizardUserControl wizardPage = m_WizardPageInfo.GetWizardPage(s_nMenuPageNos[nRow]);
                wizardPage.Dock = DockStyle.Fill;
                wizardPage.Visible = false;
                pnlWizard.Controls.Add(wizardPage);
            }
        }
        #endregion

        #region I2WizardSetupMenu
        /// <summary>
        /// メニューページを返します。
        /// </summary>
        /// <param name="nPageNo">ページ番号（WizardPageInfomation.eWizardPageNo）</param>
        /// <returns>ページ（無い番号は null）</returns>
        public CommonMenuPage GetMenuPage(int nPageNo)
        {
            // Numbers outside the array give null; numbers inside it that have no page also give
            // null.
            if (nPageNo < 0 || nPageNo >= m_MenuPages.Length)
                return null;
            return m_MenuPages[nPageNo];
        }

        /// <summary>
        /// すべてのメニューページに変更を伝えます。
        /// </summary>
        public void UpdateAllMenuPages(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            if (InvokeRequired)
            {
                // 機器スレッドからは UI スレッドを待たずに渡す（UI スレッドがそのスレッドの終了を待つことがある）
                BeginInvoke(new DelegateUpdatePages(UpdateAllMenuPages), new object[] { updtTyp, chgInfo });
                return;
            }
            // On the UI thread every non-null menu page gets the update directly; a caller on
            // another thread returned above before this ran.
            foreach (CommonMenuPage page in m_MenuPages)
            {
                if (null != page)
                    page.UpdateMenuPage(updtTyp, chgInfo);
            }
        }
        #endregion

        #region ウィザードページ
        /// <summary>
        /// すべてのウィザードページに変更を伝えます。
        /// </summary>
        public void UpdateAllWizardPages(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            if (InvokeRequired)
            {
                // 機器スレッドからは UI スレッドを待たずに渡す（UI スレッドがそのスレッドの終了を待つことがある）
                BeginInvoke(new DelegateUpdatePages(UpdateAllWizardPages), new object[] { updtTyp, chgInfo });
                return;
            }
            // Only the pages listed in s_nMenuPageNos are updated, and without a null check, so
            // each of those numbers needs a page made by CreateWizardPage.
            foreach (int nPageNo in s_nMenuPageNos)
                m_WizardPageInfo.GetWizardPage(nPageNo).UpdateWizardPage(updtTyp, chgInfo);
        }

        /// <summary>
        /// 1つのウィザードページに変更を伝えます。
        /// </summary>
        public void UpdateWizardPage(WizardPageInfomation.eWizardPageNo pageNo, CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
            if (InvokeRequired)
            {
                // 機器スレッドからは UI スレッドを待たずに渡す（UI スレッドがそのスレッドの終了を待つことがある）
                BeginInvoke(new DelegateUpdateWizardPage(UpdateWizardPage), new object[] { pageNo, updtTyp, chgInfo });
                return;
            }
            // Unlike UpdateAllWizardPages, a page number with no page is ignored here.
            CommonWizardUserControl page = m_WizardPageInfo.GetWizardPage((int)pageNo);
            if (null != page)
                page.UpdateWizardPage(updtTyp, chgInfo);
        }

        /// <summary>
        /// ウィザードページを切り替えます。今のページの CheckInputData が false の時は切り替えず、
        /// true の時は ApplyDeviceProperty で入力を反映してから、新しいページのメニューページと
        /// ウィザードページの Shown を呼びます。
        /// </summary>
        /// <param name="nPageNo">切り替え先のページ番号</param>
        /// <returns>true:切り替えた false:今のページのまま</returns>
        public bool ChangeWizardPage(int nPageNo)
        {
            // A number with no wizard page is refused before the current page is touched, so the
            // current page is neither checked nor hidden.
            CommonWizardUserControl newPage = m_WizardPageInfo.GetWizardPage(nPageNo);
            if (null == newPage)
                return false;
            // When the active number has no page, checking and applying are skipped and the new
            // page opens directly.
            CommonWizardUserControl curPage = m_WizardPageInfo.GetWizardPage(m_WizardPageInfo.ActivePageNo);
            if (null != curPage)
            {
                // A page that rejects its input keeps the wizard where it is; the caller gets
                // false and the menu heading does not move.
                if (!curPage.CheckInputData())
                    return false;
                // Input goes into the device properties before the page is hidden, so the next
                // page sees the values just entered.
                curPage.ApplyDeviceProperty();
                curPage.Visible = false;
            }
            // Order: active number, new page visible, its menu page Shown, then its wizard page
            // Shown. The menu page lookup has no null check, so nPageNo must have a menu page as
            // well.
            m_WizardPageInfo.ActivePageNo = nPageNo;
            newPage.Visible = true;
            m_MenuPages[nPageNo].Shown();
            newPage.Shown();
            // nRow is -1 for a number outside s_nMenuPageNos. Example: row 0 (IP setup) disables
            // Back and shows ButtonNext, and row 5 (user management) enables Back and shows
            // ButtonFinish.
            int nRow = Array.IndexOf(s_nMenuPageNos, nPageNo);
            btnBack.Enabled = (0 < nRow);
            btnNext.Text = GetWord((int)((nRow == s_nMenuPageNos.Length - 1) ? eWordIDs.ButtonFinish : eWordIDs.ButtonNext));
            return true;
        }

        /// <summary>
        /// メニューページの見出しが押された時の切り替え。
        /// </summary>
        private bool WizardPageChangeCallbak(int nRow)
        {
            // Maps the row reported by the menu to a page number; the result goes back to the menu
            // to allow or refuse the switch.
            return ChangeWizardPage(s_nMenuPageNos[nRow]);
        }

        /// <summary>
        /// ページを切り替え、メニューの見出しも開きます。
        /// </summary>
        private bool MoveWizardPage(int nRow)
        {
            // Shared by Back, Next and StartWizard; the menu heading is expanded only when the
            // page switch was accepted.
            if (!ChangeWizardPage(s_nMenuPageNos[nRow]))
                return false;
            m_MultiPageMenu.ExpandMenuPage(nRow);
            return true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Row 0 and -1 (no active page in the list) do nothing.
            int nRow = Array.IndexOf(s_nMenuPageNos, m_WizardPageInfo.ActivePageNo);
            if (0 < nRow)
                MoveWizardPage(nRow - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Rows 0 to 4 move one row forward, and -1 also moves to row 0. Only on row 5, the
            // last, does Next act as Finish.
            int nRow = Array.IndexOf(s_nMenuPageNos, m_WizardPageInfo.ActivePageNo);
            if (nRow < s_nMenuPageNos.Length - 1)
            {
                MoveWizardPage(nRow + 1);
                return;
            }
            // 最後のページ: 入力を反映してウィザード終了フォームを表示する
            CommonWizardUserControl curPage = m_WizardPageInfo.GetWizardPage(m_WizardPageInfo.ActivePageNo);
            // No page switch happens on Finish, so the last page is checked and applied here
            // instead.
            if (!curPage.CheckInputData())
                return;
            curPage.ApplyDeviceProperty();
            // UpdateForm runs each time before Show, so a reused form shows the current settings.
            if (null == m_WizardEndForm)
                m_WizardEndForm = new WizardEndForm();
            m_WizardEndForm.UpdateForm();
            m_WizardEndForm.Show();
        }

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // Ends the wizard without checking or applying the current page's input.
            EndWizard();
        }

        /// <summary>
        /// ウィザードを開始します（最初のページを開く）。
        /// </summary>
        private void StartWizard()
        {
            // Hides the main menu and the task list, shows the wizard panels, and opens row 0.
            m_CurrentTask = CommonDefine.eTaskTypes.UpdateWizardForm;
            m_nDispMode = 0;
            if (null != m_MainMenuForm)
                m_MainMenuForm.Hide();
            pnlTask.Visible = false;
            pnlMenu.Visible = true;
            pnlWizard.Visible = true;
            pnlWizardButtons.Visible = true;
            // The menu pages are created when the menu panel first shows, and their Load empties
            // their lists, so the lists are filled again here.
            UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            // Resetting to WIZARD_NONE means ChangeWizardPage no longer treats the page left
            // active by an earlier run as the current page when row 0 opens.
            m_WizardPageInfo.ActivePageNo = (int)WizardPageInfomation.eWizardPageNo.WIZARD_NONE;
            // All pages are hidden first, so only the page opened by MoveWizardPage is visible.
            foreach (int nPageNo in s_nMenuPageNos)
                m_WizardPageInfo.GetWizardPage(nPageNo).Visible = false;
            MoveWizardPage(0);
        }

        /// <summary>
        /// ウィザードを終わり、メインメニューに戻ります。
        /// </summary>
        private void EndWizard()
        {
            // The end form is closed and disposed here, so the next Finish builds a new one.
            if (null != m_WizardEndForm)
            {
                m_WizardEndForm.CloseRequest();
                m_WizardEndForm.Dispose();
                m_WizardEndForm = null;
            }
            pnlMenu.Visible = false;
            pnlWizard.Visible = false;
            pnlWizardButtons.Visible = false;
            // Also restores the window title and sets the task back to IDLE.
            ShowMainMenu();
        }

        /// <summary>
        /// ウィザード終了フォームからの通知（キャンセル・閉じる）。
        /// </summary>
        public void NoticeFromEndWizardForm(CommonDefine.eWizardResults result)
        {
            // Passing NONE means an Ok result from this overload saves and uploads nothing and
            // only ends the wizard.
            NoticeFromEndWizardForm(result, WizardEndForm.eUploadMode.NONE);
        }

        /// <summary>
        /// ウィザード終了フォームからの通知。OK の時は選ばれた保存・アップロードを行ってメインメニューに戻り、
        /// キャンセルの時はウィザードに戻り、閉じるの時はメインメニューに戻ります。
        /// </summary>
        public void NoticeFromEndWizardForm(CommonDefine.eWizardResults result, WizardEndForm.eUploadMode eMode)
        {
            // Cancel only hides the end form; the wizard stays open and the hidden form is reused
            // on the next Finish.
            if (CommonDefine.eWizardResults.Cancel == result)
            {
                m_WizardEndForm.Hide();
                return;
            }
            if (CommonDefine.eWizardResults.Ok == result)
            {
                // ALL saves first and then uploads. A save that fails or is cancelled returns
                // before the upload and before EndWizard, so the wizard stays open.
                if (WizardEndForm.eUploadMode.SAVE == eMode || WizardEndForm.eUploadMode.ALL == eMode)
                {
                    if (!SaveSetupFile())
                        return;
                }
                if (WizardEndForm.eUploadMode.UPLOAD == eMode || WizardEndForm.eUploadMode.ALL == eMode)
                {
                    // The result of the upload is not checked here; the wizard ends whether or not
                    // it succeeded.
                    RunDeviceTask(CommonDefine.eTaskTypes.UPLOAD, MainApp.DevicePropertyCtrl.GetTargetDeviceInfoCollection());
                }
            }
            // Reached for Ok after the chosen steps, and for Close directly.
            EndWizard();
        }
        #endregion

        #region メインメニュー
        /// <summary>
        /// 表示の時にメインメニューを出します。
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Created once, after the first show; it gets this form and SelectedMenuCallback,
            // which receives the chosen menu number.
            m_MainMenuForm = new MainMenuForm(this, new MainMenuForm.SelectedMenuCallbackDelegate(SelectedMenuCallback));
            ShowMainMenu();
        }

        /// <summary>
        /// 画面を閉じる時は開いているフォームも閉じます。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Set before the owned forms close, so callbacks they trigger see that closing is
            // already under way.
            m_bClosing = true;
            base.OnFormClosing(e);
            // Closes the progress form, the wizard end form and the main menu.
            HideProgressForm();
            if (null != m_WizardEndForm)
                m_WizardEndForm.CloseRequest();
            if (null != m_MainMenuForm)
                m_MainMenuForm.Close();
        }

        /// <summary>
        /// 破棄の時はメインメニューも破棄します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The main menu is disposed only on the disposing path, and only when OnShown created
            // it.
            if (disposing && null != m_MainMenuForm)
                m_MainMenuForm.Dispose();
            base.Dispose(disposing);
        }

        private void ShowMainMenu()
        {
            // Resetting the title drops both the modified mark and any task suffix that
            // ShowTaskPage added.
            Text = GetWord((int)eWordIDs.WindowTitle);
            m_CurrentTask = CommonDefine.eTaskTypes.IDLE;
            m_nDispMode = 0;
            m_MainMenuForm.Show();
            m_MainMenuForm.Activate();
        }

        /// <summary>
        /// メインメニューで選ばれた処理を行います。番号は CommonDefine.eTaskTypes です。
        /// </summary>
        /// <param name="nMenuNo">メニュー番号（-1:メニューが閉じられた）</param>
        public void SelectedMenuCallback(int nMenuNo)
        {
            // Numbers come from CommonDefine.eTaskTypes; numbers not listed here are ignored.
            switch (nMenuNo)
            {
                case (int)CommonDefine.eTaskTypes.NEW:
                    // The mode is set and old devices are cleared before detection, so detected
                    // devices are not mixed with an earlier setup.
                    MainApp.ApplicationMode = MainApp.ApplicationModes.NewSetupFile;
                    ClearAllDevices();
                    DetectAllDevices();
                    StartWizard();
                    break;
                case (int)CommonDefine.eTaskTypes.OPEN:
                    // OpenSetupFile sets the mode and starts the wizard itself, and only when
                    // loading succeeds.
                    OpenSetupFile();
                    break;
                case (int)CommonDefine.eTaskTypes.GET_LOG:
                case (int)CommonDefine.eTaskTypes.CONFIRM_CONNECTION:
                case (int)CommonDefine.eTaskTypes.UPLOAD:
                case (int)CommonDefine.eTaskTypes.DOWNLOAD:
                case (int)CommonDefine.eTaskTypes.FORMAT_SD:
                    // The five device list tasks share ShowTaskPage; the number is turned back
                    // into the task value.
                    ShowTaskPage((CommonDefine.eTaskTypes)nMenuNo);
                    break;
                case (int)CommonDefine.eTaskTypes.CHANGE_SYSTEM_USER:
                    ChangeSystemUser();
                    break;
                case (int)CommonDefine.eTaskTypes.CLOSE:
                case -1:
                    // -1 means the main menu was closed; both cases close this form unless it is
                    // already closing.
                    if (!m_bClosing)
                        Close();
                    break;
            }
        }

        /// <summary>
        /// 機器と設定をすべて消し、各ページを空にします。
        /// </summary>
        private void ClearAllDevices()
        {
            // Clears device control, device properties and each menu page, so no page shows
            // devices that are no longer present.
            MainApp.DeviceControl.ClearAll();
            MainApp.DevicePropertyCtrl.ClearAll();
            foreach (CommonMenuPage page in m_MenuPages)
            {
                if (null != page)
                    page.Clear();
            }
        }

        /// <summary>
        /// レコーダー、カメラの順に機器を検索し（DeviceControl.DetectDevices）、見つかった機器を
        /// 機器プロパティに加えて（DeviceProperty.AddDetectDevices）、各ページに反映します。
        /// </summary>
        private void DetectAllDevices()
        {
            // Recorders, then cameras, are searched in turn. The bar runs from 0 to 200: recorders
            // fill 0 to 100 and cameras 100 to 200. Example: camera progress of 40 places the bar
            // at 140.
            m_CurrentTask = CommonDefine.eTaskTypes.DETECT_DEVICE;
            ShowProgressForm(CmnDefine.ProgressFormStyle.CANCEL, (int)eWordIDs.TaskNew, (int)eWordIDs.PrgrssMsgSearch);
            SetProgressBarRange(0, 200);
            int nBase = 0;
            foreach (eSaDeviceKinds kind in new eSaDeviceKinds[] { eSaDeviceKinds.Recorder, eSaDeviceKinds.Camera })
            {
                // One event per kind; the completion callback signals it, and the loop below waits
                // for it.
                using (System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false))
                {
                    // A separate copy per kind, because the progress callback may run after nBase
                    // has already moved on to the next kind's value.
                    int nKindBase = nBase;
                    // A return of 0 means the search started. Any other value skips the wait, and
                    // the loop moves on to the next kind.
                    int nRet = MainApp.DeviceControl.DetectDevices(kind,
                        delegate (int nResult, int nDeviceType, object devices, object parm)
                        {
                            if (null != devices)
                                MainApp.DevicePropertyCtrl.AddDetectDevices(nDeviceType, devices);
                            done.Set();
                        },
                        delegate (int nPercent, object parm) { SetProgressBarPos(nKindBase + nPercent); },
                        null);
                    // 検索結果の反映は UI スレッドへ Invoke されるので、待つ間もメッセージを処理する
                    while (0 == nRet && !done.WaitOne(50))
                    {
                        // Each 50 ms wait is followed by message processing. While the progress
                        // form reports cancel, CancelBootP is called on every pass, and the loop
                        // still waits for the completion callback.
                        Application.DoEvents();
                        if (IsCancledProgressForm)
                            MainApp.DeviceControl.CancelBootP();
                    }
                }
                // The next kind starts its progress at 100.
                nBase += 100;
            }
            HideProgressForm();
            // Wizard pages are updated first, then menu pages, both with the detected recorder
            // collection.
            UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            UpdateAllMenuPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
        }

        /// <summary>
        /// 設定ファイルを選び、保存された機器（SaveProperties の形式）を読み込んでウィザードを開きます。
        /// </summary>
        private void OpenSetupFile()
        {
            string strFile;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // The dialog starts in the last folder used, with the default name; the filter
                // uses the extension pattern for both its text and its match.
                dlg.InitialDirectory = MainApp.DevicePropertySaveLoadPath;
                dlg.FileName = CommonDefine.DEFAULT_SYSTEMADMIN_FILE_NAME;
                dlg.Filter = "*" + CommonDefine.DEFAULT_SYSTEMADMIN_FILE_EXT + "|*" + CommonDefine.DEFAULT_SYSTEMADMIN_FILE_EXT;
                if (DialogResult.OK != dlg.ShowDialog(m_MainMenuForm))
                    return;
                strFile = dlg.FileName;
                MainApp.DevicePropertySaveLoadPath = Path.GetDirectoryName(strFile);
            }
            DeviceInfoBasic[] devices = null;
            Lorvolin.Bus.AdminConsole.AcFileIO.DeviceInfoBasicCsv csv = new Lorvolin.Bus.AdminConsole.AcFileIO.DeviceInfoBasicCsv();
            // A failed load shows the error before ClearAllDevices runs, so the devices already
            // present are kept.
            if (!csv.IsSuccess(csv.Load(strFile, ref devices)))
            {
                ShowErrMsg((int)eWordIDs.ErrTaskFailed, (int)eWordIDs.ErrTitle);
                return;
            }
            ClearAllDevices();
            foreach (DeviceInfoBasic device in devices)
            {
                SADeviceProperty prop = null;
                // Entries whose property cannot be created for their kind and model are skipped
                // without a message.
                if (!SADeviceProperty.IsSuccess(SADeviceProperty.CreateInstance((eSaDeviceKinds)device.DeviceType, device.ModelNo, ref prop)))
                    continue;
                if (prop is PropRecorder)
                    ((PropRecorder)prop).IpAddrInfo = new InfoIpAddr[] { device.IpAddrInfo, device.IpAddrInfo.Clone() };
                else if (prop is PropCamera)
                    ((PropCamera)prop).IpAddrInfo = device.IpAddrInfo;
                else if (prop is PropDecoder)
                    ((PropDecoder)prop).IpAddrInfo = device.IpAddrInfo;
                // Every loaded device also gets its own address as SameSubnet, and the saved login
                // account.
                prop.SameSubnet = device.IpAddrInfo;
                prop.LoginAdminUserName = device.UserName;
                prop.LoginAdminPassword = device.Password;
                // Marks the device as added from the file, not found by detection.
                prop.CreateType = SADeviceProperty.CreateTypes.ManualAdd;
                MainApp.DevicePropertyCtrl.AddDeviceProperty((eSaDeviceKinds)device.DeviceType, prop);
            }
            // Only the wizard pages are updated here; StartWizard updates the menu pages.
            UpdateAllWizardPages(CommonDefine.eUpdateRecTypes.REC_APPLY_ALL, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            // The mode is set before StartWizard, so the wizard starts in open-file mode.
            MainApp.ApplicationMode = MainApp.ApplicationModes.OpenSetupFile;
            StartWizard();
        }

        /// <summary>
        /// 設定ファイルに保存します（DeviceProperty.SaveProperties）。
        /// </summary>
        /// <returns>true:保存した false:キャンセルか失敗</returns>
        private bool SaveSetupFile()
        {
            string strFile;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = MainApp.DevicePropertySaveLoadPath;
                dlg.FileName = CommonDefine.DEFAULT_SYSTEMADMIN_FILE_NAME;
                dlg.Filter = "*" + CommonDefine.DEFAULT_SYSTEMADMIN_FILE_EXT + "|*" + CommonDefine.DEFAULT_SYSTEMADMIN_FILE_EXT;
                // Cancel returns false, which makes NoticeFromEndWizardForm stop before any
                // upload.
                if (DialogResult.OK != dlg.ShowDialog(this))
                    return false;
                strFile = dlg.FileName;
            }
            // The folder is remembered even when the save then fails.
            MainApp.DevicePropertySaveLoadPath = Path.GetDirectoryName(strFile);
            if (!DeviceProperty.SaveProperties(strFile))
            {
                ShowErrMsg((int)eWordIDs.ErrTaskFailed, (int)eWordIDs.ErrTitle);
                return false;
            }
            // After a successful save the modified mark is removed from the title.
            ChangeTitleText(false);
            return true;
        }

        /// <summary>
        /// 起動ユーザー（SystemAdmin.xml のユーザー名とパスワード）を変更します。
        /// </summary>
        private void ChangeSystemUser()
        {
            string strUser = string.Empty;
            string strPassword = string.Empty;
            // The stored account fills the dialog. Cancel changes nothing, and Save is tried only
            // after SetUserAccount succeeds; either failure shows the error.
            MainApp.xmlSystemAdmin.GetUserAccount(ref strUser, ref strPassword);
            using (UserAccountForm dlg = new UserAccountForm())
            {
                dlg.Title = GetWord((int)eWordIDs.ChangeSystemUserTitle);
                dlg.UserName = strUser;
                dlg.Password = strPassword;
                if (DialogResult.OK != dlg.ShowDialog(m_MainMenuForm))
                    return;
                if (!MainApp.xmlSystemAdmin.SetUserAccount(dlg.UserName, dlg.Password) || !MainApp.xmlSystemAdmin.Save())
                    ShowErrMsg((int)eWordIDs.ErrTaskFailed, (int)eWordIDs.ErrTitle);
            }
        }
        #endregion

        #region 機器一覧の処理（ログ取得・接続確認・アップロード・ダウンロード・SDフォーマット）
        /// <summary>
        /// 機器一覧を表示し、対象を選んで実行できるようにします。
        /// </summary>
        private void ShowTaskPage(CommonDefine.eTaskTypes task)
        {
            m_CurrentTask = task;
            // Confirm connection pings without an account: its list opens a device's web page.
            m_nDispMode = (CommonDefine.eTaskTypes.CONFIRM_CONNECTION == task) ? 0 : (int)ConstDef.eDispMode.DOWNCAMSTATUS;
            m_MainMenuForm.Hide();
            // The previous list is removed and disposed, and a new check box list is built from
            // the current recorder collection, so it reflects the latest device state.
            if (null != m_SystemStructure)
            {
                pnlTaskList.Controls.Remove(m_SystemStructure);
                m_SystemStructure.Dispose();
            }
            m_SystemStructure = new SystemStructureUserCtrl((int)SystemStructureUserCtrl.eDisplyStyle.CHK_BOX, MainApp.DevicePropertyCtrl.DependencyPropertyCollectionRecorder);
            m_SystemStructure.Dock = DockStyle.Fill;
            pnlTaskList.Controls.Add(m_SystemStructure);
            pnlTask.Visible = true;
            // The title becomes the window title, " - " and the task name.
            Text = GetWord((int)eWordIDs.WindowTitle) + " - " + GetWord(GetTaskWordId(task));
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // With no checked device an error is shown and nothing runs.
            DeviceInfo[] targets = m_SystemStructure.GetTargetInfoCollection();
            if (null == targets || 0 == targets.Length)
            {
                ShowErrMsg((int)eWordIDs.ErrNoTarget, (int)eWordIDs.ErrTitle);
                return;
            }
            RunDeviceTask(m_CurrentTask, targets);
        }

        private void btnTaskClose_Click(object sender, EventArgs e)
        {
            pnlTask.Visible = false;
            ShowMainMenu();
        }

        /// <summary>
        /// 機器一覧の処理を進捗フォームを出して行い、エラーがあればエラー一覧を表示します。
        /// </summary>
        /// <param name="task">処理</param>
        /// <param name="targets">対象の機器</param>
        /// <returns>true:エラーなし</returns>
        public bool RunDeviceTask(CommonDefine.eTaskTypes task, DeviceInfo[] targets)
        {
            // For GET_LOG a folder is chosen first; cancelling returns false before the error list
            // is cleared or a progress form appears.
            string strLogFolder = null;
            if (CommonDefine.eTaskTypes.GET_LOG == task)
            {
                using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                {
                    dlg.Description = GetWord((int)eWordIDs.MsgSelectLogFolder);
                    dlg.SelectedPath = MainApp.DevicePropertySaveLoadPath;
                    if (DialogResult.OK != dlg.ShowDialog(this))
                        return false;
                    strLogFolder = dlg.SelectedPath;
                }
            }

            // Cleared so the error list after this run shows only this run's errors.
            MainApp.ErrorInfo.Clear();
            int nTitleId = GetTaskWordId(task);
            ShowProgressForm(CmnDefine.ProgressFormStyle.CANCEL, nTitleId, (int)eWordIDs.PrgrssMsgRunning);
            // The bar runs from 0 to 100 and is set to 100 once the task returns.
            SetProgressBarRange(0, 100);
            bool bRet = true;
            switch (task)
            {
                case CommonDefine.eTaskTypes.GET_LOG:
                    // & rather than && means saving runs even after a failed download, and either
                    // failure gives false.
                    bRet = MainApp.DeviceControl.DownloadDeviceProperties(targets, false);
                    bRet &= DeviceControl.SaveFileDevicePorperties(targets, strLogFolder);
                    break;
                case CommonDefine.eTaskTypes.CONFIRM_CONNECTION:
                    // The ping result is not collected, so bRet stays true; failures can still
                    // reach the user through ErrorInfo.
                    MainApp.DeviceControl.PingDevices(targets);
                    // 同じアドレスの機器にも結果を反映する（PingDevices は 1 アドレス 1 回）
                    foreach (DeviceInfo target in targets)
                        MainApp.DevicePropertyCtrl.ApplyAllDeviceState(target.IpAddrInfo.IpAddr, target.UserSetupProperty.DeviceStatus);
                    break;
                case CommonDefine.eTaskTypes.UPLOAD:
                    // bRet takes the upload result.
                    bRet = MainApp.DeviceControl.UploadProperties(targets);
                    break;
                case CommonDefine.eTaskTypes.DOWNLOAD:
                    // 録画機の概要を読む（登録カメラは録画機とともに来る）
                    bRet = MainApp.DeviceControl.DownloadRecorderSummary(Array.FindAll(targets, t => (int)eSaDeviceKinds.Recorder == t.DeviceType));
                    break;
                case CommonDefine.eTaskTypes.FORMAT_SD:
                    // The format result is not collected; only entries in ErrorInfo report
                    // failures.
                    MainApp.DeviceControl.CameraFormatSD(targets);
                    break;
            }
            SetProgressBarPos(100);

            // 進捗フォームの機器ごとの結果は、結果の表示を閉じるまで残す
            try
            {
                // Collected errors take priority and show the error list. Otherwise a false bRet
                // shows a general failure, and otherwise a done message. The progress form closes
                // after whichever dialog is shown.
                if (0 < MainApp.ErrorInfo.GetCount())
                {
                    using (ErrorInfoForm errForm = new ErrorInfoForm(this))
                        errForm.ShowDialog(this);
                    return false;
                }
                if (!bRet)
                {
                    ShowErrMsg((int)eWordIDs.ErrTaskFailed, (int)eWordIDs.ErrTitle);
                    return false;
                }
                ShowMsg((int)eWordIDs.MsgTaskDone, nTitleId, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                HideProgressForm();
            }
            // After success the device list is rebuilt to show updated states. An upload started
            // from the wizard end form skips this, because pnlTask is hidden then.
            if (null != m_SystemStructure && pnlTask.Visible)
                ShowTaskPage(task);
            return true;
        }

        private static int GetTaskWordId(CommonDefine.eTaskTypes task)
        {
            // GET_LOG, CONFIRM_CONNECTION, DOWNLOAD and FORMAT_SD have their own names; UPLOAD and
            // every other value get TaskUpload.
            switch (task)
            {
                case CommonDefine.eTaskTypes.GET_LOG: return (int)eWordIDs.TaskGetLog;
                case CommonDefine.eTaskTypes.CONFIRM_CONNECTION: return (int)eWordIDs.TaskConfirmConnection;
                case CommonDefine.eTaskTypes.DOWNLOAD: return (int)eWordIDs.TaskDownload;
                case CommonDefine.eTaskTypes.FORMAT_SD: return (int)eWordIDs.TaskFormatSD;
                default: return (int)eWordIDs.TaskUpload;
            }
        }
        #endregion

        #region 進捗フォーム
        /// <summary>
        /// 進捗フォームを表示します。
        /// </summary>
        public void ShowProgressForm(CmnDefine.ProgressFormStyle style, int nTitleId, int nMsgId)
        {
            if (InvokeRequired)
            {
                // Invoke waits, so when a worker thread's call returns, the progress form already
                // exists.
                Invoke((MethodInvoker)delegate { ShowProgressForm(style, nTitleId, nMsgId); });
                return;
            }
            // Any earlier progress form is closed first, so only one exists.
            HideProgressForm();
            m_ProgressForm = new ProgressForm();
            m_ProgressForm.Owner = this;
            m_ProgressForm.SetTitle(GetWord(nTitleId));
            m_ProgressForm.SetMsgText(GetWord(nMsgId));
            // The cancel button is shown only for the CANCEL style.
            m_ProgressForm.CancelVisible = (CmnDefine.ProgressFormStyle.CANCEL == style);
            m_ProgressForm.Show();
            // Paints at once, because the UI thread goes straight on to long work after this call.
            m_ProgressForm.Update();
        }

        /// <summary>進捗フォームを閉じます。</summary>
        public void HideProgressForm()
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)HideProgressForm);
                return;
            }
            // Repeated calls are harmless: once the form is gone the method returns.
            if (null == m_ProgressForm)
                return;
            m_ProgressForm.Close();
            m_ProgressForm.Dispose();
            m_ProgressForm = null;
        }

        /// <summary>進捗バーの範囲を設定します。</summary>
        public void SetProgressBarRange(int nMin, int nMax)
        {
            // Ignored when no progress form is open.
            if (null != m_ProgressForm)
                m_ProgressForm.SetProgressBarRange(nMin, nMax);
        }

        /// <summary>進捗バーの位置を設定します。</summary>
        public void SetProgressBarPos(int nPos)
        {
            // Positions are passed on only while a form exists, and DoEvents runs only on the UI
            // thread, so the bar repaints during long loops there.
            if (null != m_ProgressForm)
                m_ProgressForm.SetProgressBarPos(nPos);
            // UI スレッドで処理中の時は表示を更新する
            if (!InvokeRequired)
                Application.DoEvents();
        }

        /// <summary>進捗バーの位置を返します（進捗フォームが無い時は 0）。</summary>
        public int GetProgressBarPos()
        {
            // Reads the percent the progress form reports, or 0 without a form.
            return (null == m_ProgressForm) ? 0 : m_ProgressForm.GetCurProressPercent();
        }

        /// <summary>進捗バーを進めます。</summary>
        public void ProgressIncrementPercent(int nPercent)
        {
            // Adds to the current percent. Example: at 30, an increment of 20 sets 50.
            SetProgressBarPos(GetProgressBarPos() + nPercent);
        }

        /// <summary>
        /// 機器の処理結果を進捗フォームの一覧に載せます。
        /// </summary>
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates state, TargetDeviceInfo devInfo, string strDesc)
        {
            // Converts the text address of TargetDeviceInfo with ConvertIp.ToInt and uses the
            // overload below.
            SetDeviceStateOnProgressForm((eSaDeviceKinds)devInfo.DeviceType, devInfo.ModelNo, ConvertIp.ToInt(devInfo.IpAddress), state, strDesc);
        }

        /// <summary>
        /// 機器の処理結果を進捗フォームの一覧に載せます。
        /// </summary>
        public void SetDeviceStateOnProgressForm(eSaDeviceKinds deviceKind, int nModelNo, int nIpAddr, ProgressForm.DeviceStates state, string strDesc)
        {
            // Without a progress form the result is dropped; each line is the model name, a space
            // and the dotted address.
            if (null == m_ProgressForm)
                return;
            string strDevice = SharedInstance.GetModelName(deviceKind, nModelNo) + " " + ConvertIp.ToString(nIpAddr);
            m_ProgressForm.AddDeviceState(strDevice, state, strDesc);
        }
        #endregion

        #region 表示
        /// <summary>
        /// 設定を変更した時にタイトルに印を付けます（false で外します）。
        /// </summary>
        public void ChangeTitleText(bool bModified)
        {
            if (InvokeRequired)
            {
                // BeginInvoke returns at once, so the title may change only after the caller goes
                // on.
                BeginInvoke((MethodInvoker)delegate { ChangeTitleText(bModified); });
                return;
            }
            // True appends the TitleModified word to the window title; false shows the plain
            // title.
            Text = GetWord((int)eWordIDs.WindowTitle) + (bModified ? GetWord((int)eWordIDs.TitleModified) : string.Empty);
        }

        /// <summary>
        /// 機器処理の戻り値を表示用の文言にします。
        /// </summary>
        public string ChangeErrorText(int nRet)
        {
            // The ErrorText word is used as a string.Format pattern, and nRet is its first
            // argument.
            return string.Format(GetWord((int)eWordIDs.ErrorText), nRet);
        }

        /// <summary>
        /// 機器アイコンの番号を返します。
        /// </summary>
        /// <param name="nDeviceType">機器種別（CommonDefine.eDeviceType）</param>
        /// <param name="nModelNo">機種（-1:機種なし）</param>
        /// <param name="nState">状態（MenuPageThumbnail.eDeviceTimeState）</param>
        public int GetDeviceImageIndex(int nDeviceType, int nModelNo, int nState)
        {
            // Each icon has an OK entry and the NG entry right after it. The OK one is used for
            // state ON and the NG one for any other state. Example: an ND400 recorder whose state
            // is not ON gives IMG_REC_ND400_OK + 1.
            CommonDefine.eImgIcon okIcon;
            if ((int)CommonDefine.eDeviceType.RECORDER == nDeviceType)
            {
                // ND200 and ND400 have their own icons; every other recorder model uses the ND300
                // pair.
                if ((int)ModelRecorder.ND200 == nModelNo)
                    okIcon = CommonDefine.eImgIcon.REC_ND200_OK;
                else if ((int)ModelRecorder.ND400 == nModelNo)
                    return ((int)MenuPageThumbnail.eDeviceTimeState.ON == nState) ? IMG_REC_ND400_OK : IMG_REC_ND400_OK + 1;
                else
                    okIcon = CommonDefine.eImgIcon.REC_ND300_OK;
            }
            else if ((int)CommonDefine.eDeviceType.CAMERA == nDeviceType && -1 == nModelNo)
            {
                // A camera with model -1 always gets the all-cameras icon, whatever its state.
                return IMG_CAM_ALL;
            }
            else if ((int)CommonDefine.eDeviceType.CAMERA == nDeviceType && IsNT304Model(nModelNo))
            {
                // Models in the NT304_V1 to NT314_V5 range use the NT304 pair; other cameras use
                // the NP244 pair.
                okIcon = CommonDefine.eImgIcon.CAM_NT304_OK;
            }
            else if ((int)CommonDefine.eDeviceType.CAMERA == nDeviceType)
            {
                okIcon = CommonDefine.eImgIcon.CAM_NP244_NF284_NP1000_OK;
            }
            else
            {
                // Any type that is neither recorder nor camera uses the NS202 pair.
                okIcon = CommonDefine.eImgIcon.CAM_NS202_NW484_OK;
            }
            // 各機種は OK の次が NG
            return ((int)MenuPageThumbnail.eDeviceTimeState.ON == nState) ? (int)okIcon : (int)okIcon + 1;
        }

        private static bool IsNT304Model(int nModelNo)
        {
            // An inclusive range, so every ModelCamera value from NT304_V1 through NT314_V5
            // counts, including any that lie between them.
            return (int)ModelCamera.NT304_V1 <= nModelNo && nModelNo <= (int)ModelCamera.NT314_V5;
        }

        /// <summary>CommonDefine.eImgIcon の後に並ぶアイコン</summary>
        private const int IMG_REC_ND400_OK = (int)CommonDefine.eImgIcon.CAM_NT304_NG + 1;
        /// <summary>
        /// CAM_ALL sits after the ND400 OK and NG pair; both constants must match the order in
        /// CreateImageList.
        /// </summary>
        private const int IMG_CAM_ALL = IMG_REC_ND400_OK + 2;

        /// <summary>
        /// 機器アイコンのイメージリストを作ります（CommonDefine.eImgIcon の順、続けて ND400 と全カメラ）。
        /// </summary>
        private static ImageList CreateImageList()
        {
            // The order of the images gives their indexes. The eImgIcon pairs come first as OK
            // then NG, followed by the ND400 pair and CAM_ALL, as GetDeviceImageIndex expects.
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.ImageSize = new Size(16, 16);
            list.Images.AddRange(new Image[]
            {
                Resources.REC_ND200_OK, Resources.REC_ND200_NG,
                Resources.REC_ND300_OK, Resources.REC_ND300_NG,
                Resources.CAM_NS202_NW484_OK, Resources.CAM_NS202_NW484_NG,
                Resources.CAM_NP244_NF284_NP1000_OK, Resources.CAM_NP244_NF284_NP1000_NG,
                Resources.CAM_NT304_OK, Resources.CAM_NT304_NG,
                Resources.REC_ND400_OK, Resources.REC_ND400_NG,
                Resources.CAM_ALL,
            });
            return list;
        }
        #endregion

        #region メッセージ（作業スレッドからも呼ばれる）
        /// <summary>エラーメッセージを表示します。</summary>
        public new DialogResult ShowErrMsg(int nMsgId, int nTitleId)
        {
            // No control is focused after this message.
            return ShowErrMsg(nMsgId, nTitleId, null);
        }

        /// <summary>エラーメッセージを表示し、誤りのあるコントロールへフォーカスを移します。</summary>
        public new DialogResult ShowErrMsg(int nMsgId, int nTitleId, Control ctrlFocus)
        {
            // Invoke waits for the dialog, so a worker thread gets the pressed button back; new
            // hides the CmnForm method of the same signature.
            if (InvokeRequired)
                return (DialogResult)Invoke(new DelegateShowErrMsg(ShowErrMsg), new object[] { nMsgId, nTitleId, ctrlFocus });
            return base.ShowErrMsg(nMsgId, nTitleId, ctrlFocus);
        }

        /// <summary>メッセージを表示し、押されたボタンを返します。</summary>
        public new DialogResult ShowMsg(int nMsgId, int nTitleId, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            if (InvokeRequired)
                return (DialogResult)Invoke(new DelegateShowMsg(ShowMsg), new object[] { nMsgId, nTitleId, buttons, icon, defButton });
            // Shown on the UI thread through the base class; worker threads wait for the result
            // through Invoke above.
            return base.ShowMsg(nMsgId, nTitleId, buttons, icon, defButton);
        }

        /// <summary>確認メッセージを表示し、押されたボタンを返します。</summary>
        public new DialogResult ShowConfirmMsg(int nMsgId, int nTitleId, MessageBoxButtons buttons, MessageBoxDefaultButton defButton)
        {
            // Goes through ShowMsg, so it is passed to the UI thread in the same way and always
            // uses the question icon.
            return ShowMsg(nMsgId, nTitleId, buttons, MessageBoxIcon.Question, defButton);
        }

        /// <summary>
        /// 対応していないため削除した機器のアドレスを、メッセージの後に並べて表示します。
        /// </summary>
        /// <param name="deletedAddrs">削除した機器</param>
        /// <param name="nMsgId">本文の文言番号</param>
        /// <param name="nTitleId">タイトルの文言番号</param>
        public static void ShowErrMsgDeleteNotSupport(ReadOnlyCollection<InfoIpAddr> deletedAddrs, int nMsgId, int nTitleId)
        {
            // The message text is followed by one line per deleted address. The main form owns the
            // box, and the box is shown through Invoke when called from another thread.
            StringBuilder sb = new StringBuilder(CmnApp.WordCtrl.GetWord(nMsgId));
            foreach (InfoIpAddr addr in deletedAddrs)
                sb.Append(Environment.NewLine).Append(ConvertIp.ToString(addr.IpAddr));
            MainForm form = MainApp.MainForm;
            if (null != form && form.InvokeRequired)
            {
                form.Invoke((MethodInvoker)delegate { MessageBox.Show(form, sb.ToString(), CmnApp.WordCtrl.GetWord(nTitleId), MessageBoxButtons.OK, MessageBoxIcon.Error); });
                return;
            }
            MessageBox.Show(form, sb.ToString(), CmnApp.WordCtrl.GetWord(nTitleId), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// アドレスを4つのテキストボックスに1オクテットずつ表示します。
        /// </summary>
        public static void ApplyEachTextBox(int nIpAddr, TextBox txt1, TextBox txt2, TextBox txt3, TextBox txt4)
        {
            // The low byte goes in the first box. Example: 0x04030201 shows 1, 2, 3 and 4. Masking
            // with 0xFF keeps each box within 0 to 255, even for negative values.
            txt1.Text = (nIpAddr & 0xFF).ToString();
            txt2.Text = ((nIpAddr >> 8) & 0xFF).ToString();
            txt3.Text = ((nIpAddr >> 16) & 0xFF).ToString();
            txt4.Text = ((nIpAddr >> 24) & 0xFF).ToString();
        }
        #endregion

        #region デザイナ
        /// <summary>
        /// Buttons sit at x = 13, 131 and 249 (13 + i × 118) and y = 9. WinForms docks the control
        /// added last first. pnlMenu is added last, so it takes the full height on the left, and
        /// the button bar sits to its right.
        /// </summary>
        private void InitializeComponent()
        {
            pnlMenu = new Panel();
            pnlWizard = new Panel();
            pnlWizardButtons = new Panel();
            pnlTask = new Panel();
            pnlTaskList = new Panel();
            btnBack = new Button();
            btnNext = new Button();
            btnMainMenu = new Button();
            btnExecute = new Button();
            btnTaskClose = new Button();
            SuspendLayout();

            pnlMenu.Dock = DockStyle.Left;
            pnlMenu.Width = (int)eLayout.MENU_WIDTH;
            pnlMenu.AutoScroll = true;
            pnlMenu.Visible = false;

            Button[] wizardButtons = { btnMainMenu, btnBack, btnNext };
            EventHandler[] wizardHandlers = { btnMainMenu_Click, btnBack_Click, btnNext_Click };
            pnlWizardButtons.Dock = DockStyle.Bottom;
            pnlWizardButtons.Height = (int)eLayout.BUTTON_AREA_HEIGHT;
            pnlWizardButtons.Visible = false;
            for (int i = 0; i < wizardButtons.Length; i++)
            {
                wizardButtons[i].Size = new Size((int)eLayout.BUTTON_WIDTH, (int)eLayout.BUTTON_HEIGHT);
                wizardButtons[i].Location = new Point(13 + i * ((int)eLayout.BUTTON_WIDTH + 8), 9);
                wizardButtons[i].BackColor = SystemColors.ButtonFace;
                wizardButtons[i].ForeColor = SystemColors.ControlText;
                wizardButtons[i].Click += wizardHandlers[i];
                pnlWizardButtons.Controls.Add(wizardButtons[i]);
            }
            btnMainMenu.Name = "btnMainMenu";
            btnBack.Name = "btnBack";
            btnNext.Name = "btnNext";

            pnlWizard.Dock = DockStyle.Fill;
            pnlWizard.Visible = false;

            Panel pnlTaskButtons = new Panel();
            pnlTaskButtons.Dock = DockStyle.Bottom;
            pnlTaskButtons.Height = (int)eLayout.BUTTON_AREA_HEIGHT;
            Button[] taskButtons = { btnExecute, btnTaskClose };
            EventHandler[] taskHandlers = { btnExecute_Click, btnTaskClose_Click };
            for (int i = 0; i < taskButtons.Length; i++)
            {
                taskButtons[i].Size = new Size((int)eLayout.BUTTON_WIDTH, (int)eLayout.BUTTON_HEIGHT);
                taskButtons[i].Location = new Point(13 + i * ((int)eLayout.BUTTON_WIDTH + 8), 9);
                taskButtons[i].BackColor = SystemColors.ButtonFace;
                taskButtons[i].ForeColor = SystemColors.ControlText;
                taskButtons[i].Click += taskHandlers[i];
                pnlTaskButtons.Controls.Add(taskButtons[i]);
            }
            btnExecute.Name = "btnExecute";
            btnTaskClose.Name = "btnTaskClose";
            pnlTaskList.Dock = DockStyle.Fill;
            pnlTask.Dock = DockStyle.Fill;
            pnlTask.Visible = false;
            pnlTask.Controls.Add(pnlTaskList);
            pnlTask.Controls.Add(pnlTaskButtons);

            Controls.Add(pnlWizard);
            Controls.Add(pnlTask);
            Controls.Add(pnlWizardButtons);
            Controls.Add(pnlMenu);

            BackColor = CommonDefine.DefaultFormBackColor;
            BackgroundImage = Resources.MainWizardBackImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            ForeColor = Color.White;
            ClientSize = new Size(1000, 700);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
        #endregion
    }
}
