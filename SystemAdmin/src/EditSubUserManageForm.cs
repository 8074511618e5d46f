/*
 * Shows a modal dialog for adding or editing one user's name, password, confirmation and access
 * level. The constructors store the owner and an optional account; the Load handler then fills
 * labels and the level list, and copies the account into the boxes. On Save, CheckInputData
 * validates the input and asks the owner about duplicates, and only a full pass closes with OK.
 * The caller then calls GetRecorderUserAccount, which builds a fresh record from the controls.
 * Load fills StrUserPassword and strUserName from the account, and the later check and build steps
 * read them back.
 */
namespace SystemAdmin
{
    using Lorvolin.Bus.AdminConsole.AcForms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog for adding a user (no account passed) or editing one. The caller reads
    /// GetRecorderUserAccount after the dialog returns OK.
    /// </summary>
    public class EditSubUserManageForm : CommonForm
    {
        /// <summary>
        /// Eight characters, the same as the password MaxLength, so the placeholder fits the box
        /// and passes the minimum-length check in CheckInputData.
        /// </summary>
        private const string DEFAULT_DISPLAY_PASSWORD_TEXT = "!!!!!!!!";
        private IContainer components = null;
        public ComboBox cmbAccessLevel;
        /// <summary>
        /// Null means add mode. Load reads it to decide between empty boxes and a prefilled
        /// account.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcDocument.RegistUserInformation m_RecorderUserAccount;
        /// <summary>
        /// Owner whose UserRepeatChk and AdminRepeatChk decide whether a name may be saved.
        /// </summary>
        private WizardUserManageUserCtrl m_FormOwner;
        /// <summary>
        /// Real password of the edited account, held here because its box shows only the
        /// placeholder.
        /// </summary>
        private string StrUserPassword;
        /// <summary>
        /// Original name of the edited account, used to skip the user duplicate check when the name
        /// is unchanged.
        /// </summary>
        private string strUserName;
        public TextBoxExt txtUserName;
        private TextBoxExt txtUserPassword;
        private Label lblUsername;
        private Label lblUserPassword;
        private Label lblChkUserPassword;
        private Label lblAccessLevel;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Button btnSave;
        private Button btnCancel;


        /// <summary>
        /// The chained constructor builds the controls first. The account is read later in the Load
        /// handler, so setting it here is early enough.
        /// </summary>
        public EditSubUserManageForm(WizardUserManageUserCtrl owner, Lorvolin.Bus.AdminConsole.AcDocument.RegistUserInformation Userlst)
            : this(owner)
        {
            m_RecorderUserAccount = Userlst;
        }

