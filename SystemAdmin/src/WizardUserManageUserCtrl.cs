/*
 * Edits the admin account and the list of recorder users as one wizard page, then writes both into
 * the shared common device property. On load the page fills its labels and puts the admin name in
 * its box. It keeps the real admin password in a field, while both password boxes show a
 * placeholder. It builds the list from the registered slots of the recorder user collection. Add,
 * edit and delete change only the list, whose items carry the user data in their Tag and a padded
 * one-based number as their text. CheckInputData validates the admin fields and may replace the
 * stored password; ApplyDeviceProperty then clears every user slot, rewrites one slot per list
 * item and sends the common settings out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SystemAdmin;
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    /// <summary>
    /// Wizard page for the admin name and password and for a list of up to 32 recorder users. Each
    /// list item's Tag holds the user data that is written back on apply.
    /// </summary>
    public class WizardUserManageUserCtrl : CommonWizardUserControl
    {
        /// <summary>
        /// Shown in place of the real password; its length matches the 8-character box limit.
        /// </summary>
        private const string DEFAULT_DISPLAY_PASSWORD_TEXT = "%%%%%%%%";
        /// <summary>
        /// Holds the admin password that apply writes. It is read from the device property on load,
        /// replaced by CheckInputData only after the two boxes agree, and written back by
        /// ApplyDeviceProperty.
        /// </summary>
        private string strAdminPassword;
        /// <summary>
        /// Compared with the list count to disable the add button, and shown as the second number
        /// of the count label.
        /// </summary>
        private int iMaxUserNum;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAdmin;
        private System.Windows.Forms.Label lblAdminName;
        private System.Windows.Forms.Label lblAdminPassword;
        private System.Windows.Forms.Label lblChkAdminPassword;
        private System.Windows.Forms.Label lblUser;
        private TextBoxExt txtAdminPassword;
        private TextBoxExt txtReAdminPassword;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Label lblUserSum;
        private System.Windows.Forms.Button btnDelUser;
        private System.Windows.Forms.Button btnRevUser;
        private TextBoxExt txtAdminName;
        /// <summary>
        /// Column 0 holds the padded number, column 1 the user name and column 2 the access-level
        /// text. Each item's Tag is the RegistUserInformation that apply writes to the slot its
        /// number names.
        /// </summary>
        private System.Windows.Forms.ListView lstVwUser;

        public WizardUserManageUserCtrl()
        {
            // Runs first because the font update and the input-mode calls below act on the
            // controls it creates.
            InitializeComponent();

            //フォント変更
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // The admin fields take alphanumeric input only.
            this.txtAdminName.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
            this.txtAdminPassword.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
            this.txtReAdminPassword.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
            // ProgressBar部品が標準フォーム上にあるので非表示
            this.Visible = false;
        }

        #region WizardPageNo

        public override int GetPageNo()
        {
            // The wizard identifies this page by this value.
            return (int)CommonDefine.WizardPageNo.wpnUserManageUser;
        }

        #endregion

        #region Apply

        /// <summary>
        /// Writes whatever the boxes hold, so CheckInputData is expected to have passed first.
        /// </summary>
        public override void ApplyDeviceProperty()
        {
            //Admin
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName = txtAdminName.Text;
            // Takes the field rather than the box text, because the box may still hold the
            // placeholder. When the password was not edited, this writes back the value read on
            // load.
            MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password = strAdminPassword;

            //User
            //総ユーザを登録なしに設定(登録済み分は再度登録。登録された他は登録なしのままとする)
            int iCnt = MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection.Length;
            // Every slot is cleared first, so a user removed from the list stays unregistered;
            // only slots named by list numbers are set again below.
            for (int i = 0; i < iCnt; i++)
            {
                ((UserAccount)MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection[i]).m_bUserAccount = false;
            }

            iCnt = lstVwUser.Items.Count;
            // Each item writes its Tag into the slot its number names. Two items with the same
            // number would leave only the later one in that slot.
            for (int i = 0; i < iCnt; i++)
            {
                //登録人数分表示して
                ListViewItem chkListItem = lstVwUser.Items[i];

                //登録するコレクションをumdcpに格納
                RegistUserInformation registUserInfo = (RegistUserInformation)chkListItem.Tag;
                // Item text is the one-based number, padded with a leading space below 10;
                // Convert.ToInt32 accepts that space, so " 3" writes slot 2. Every number must lie
                // between 1 and the collection length.
                MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection[Convert.ToInt32(chkListItem.Text) - 1] = registUserInfo;

                //登録済みに設定
                ((UserAccount)MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection[Convert.ToInt32(chkListItem.Text) - 1]).m_bUserAccount = true;
            }

            //password表示文字列発行
            this.txtAdminPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;
            // The boxes return to the placeholder, so a later CheckInputData keeps
            // strAdminPassword unless a new password is typed.
            this.txtReAdminPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;

            // The common settings reach every recorder, camera and decoder.
            MainApp.DevicePropertyCtrl.ApplyCommonDeviceProerty();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows its message and moves
        /// focus to the box at fault. The admin name is checked for length, then by ChkInvalidUser,
        /// then against the listed user names; the password checks run last. A successful run may
        /// change strAdminPassword.
        /// </summary>
        public override bool CheckInputData()
        {
            // The admin name must be at least 5 characters; the designer caps it at 14.
            if (txtAdminName.Text.Length < 5)
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg(
                   (int)eUserManageErrMsgText._Cannot_register_setting,
                   (int)eUserManageErrMsgTitle._InputError_title);

                txtAdminName.Focus();
                return false;
            }
            else
            {
                string strTmpUserName = txtAdminName.Text;
                // A result of zero means the name passed ChkInvalidUser, and checking continues.
                int iChk = ChkUser.ChkInvalidUser(strTmpUserName);
                if (iChk != 0)
                {
                    if (iChk > 0 | iChk < 7)
                    {
                        ((CmnForm)MainApp.MainForm).ShowErrMsg(
                           (int)eUserManageErrMsgText._Cannot_register_setting,
                           (int)eUserManageErrMsgTitle._InputError_title);

                        txtAdminName.Focus();
                        return false;
                    }
                    else
                    {
                        MessageBox.Show("This is Error.", "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                           MessageBoxDefaultButton.Button1, 0);
                    }
                }
            }

            // The admin name may not equal any listed user name.
            if (this.UserRepeatChk(txtAdminName.Text) == false)
            {
                // UserRepeatChk has already shown its own message, so none is shown here and focus
                // is not moved.
                return false;
            }

            // While the box still shows the placeholder, the stored password is kept as loaded.
            if (txtAdminPassword.Text != DEFAULT_DISPLAY_PASSWORD_TEXT)
            {
                // Reached only when the first box has been edited. A confirm box that still shows
                // the placeholder also fails this comparison.
                if (txtAdminPassword.Text != txtReAdminPassword.Text)
                {
                    ((CmnForm)MainApp.MainForm).ShowErrMsg(
                        (int)eUserManageErrMsgText._Unsame_Password,
                        (int)eUserManageErrMsgTitle._InputError_title);

                    txtAdminPassword.Focus();
                    return false;
                }
                else
                {
                    // Length is checked only after the two boxes match.
                    if (txtAdminPassword.Text.Length < 5)
                    {
                        ((CmnForm)MainApp.MainForm).ShowErrMsg(
                           (int)eUserManageErrMsgText._Cannot_register_setting,
                           (int)eUserManageErrMsgTitle._InputError_title);

                        txtAdminPassword.Focus();
                        return false;
                    }
                    // The stored password changes only once both boxes match and the length is at
                    // least 5; the designer caps it at 8.
                    strAdminPassword = txtAdminPassword.Text;
                }
            }
            // Catches an edit made only in the confirm box while the first box still shows the
            // placeholder.
            if (txtReAdminPassword.Text != DEFAULT_DISPLAY_PASSWORD_TEXT)
            {
                if (txtAdminPassword.Text != txtReAdminPassword.Text)
                {
                    ((CmnForm)MainApp.MainForm).ShowErrMsg(
                        (int)eUserManageErrMsgText._Unsame_Password,
                        (int)eUserManageErrMsgTitle._InputError_title);

                    txtAdminPassword.Focus();
                    return false;
                }
            }
            // If both boxes still show the placeholder, strAdminPassword keeps the value read on
            // load.
            return true;
        }

        #endregion

        #region コントロールイベント系

        /// <summary>
        /// Fills the labels from the word table, then the admin fields, then the list columns. The
        /// list contents come last, through ReloadCommonDeviceProperty.
        /// </summary>
        private void WizardUserManageUserCtrl_Load(object sender, EventArgs e)
        {

            lblAdmin.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblAdmin);
            lblAdminName.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblAdminName);
            lblAdminPassword.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblAdminPassword);
            lblChkAdminPassword.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblChkAdminPassword);
            lblUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblUser);
            btnAddUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage.ButtonAddUser);
            btnRevUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage.ButtonEditUser);
            btnDelUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage.ButtonDeleteUser);

            this.txtAdminName.Text = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.UserName; ;
            strAdminPassword = MainApp.DevicePropertyCtrl.CommonDeviceProperty.AdminUserAccount.Password;
            // The real password is never put in the boxes; only the placeholder is shown.
            this.txtAdminPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;
            this.txtReAdminPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;

            // ListView.Clear removes the columns as well as the items, so the three columns are
            // built again each time this runs.
            lstVwUser.Clear();
            string strConverted;
            strConverted = CmnApp.WordCtrl.GetWord((int)elstVwUser.elstVwUser_No);
            // Column widths scale with header length: a 2-character header gets 28, 52 or 32
            // pixels for the three columns.
            int iLVColumnWidth = (strConverted.Length * 14);
            lstVwUser.Columns.Add(strConverted, iLVColumnWidth);
            strConverted = CmnApp.WordCtrl.GetWord((int)elstVwUser.elstVwUser_USER);
            iLVColumnWidth = (strConverted.Length * 26);
            lstVwUser.Columns.Add(strConverted, iLVColumnWidth);
            strConverted = CmnApp.WordCtrl.GetWord((int)elstVwUser.elstVwUser_LEVEL);
            iLVColumnWidth = (strConverted.Length * 16);
            lstVwUser.Columns.Add(strConverted, iLVColumnWidth);


            // Must follow the column setup, because each item's sub-items are laid out in column
            // order.
            ReloadCommonDeviceProperty();
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            // The dialog receives this page. The new user's data is read back through
            // GetRecorderUserAccount and the dialog's name and level boxes.
            EditSubUserManageForm frmEditUser = new EditSubUserManageForm(this);

            //0をUserとし
            //追加時に登録済みのNOに+1して表示
            int iNo = 1;
            int iUserCnt = lstVwUser.Items.Count;
            int i;
            // Takes the first gap in the numbering. With 1, 2, 4 listed, index 2 holds 4, so the
            // new user gets 3. This needs the list in ascending order.
            for (i = 0; i < iUserCnt; i++)
            {
                if (i + 1 != Convert.ToInt32(lstVwUser.Items[i].Text))
                {
                    iNo = i + 1;
                    break;
                }
            }
            // No gap was found, so the new number is count + 1; with 1, 2, 3 listed it is 4.
            if (i >= iUserCnt)
            {
                iNo = i + 1;
            }



            // The title uses the unpadded number, while the item text built below is padded.
            frmEditUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage.NO) + iNo;
            System.Windows.Forms.DialogResult dlg = frmEditUser.ShowDialog();
            // On cancel nothing is added, and the list and buttons stay as they were.
            if (DialogResult.Cancel == dlg)
            {
                return;
            }
            // Clears the old selection so only the new item ends up selected.
            if (lstVwUser.SelectedItems.Count > 0)
            {
                // 選択されている項目があるとき、
                // フォーカス/選択状態を解除します。
                int iItemsCnt;
                // Walks from the end because clearing Selected takes the item out of the live
                // SelectedItems collection, which shifts the indexes after it.
                iItemsCnt = lstVwUser.SelectedItems.Count - 1;
                for (i = iItemsCnt; i >= 0; i--)
                {
                    lstVwUser.SelectedItems[i].Focused = false;
                    lstVwUser.SelectedItems[i].Selected = false;
                }
            }

            string strNo;
            RegistUserInformation registUserInfo = new RegistUserInformation();
            registUserInfo = frmEditUser.GetRecorderUserAccount();
            // Pads one-digit numbers with a space so all numbers are two characters wide; 364 uses
            // the zero-based index, so 9 > i gives the same rule.
            if (10 > iNo)
            {
                strNo = " " + iNo;
            }
            else
            {
                strNo = iNo.ToString();
            }
            ListViewItem chkListItem = new ListViewItem(strNo);
            // The name and level columns take the dialog's box text; the Tag keeps the object that
            // apply writes.
            chkListItem.SubItems.Add(frmEditUser.txtUserName.Text);
            chkListItem.SubItems.Add(frmEditUser.cmbAccessLevel.Text);
            //モードの条件識別用のTag付け
            chkListItem.Tag = registUserInfo;

            this.lstVwUser.Items.Add(chkListItem);

            // The add button is disabled once 32 users are listed; deleting enables it again.
            if (lstVwUser.Items.Count >= iMaxUserNum)
            {
                btnAddUser.Enabled = false;
            }

            //最新のリストを優先的に表示するように...  
            lstVwUser.Items[lstVwUser.Items.Count - 1].Selected = true;
            // Selecting the new item raises SelectedIndexChanged, which enables edit and delete
            // for this single selection.
            lstVwUser.Items[lstVwUser.Items.Count - 1].Focused = true;

            //番号順をソートするようにしたかったけど、番号の桁数変えないと無理
            lstVwUser.Sorting = System.Windows.Forms.SortOrder.Ascending;
            // Sorting compares item text, so the padded two-character numbers keep the order
            // numeric for 1 to 32. Once Sorting is set, items added later are also placed in
            // order.
            lstVwUser.Sort();

            //ユーザ人数表示ラベル　変更
            lblUserSum.Text = String.Format("{0:s}  {1:d}/ {2:d}", CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblUserNo), lstVwUser.Items.Count, iMaxUserNum);

        }

        /// <summary>
        /// Edits the first selected item. The selection handler enables this button only when
        /// exactly one item is selected, and the method itself returns when none is.
        /// </summary>
        private void btnRevUser_Click(object sender, EventArgs e)
        {
            // リストアイテム数が１以下のとき、修正ボタンは操作されないようにしている
            if (0 >= lstVwUser.SelectedItems.Count)
            {
                return;
            }

            //リストの項目リストから設定を取得する為の退避
            ListViewItem chkListItem = lstVwUser.SelectedItems[0];

            //リストの項目リストから設定を取得する為の退避
            RegistUserInformation registUserInfo = (RegistUserInformation)chkListItem.Tag;

            //修正ユーザ設定ダイアログ
            EditSubUserManageForm frmEditUser = new EditSubUserManageForm(this, registUserInfo);
            // The dialog title reuses the item's padded number text.
            frmEditUser.Text = CmnApp.WordCtrl.GetWord((int)eLabelUserManage.NO) + lstVwUser.SelectedItems[0].Text;

            // Cancel leaves the item's Tag and its columns untouched.
            if (DialogResult.Cancel == frmEditUser.ShowDialog())
            {
                frmEditUser.Dispose();
                return;
            }

            //修正されたリストアイテム内容を新たに設定
            registUserInfo = frmEditUser.GetRecorderUserAccount();
            chkListItem.Tag = frmEditUser.GetRecorderUserAccount();
            // The sub-item indexes come from CommonDefine. The name column is taken from the
            // returned account, and the level column from the dialog's box text.
            chkListItem.SubItems[(int)CommonDefine.eSubUserManageListItemTyp.e_UserName].Text = ConvertSubUserManageString(((UserAccount)registUserInfo).UserName);
            chkListItem.SubItems[(int)CommonDefine.eSubUserManageListItemTyp.e_AccessLevel].Text = frmEditUser.cmbAccessLevel.Text;

            // Disposed on both paths, since a form shown with ShowDialog is not disposed when it
            // closes.
            frmEditUser.Dispose();
        }

        /// <summary>
        /// 変換
        /// </summary>
        /// <param name="sSubItem">変換対象</param>
        /// <returns>strSubIem</returns>
        /// <remarks>登録する時と違う文字列を表示する時は、ここで変換する関数を使って対処</remarks>
        private static string ConvertSubUserManageString(object sSubItem)
        {
            // Returns the text unchanged. A null argument throws at ToString.
            string strSubItem = sSubItem.ToString();
            return strSubItem;
        }

        /// <summary>
        /// Removes every selected item after one confirmation, then numbers the remaining items
        /// again. Add is re-enabled because at least one item was removed.
        /// </summary>
        private void btnDelUser_Click(object sender, EventArgs e)
        {
            //リストアイテム数が０のとき、「追加」以外不可
            //リストアイテム数が正の数ならば、「追加」と「削除」可
            if (0 >= lstVwUser.SelectedItems.Count)
            {
                return;
            }
            else
            {
                // Answering No leaves the list unchanged.
                if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
                    return;
            }

            int selItemCnt = 0;
            selItemCnt = lstVwUser.SelectedItems.Count;
            // Removes from the last selected item back to the first, so the indexes still to be
            // used stay valid as the selection shrinks.
            for (int i = selItemCnt; i > 0; i--)
            {
                //最後から消さないと、
                //新しく選ばれたのを消すため、古い選択した方から消えていき、最後の項目が消えない。
                lstVwUser.Items.Remove(lstVwUser.SelectedItems[i - 1]);
            }

            // ユーザNO再振り分けのため
            string strNo;
            // Numbers are reassigned as 1..n with no gaps, so users move slots on apply: deleting
            // No 2 from 1, 2, 3 leaves 1, 2, and the former No 3 is written to slot 1.
            for (int i = 0; i < lstVwUser.Items.Count; i++)
            {
                if (9 > i)
                {
                    strNo = " " + (i + 1);
                }
                else
                {
                    strNo = (i + 1).ToString();
                }
                lstVwUser.Items[i].Text = strNo;
            }

            //ユーザ人数表示ラベル　変更
            lblUserSum.Text = string.Format("{0:s}  {1:d}/ {2:d}", CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblUserNo), lstVwUser.Items.Count, iMaxUserNum);
            btnAddUser.Enabled = true;

        }

        /// <summary>
        /// Keeps edit and delete in step with the selection. With nothing selected both are off,
        /// and with one item selected both are on.
        /// </summary>
        private void lstVwUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bEnableButton = false;
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                bEnableButton = true;
            }

            btnRevUser.Enabled = bEnableButton;
            btnDelUser.Enabled = bEnableButton;

            // Edit works on one item only, so it is disabled while more than one item is selected.
            if (1 < ((ListView)sender).SelectedItems.Count)
            {
                btnRevUser.Enabled = false;
            }
        }
        #endregion



        #region ユーザ名重複チェック

        /// <summary>
        /// Compares with the user-name column using exact, case-sensitive string equality. The
        /// error is shown at the first match. An empty list always passes.
        /// </summary>
        public bool UserRepeatChk(string strUName)
        {
            int i;

            int iUserCnt = lstVwUser.Items.Count;
            if (iUserCnt <= 0)
            {
                return true;
            }

            for (i = 0; i < iUserCnt; i++)
            {
                // Column 1 holds the user name; column 0 holds the number.
                string strListUName = lstVwUser.Items[i].SubItems[1].Text;

                if (strUName == strListUName)
                {
                    ((CmnForm)MainApp.MainForm).ShowErrMsg(
                       (int)eUserManageErrMsgText._Unsame_word,
                       (int)eUserManageErrMsgTitle._Unsame_title);

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the error and returns false when the name equals the admin name box.
        /// </summary>
        public bool AdminRepeatChk(string StrAName)
        {
            // Compares with the text currently in the admin name box, not the saved admin name,
            // using exact, case-sensitive equality.
            if (StrAName == this.txtAdminName.Text)
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg(
                   (int)eUserManageErrMsgText._Unsame_word,
                   (int)eUserManageErrMsgTitle._InputError_title);

                return false;
            }
            return true;
        }

        #endregion

        public override void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, Object chgInfo)
        {
            // Only a full apply reloads the list; other update types leave the page's edits in
            // place.
            if (CommonDefine.eUpdateRecTypes.REC_APPLY_ALL == updtTyp)
                ReloadCommonDeviceProperty();
        }

        //***************************
        // CommonDeviceProperty
        private void ReloadCommonDeviceProperty()
        {
            // The user limit is set here, so it is 0 until the page has loaded.
            iMaxUserNum = 32;
            //ユーザ人数表示ラベル　変更
            lblUserSum.Text = String.Format("{0:s}  {1:d}/ {2:d}", CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblUserNo), lstVwUser.Items.Count, iMaxUserNum.ToString());


            // Only the items are cleared; the columns built on load stay in place.
            lstVwUser.Items.Clear();

            ListViewItem     lvItem = null;
            RegistUserInformation recorderUserAccount = null;
            int iCount = 0;
            // Reads slots 0 to 31, so the collection must hold at least 32 entries. Registered
            // slots are numbered compactly: slots 0 and 5 show as 1 and 2 and are written back to
            // slots 0 and 1.
            for ( int iLoop = 0 ; iLoop < iMaxUserNum ; iLoop++ )
            {
                // Each slot is cast to UserAccount to read the registration flag and the name, so
                // every slot read here must be of that type.
                recorderUserAccount = MainApp.DevicePropertyCtrl.CommonDeviceProperty.RecorderUserAcctCollection[iLoop];

                if (((UserAccount)recorderUserAccount).m_bUserAccount)
                {
                    // iCount counts only registered slots, so the list number is the item's
                    // position in the list, not its slot.
                    int iListNo = ++iCount;
                    string strNo;
                    if (10 > iListNo)
                    {
                        strNo = " " + (iListNo);
                    }
                    else
                    {
                        strNo = (iListNo).ToString();
                    }
                    lvItem = new ListViewItem(strNo);
                    // The Tag holds the object read from the slot, and apply writes that same
                    // reference back.
                    lvItem.Tag = recorderUserAccount;
                    lstVwUser.Items.Add(lvItem);

                    lvItem.SubItems.Add(((UserAccount)recorderUserAccount).UserName.ToString());
                    // The level column text is looked up in the shared string table by the
                    // account's AccessLevel value.
                    lvItem.SubItems.Add(MainApp.ComString.GetString((int)CommonDefine.eStdStrTyp.AccessLevel, recorderUserAccount.AccessLevel));
                }
            }
            //ユーザ人数表示ラベル　変更
            lblUserSum.Text = String.Format("{0:s}  {1:d}/ {2:d}", CmnApp.WordCtrl.GetWord((int)eLabelUserManage._elblUserNo), lstVwUser.Items.Count, iMaxUserNum.ToString());
            // Add is disabled only when all 32 slots are registered. This method never enables it,
            // so a button disabled earlier stays that way.
            if (iMaxUserNum == lstVwUser.Items.Count)
            {
                btnAddUser.Enabled = false;
            }

        }

        #region デザイナ

        /// <summary>
        /// components is released only when disposing is true and the container exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the admin section at the top and the user panel below it. The four panels are
        /// locals, reachable later only through Controls. Edit and delete start disabled. The
        /// handlers for the three buttons, the list selection and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAdminName = new TextBoxExt();
            this.txtAdminPassword = new TextBoxExt();
            this.txtReAdminPassword = new TextBoxExt();
            this.btnDelUser = new System.Windows.Forms.Button();
            this.btnRevUser = new System.Windows.Forms.Button();
            this.lblUserSum = new System.Windows.Forms.Label();
            this.lstVwUser = new System.Windows.Forms.ListView();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.lblAdmin = new System.Windows.Forms.Label();
            this.lblAdminName = new System.Windows.Forms.Label();
            this.lblAdminPassword = new System.Windows.Forms.Label();
            this.lblChkAdminPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel panel5 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel6 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel7 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel10 = new System.Windows.Forms.Panel();
            panel5.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            panel5.Controls.Add(this.txtAdminName);
            panel5.Location = new System.Drawing.Point(284, 37);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(441, 32);
            panel5.TabIndex = 0;
            // 
            // txtAdminName
            // 
            this.txtAdminName.EnableCopyPaste = true;
            this.txtAdminName.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtAdminName.LimitedMode = true;
            this.txtAdminName.Location = new System.Drawing.Point(10, 6);
            this.txtAdminName.MaxLength = 14;
            this.txtAdminName.Name = "txtAdminName";
            this.txtAdminName.ShortcutsEnabled = false;
            this.txtAdminName.Size = new System.Drawing.Size(200, 19);
            this.txtAdminName.TabIndex = 0;
            this.txtAdminName.Text = "ADMIN";
            // 
            // panel6
            // 
            panel6.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            panel6.Controls.Add(this.txtAdminPassword);
            panel6.Location = new System.Drawing.Point(284, 72);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(441, 32);
            panel6.TabIndex = 1;
            // 
            // txtAdminPassword
            // 
            this.txtAdminPassword.EnableCopyPaste = true;
            this.txtAdminPassword.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtAdminPassword.LimitedMode = true;
            this.txtAdminPassword.Location = new System.Drawing.Point(10, 6);
            this.txtAdminPassword.MaxLength = 8;
            this.txtAdminPassword.Name = "txtAdminPassword";
            this.txtAdminPassword.ShortcutsEnabled = false;
            this.txtAdminPassword.Size = new System.Drawing.Size(200, 19);
            this.txtAdminPassword.TabIndex = 0;
            this.txtAdminPassword.UseSystemPasswordChar = true;
            // 
            // panel7
            // 
            panel7.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            panel7.Controls.Add(this.txtReAdminPassword);
            panel7.Location = new System.Drawing.Point(284, 107);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(441, 32);
            panel7.TabIndex = 2;
            // 
            // txtReAdminPassword
            // 
            this.txtReAdminPassword.EnableCopyPaste = true;
            this.txtReAdminPassword.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtReAdminPassword.LimitedMode = true;
            this.txtReAdminPassword.Location = new System.Drawing.Point(10, 6);
            this.txtReAdminPassword.MaxLength = 8;
            this.txtReAdminPassword.Name = "txtReAdminPassword";
            this.txtReAdminPassword.ShortcutsEnabled = false;
            this.txtReAdminPassword.Size = new System.Drawing.Size(200, 19);
            this.txtReAdminPassword.TabIndex = 0;
            this.txtReAdminPassword.UseSystemPasswordChar = true;
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            panel10.Controls.Add(this.btnDelUser);
            panel10.Controls.Add(this.btnRevUser);
            panel10.Controls.Add(this.lblUserSum);
            panel10.Controls.Add(this.lstVwUser);
            panel10.Controls.Add(this.btnAddUser);
            panel10.Location = new System.Drawing.Point(13, 188);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(712, 376);
            panel10.TabIndex = 3;
            // 
            // btnDelUser
            // 
            this.btnDelUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelUser.Enabled = false;
            this.btnDelUser.Location = new System.Drawing.Point(627, 84);
            this.btnDelUser.Name = "btnDelUser";
            this.btnDelUser.Size = new System.Drawing.Size(75, 23);
            this.btnDelUser.TabIndex = 3;
            this.btnDelUser.Text = "削除";
            this.btnDelUser.UseVisualStyleBackColor = true;
            this.btnDelUser.Click += new System.EventHandler(this.btnDelUser_Click);
            // 
            // btnRevUser
            // 
            this.btnRevUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRevUser.Enabled = false;
            this.btnRevUser.Location = new System.Drawing.Point(627, 47);
            this.btnRevUser.Name = "btnRevUser";
            this.btnRevUser.Size = new System.Drawing.Size(75, 23);
            this.btnRevUser.TabIndex = 2;
            this.btnRevUser.Text = "修正";
            this.btnRevUser.UseVisualStyleBackColor = true;
            this.btnRevUser.Click += new System.EventHandler(this.btnRevUser_Click);
            // 
            // lblUserSum
            // 
            this.lblUserSum.AutoSize = true;
            this.lblUserSum.Location = new System.Drawing.Point(8, 356);
            this.lblUserSum.Name = "lblUserSum";
            this.lblUserSum.Size = new System.Drawing.Size(31, 12);
            this.lblUserSum.TabIndex = 3;
            this.lblUserSum.Text = "* / *";
            // 
            // lstVwUser
            // 
            this.lstVwUser.FullRowSelect = true;
            this.lstVwUser.HideSelection = false;
            this.lstVwUser.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwUser.Location = new System.Drawing.Point(10, 10);
            this.lstVwUser.Name = "lstVwUser";
            this.lstVwUser.Size = new System.Drawing.Size(605, 335);
            this.lstVwUser.TabIndex = 0;
            this.lstVwUser.UseCompatibleStateImageBehavior = false;
            this.lstVwUser.View = System.Windows.Forms.View.Details;
            this.lstVwUser.SelectedIndexChanged += new System.EventHandler(this.lstVwUser_SelectedIndexChanged);
            // 
            // btnAddUser
            // 
            this.btnAddUser.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddUser.Location = new System.Drawing.Point(627, 10);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(75, 23);
            this.btnAddUser.TabIndex = 1;
            this.btnAddUser.Text = "追加";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // lblAdmin
            // 
            this.lblAdmin.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.lblAdmin.ForeColor = System.Drawing.Color.White;
            this.lblAdmin.Location = new System.Drawing.Point(13, 5);
            this.lblAdmin.Name = "lblAdmin";
            this.lblAdmin.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAdmin.Size = new System.Drawing.Size(712, 30);
            this.lblAdmin.TabIndex = 0;
            this.lblAdmin.Text = "管理者";
            this.lblAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdminName
            // 
            this.lblAdminName.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblAdminName.ForeColor = System.Drawing.Color.White;
            this.lblAdminName.Location = new System.Drawing.Point(13, 37);
            this.lblAdminName.Name = "lblAdminName";
            this.lblAdminName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAdminName.Size = new System.Drawing.Size(270, 32);
            this.lblAdminName.TabIndex = 0;
            this.lblAdminName.Text = "管理者名";
            this.lblAdminName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAdminPassword
            // 
            this.lblAdminPassword.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblAdminPassword.ForeColor = System.Drawing.Color.White;
            this.lblAdminPassword.Location = new System.Drawing.Point(13, 72);
            this.lblAdminPassword.Name = "lblAdminPassword";
            this.lblAdminPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblAdminPassword.Size = new System.Drawing.Size(270, 32);
            this.lblAdminPassword.TabIndex = 0;
            this.lblAdminPassword.Text = "管理者パスワード";
            this.lblAdminPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChkAdminPassword
            // 
            this.lblChkAdminPassword.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblChkAdminPassword.ForeColor = System.Drawing.Color.White;
            this.lblChkAdminPassword.Location = new System.Drawing.Point(13, 107);
            this.lblChkAdminPassword.Name = "lblChkAdminPassword";
            this.lblChkAdminPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChkAdminPassword.Size = new System.Drawing.Size(270, 32);
            this.lblChkAdminPassword.TabIndex = 0;
            this.lblChkAdminPassword.Text = "管理者パスワード確認";
            this.lblChkAdminPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(13, 158);
            this.lblUser.Name = "lblUser";
            this.lblUser.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblUser.Size = new System.Drawing.Size(712, 30);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "ユーザー";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WizardUserManageUserCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblChkAdminPassword);
            this.Controls.Add(this.lblAdminPassword);
            this.Controls.Add(this.lblAdminName);
            this.Controls.Add(this.lblAdmin);
            this.Controls.Add(panel10);
            this.Controls.Add(panel7);
            this.Controls.Add(panel6);
            this.Controls.Add(panel5);
            this.Name = "WizardUserManageUserCtrl";
            this.Size = new System.Drawing.Size(738, 585);
            this.Load += new System.EventHandler(this.WizardUserManageUserCtrl_Load);
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 列挙体

        /// <summary>
        /// The values are word IDs passed to GetWord; Dummy is 0.
        /// </summary>
        private enum eLabelUserManage
        {
            Dummy,
            _elblAdmin = 306001,
            _elblAdminName = 306002,
            _elblAdminPassword = 200079,     //Password
            _elblChkAdminPassword = 306004,     //Password 확인
            _elblUser = 306005,
            _elblUserNo = 200096,
            ButtonAddUser = 30000102,
            ButtonEditUser = 30000103,
            ButtonDeleteUser = 30000104,
            /// <summary>
            /// NO has the same value as elstVwUser_No, so the number column header and the dialog
            /// title prefix use the same word.
            /// </summary>
            NO = 30000121,                              // No
            SLASH = 610114,                              // /
        }

        /// <summary>
        /// The values are message IDs passed to ShowErrMsg.
        /// </summary>
        private enum eUserManageErrMsgText
        {
            Dummy,
            _Unsame_word = 40000001,     //変更してください   (;登録済みの番号、ユーザ名です)
            _Cannot_register_setting = 40000003,      //設定を反映できません
            _Unsame_Password = 40000004,      //登録不可
        }

        /// <summary>
        /// The values are title IDs passed to ShowErrMsg together with a message ID.
        /// </summary>
        private enum eUserManageErrMsgTitle
        {
            Dummy,
            _Unsame_title = 40000000,     //タイトル
            _InputError_title = 40000002,     //タイトル
        }

        /// <summary>
        /// The positions of the three list columns, in the order the load handler adds them.
        /// </summary>
        private enum eUsercol
        {
            eUserNo,             //"No"
            eUserName,           //"ユーザー名"
            eUserLevel,          //"アクセスレベル"
        }

        /// <summary>
        /// The values are word IDs for the three column headers. On load, the length of each
        /// header's text sets that column's width.
        /// </summary>
        private enum elstVwUser
        {
            Dummy,

            elstVwUser_No = 30000121,
            elstVwUser_USER = 10213002,
            elstVwUser_LEVEL = 11610005,
        }

        #endregion
    }
}