        public EditSubUserManageForm(WizardUserManageUserCtrl owner)
        {
            this.m_FormOwner = owner;
            // The text boxes must exist before SetInputMode is called on them, so this runs first.
            this.InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            this.txtUserName.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
            this.txtUserPassword.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
            this.txtReUserPassword.SetInputMode(TextBoxExt.InputMode.HankakuHinshi);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            bool flag = this.CheckInputData();
            if (flag)
            {
                // The caller sees OK only on this path, after every check has passed.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult is set to Cancel in InitializeComponent, so closing here
            // reports Cancel to the caller.
            base.Close();
        }

        /// <summary>
        /// Replaces the designer's fixed label and button texts with words looked up by the
        /// eLabelSubUserManage IDs.
        /// </summary>
        private void EditSubUserManageUserCtrl_Load(object sender, EventArgs e)
        {
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.lblUsername.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._elblUsername);
            this.lblUserPassword.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._elblUserPassword);
            this.lblChkUserPassword.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._elblChkUserPassword);
            this.lblAccessLevel.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._elblAccessLevel);
            this.btnSave.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._ebtnSave);
            this.btnCancel.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int) eLabelSubUserManage._ebtnCancel);
            
            // Loads four access-level strings from group 10. The item index is the access level:
            // Load selects it and GetRecorderUserAccount stores it.
            int iStart = 0;
            // The end is exclusive, so indices 0 to 3 are loaded, four items.
            int iEnd = 4;
            int iStringGroup = 10;
            for (int iCount = iStart; iCount < iEnd; iCount++)
            {
                string strMsg = MainApp.ComString.GetString(iStringGroup, iCount);
                this.cmbAccessLevel.Items.Add(strMsg);
            }

            // Items must be added before SelectedIndex is set. With no account, the name and
            // password boxes end up empty and access level 0 is selected.
            if (this.m_RecorderUserAccount == null)
            {
                this.txtUserName.Text = null;
                this.txtUserPassword.Text = null;
                this.txtReUserPassword.Text = null;
                this.cmbAccessLevel.SelectedIndex = 0;
            }
            else
            {
                this.txtUserName.Text = this.m_RecorderUserAccount.UserName;
                // The real password stays in the field, and the boxes show only the placeholder,
                // so the stored value is never displayed.
                this.StrUserPassword = this.m_RecorderUserAccount.Password;
                this.txtUserPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;
                this.txtReUserPassword.Text = DEFAULT_DISPLAY_PASSWORD_TEXT;
                // AccessLevel must be 0 to 3, one of the four items loaded above, or setting
                // SelectedIndex throws.
                this.cmbAccessLevel.SelectedIndex = m_RecorderUserAccount.AccessLevel;
                // Remembers the original name so that keeping it does not count as a duplicate.
                // For a new user this stays null, so the duplicate check always runs.
                strUserName = this.m_RecorderUserAccount.UserName;
            }
        }

        /// <summary>
        /// Builds a new record rather than changing the passed account. It reads the controls as
        /// they are, so call it only after an OK result, when CheckInputData has passed.
        /// </summary>
        public Lorvolin.Bus.AdminConsole.AcDocument.RegistUserInformation GetRecorderUserAccount()
        {
            Lorvolin.Bus.AdminConsole.AcDocument.RegistUserInformation RecUser = new Lorvolin.Bus.AdminConsole.AcDocument.RegistUserInformation();
            RecUser.UserName = this.txtUserName.Text;
            // While the box still holds the placeholder, the stored password is kept. Typing
            // exactly the placeholder text has the same effect.
            if(this.txtUserPassword.Text != DEFAULT_DISPLAY_PASSWORD_TEXT)
            {
                RecUser.Password = this.txtUserPassword.Text;
            }
            else
            {
                RecUser.Password = this.StrUserPassword;
            }
            RecUser.AccessLevel = this.cmbAccessLevel.SelectedIndex;
            return RecUser;
        }      

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Focus moves to the offending
        /// box and false keeps the dialog open. The name is checked first, then the password
        /// length, then duplicates, then the confirmation.
        /// </summary>
        public bool CheckInputData()
        {            
            // Names must be 5 to 14 characters; MaxLength caps the upper end.
            if (this.txtUserName.Text.Length < 5)
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg((int) eEditUserManageErrMsgText._eEditCannot_register_setting, (int) eEditUserManageErrMsgTitle._eEditInputError_title);
                this.txtUserName.Focus();
                return false;
            }

            int InvalidChk = ChkUser.ChkInvalidUser(this.txtUserName.Text);
            // Any nonzero result from ChkInvalidUser rejects the name with the same generic
            // message.
            if (InvalidChk != 0 && (InvalidChk > 0 | InvalidChk < 7))
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg((int)eEditUserManageErrMsgText._eEditCannot_register_setting, (int)eEditUserManageErrMsgTitle._eEditInputError_title);
                this.txtUserName.Focus();
                return false;
            }            

            // Passwords must be 5 to 8 characters. The eight-character placeholder passes this
            // check.
            if (this.txtUserPassword.Text.Length < 5)
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg((int)eEditUserManageErrMsgText._eEditCannot_register_setting, (int)eEditUserManageErrMsgTitle._eEditInputError_title);
                this.txtUserPassword.Focus();
                return false;
            }

            // This and the next check show no message here and only move focus.
            if (strUserName != this.txtUserName.Text && m_FormOwner.UserRepeatChk(this.txtUserName.Text) == false)
            {
                this.txtUserName.Focus();
                return false;
            }
            // Unlike the user check above, this runs even when the edited name is unchanged.
            if (m_FormOwner.AdminRepeatChk(this.txtUserName.Text) == false)
            {
                this.txtUserName.Focus();
                return false;
            }
            // The confirmation box is compared only after every other check has passed.
            if (this.txtUserPassword.Text != this.txtReUserPassword.Text)
            {
                ((CmnForm)MainApp.MainForm).ShowErrMsg((int) eEditUserManageErrMsgText._eEditUnsame_Password, (int) eEditUserManageErrMsgTitle._eEditInputError_title);
                this.txtUserPassword.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disposes the container only when it was created, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four columns, each a 150-wide label above a 150-wide panel holding one input.
        /// The columns start at x 12, 164, 316 and 468, so 12 + 150 = 162 leaves a 2-pixel gap.
        /// Labels sit at y 10 and panels at y 43. The password boxes mask their input and cap it at
        /// 8 characters; the name box caps at 14. The Load handler is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUsername = new Label();
            this.lblUserPassword = new Label();
            this.lblChkUserPassword = new Label();
            this.lblAccessLevel = new Label();
            this.panel1 = new Panel();
            this.txtUserName = new TextBoxExt();
            this.panel2 = new Panel();
            this.txtUserPassword = new TextBoxExt();
            this.panel3 = new Panel();
            this.txtReUserPassword = new TextBoxExt();
            this.panel4 = new Panel();
            this.cmbAccessLevel = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.lblUsername.BackColor = Color.FromArgb(0x20, 0x44, 0x62);
            this.lblUsername.ForeColor = Color.White;
            this.lblUsername.Location = new Point(12, 10);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Padding = new Padding(5, 0, 5, 0);
            this.lblUsername.Size = new Size(150, 30);
            this.lblUsername.TabIndex = 3;
            this.lblUsername.Text = "ユーザ名";
            this.lblUsername.TextAlign = ContentAlignment.MiddleLeft;
            this.lblUserPassword.BackColor = Color.FromArgb(0x20, 0x44, 0x62);
            this.lblUserPassword.ForeColor = Color.White;
            this.lblUserPassword.Location = new Point(0xa4, 10);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Padding = new Padding(5, 0, 5, 0);
            this.lblUserPassword.Size = new Size(150, 30);
            this.lblUserPassword.TabIndex = 4;
            this.lblUserPassword.Text = "パスワード";
            this.lblUserPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.lblChkUserPassword.BackColor = Color.FromArgb(0x20, 0x44, 0x62);
            this.lblChkUserPassword.ForeColor = Color.White;
            this.lblChkUserPassword.Location = new Point(0x13c, 10);
            this.lblChkUserPassword.Name = "lblChkUserPassword";
            this.lblChkUserPassword.Padding = new Padding(5, 0, 5, 0);
            this.lblChkUserPassword.Size = new Size(150, 30);
            this.lblChkUserPassword.TabIndex = 5;
            this.lblChkUserPassword.Text = "パスワード確認";
            this.lblChkUserPassword.TextAlign = ContentAlignment.MiddleLeft;
            this.lblAccessLevel.BackColor = Color.FromArgb(0x20, 0x44, 0x62);
            this.lblAccessLevel.ForeColor = Color.White;
            this.lblAccessLevel.Location = new Point(0x1d4, 10);
            this.lblAccessLevel.Name = "lblAccessLevel";
            this.lblAccessLevel.Padding = new Padding(5, 0, 5, 0);
            this.lblAccessLevel.Size = new Size(150, 30);
            this.lblAccessLevel.TabIndex = 6;
            this.lblAccessLevel.Text = "アクセスレベル";
            this.lblAccessLevel.TextAlign = ContentAlignment.MiddleLeft;
            this.panel1.BackColor = Color.FromArgb(0xc4, 0xd4, 0xeb);
            this.panel1.Controls.Add(this.txtUserName);
            this.panel1.Location = new Point(12, 0x2b);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(150, 0x20);
            this.panel1.TabIndex = 1;
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.ImeMode = ImeMode.Alpha;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new Point(10, 7);
            this.txtUserName.MaxLength = 14;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShortcutsEnabled = false;
            this.txtUserName.Size = new Size(130, 20);
            this.txtUserName.TabIndex = 0;
            this.panel2.BackColor = Color.FromArgb(0xc4, 0xd4, 0xeb);
            this.panel2.Controls.Add(this.txtUserPassword);
            this.panel2.Location = new Point(0xa4, 0x2b);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(150, 0x20);
            this.panel2.TabIndex = 2;
            this.txtUserPassword.EnableCopyPaste = true;
            this.txtUserPassword.ImeMode = ImeMode.Alpha;
            this.txtUserPassword.LimitedMode = true;
            this.txtUserPassword.Location = new Point(10, 7);
            this.txtUserPassword.MaxLength = 8;
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.ShortcutsEnabled = false;
            this.txtUserPassword.Size = new Size(130, 20);
            this.txtUserPassword.TabIndex = 0;
            this.txtUserPassword.UseSystemPasswordChar = true;
            this.panel3.BackColor = Color.FromArgb(0xc4, 0xd4, 0xeb);
            this.panel3.Controls.Add(this.txtReUserPassword);
            this.panel3.Location = new Point(0x13c, 0x2b);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(150, 0x20);
            this.panel3.TabIndex = 3;
            this.txtReUserPassword.EnableCopyPaste = true;
            this.txtReUserPassword.ImeMode = ImeMode.Alpha;
            this.txtReUserPassword.LimitedMode = true;
            this.txtReUserPassword.Location = new Point(10, 7);
            this.txtReUserPassword.MaxLength = 8;
            this.txtReUserPassword.Name = "txtReUserPassword";
            this.txtReUserPassword.ShortcutsEnabled = false;
            this.txtReUserPassword.Size = new Size(130, 20);
            this.txtReUserPassword.TabIndex = 0;
            this.txtReUserPassword.UseSystemPasswordChar = true;
            this.panel4.BackColor = Color.FromArgb(0xc4, 0xd4, 0xeb);
            this.panel4.Controls.Add(this.cmbAccessLevel);
            this.panel4.Location = new Point(0x1d4, 0x2b);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(150, 0x20);
            this.panel4.TabIndex = 4;
            this.cmbAccessLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAccessLevel.FormattingEnabled = true;
            this.cmbAccessLevel.Location = new Point(10, 6);
            this.cmbAccessLevel.Name = "cmbAccessLevel";
            this.cmbAccessLevel.Size = new Size(130, 0x16);
            this.cmbAccessLevel.TabIndex = 0;
            this.btnSave.BackColor = SystemColors.ButtonFace;
            this.btnSave.Location = new Point(0x1c5, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(80, 0x17);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x21f, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 0x17);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(0x36, 0x53, 120);
            base.ClientSize = new Size(630, 0x7c);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.panel4);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.lblAccessLevel);
            base.Controls.Add(this.lblChkUserPassword);
            base.Controls.Add(this.lblUserPassword);
            base.Controls.Add(this.lblUsername);
            this.Font = new Font("Arial", 8f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "EditSubUserManageForm";
            base.ShowInTaskbar = false;
            this.Load += new EventHandler(this.EditSubUserManageUserCtrl_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Message IDs passed to ShowErrMsg. CheckInputData uses the input-error title with either
        /// the register-setting text or the password-mismatch text.
        /// </summary>
        private enum eEditUserManageErrMsgText
        {
            _eEditUnsame_word = 40000001,
            _eEditCannot_register_setting = 40000003,
            _eEditUnsame_Password = 40000004
        }

        /// <summary>
        /// Title IDs for ShowErrMsg. Only the input-error title is passed in this form.
        /// </summary>
        private enum eEditUserManageErrMsgTitle
        {
            _eEditUnsame_title = 40000000,
            _eEditInputError_title = 40000002
        }

        /// <summary>
        /// Word IDs that the Load handler passes to GetWord for the four labels and two buttons.
        /// </summary>
        private enum eLabelSubUserManage
        {
            _elblUsername = 10213002,
            _elblUserPassword = 10213003,
            _elblChkUserPassword = 11610004,
            _elblAccessLevel = 11610005,
            _ebtnSave = 30000110,
            _ebtnCancel = 10200041
        }

        public enum eWordID
        {
            WIN_TITLE = 700127,
            Dummy = 0
        }

        /// <summary>
        /// Confirmation box that CheckInputData compares with the password box. Load fills it with
        /// the placeholder when editing, so an untouched edit matches.
        /// </summary>
        private TextBoxExt txtReUserPassword;
    }
}
