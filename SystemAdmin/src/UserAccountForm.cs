/*
 * Modal dialog for the administrator user name and password used to connect to a device. The
 * caller sets Title, UserName and Password, shows the dialog, and reads the same properties after
 * OK. The properties read and write the text boxes directly, so nothing is copied when the dialog
 * closes. Labels and button texts come from the shared word table by ID, after layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// 機器へ接続する管理者のユーザ名とパスワードを入力するダイアログ。
    /// </summary>
    public class UserAccountForm : CommonForm
    {
        #region const and enum
        /// <summary>語句ID</summary>
        private enum eWordID : int
        {
            LabelUserName = 10213002,
            LabelPassword = 10213003,
            ButtonOK = 10200040,
            ButtonCancel = 30000111,
        }
        #endregion

        #region コンポーネント
        private Label lblUserName;
        private Label lblPassword;
        private TextBoxExt txtUserName;
        private TextBoxExt txtPassword;
        private Button btnOK;
        private Button btnCancel;
        #endregion

        #region プロパティ
        /// <summary>タイトル（機種名など）</summary>
        public string Title
        {
            // The window caption; no caption is set in the constructor.
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>ユーザ名</summary>
        public string UserName
        {
            get { return txtUserName.Text; }
            // A null value is stored as an empty string.
            set { txtUserName.Text = value ?? string.Empty; }
        }

        /// <summary>パスワード</summary>
        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value ?? string.Empty; }
        }
        #endregion

        #region コンストラクタ
        public UserAccountForm()
        {
            lblUserName = new Label();
            lblPassword = new Label();
            txtUserName = new TextBoxExt();
            txtPassword = new TextBoxExt();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblUserName.Location = new Point(12, 18);
            lblUserName.Size = new Size(110, 20);
            txtUserName.Location = new Point(128, 15);
            txtUserName.Size = new Size(160, 20);
            txtUserName.Name = "txtUserName";
            lblPassword.Location = new Point(12, 48);
            lblPassword.Size = new Size(110, 20);
            txtPassword.Location = new Point(128, 45);
            txtPassword.Size = new Size(160, 20);
            txtPassword.Name = "txtPassword";
            // Typed characters are shown as the system mask character.
            txtPassword.UseSystemPasswordChar = true;

            btnOK.Location = new Point(128, 80);
            btnOK.Size = new Size(78, 26);
            // These DialogResult values close the modal dialog without any click handlers.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Name = "btnOK";
            btnCancel.Location = new Point(210, 80);
            btnCancel.Size = new Size(78, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";

            Controls.AddRange(new Control[] { lblUserName, txtUserName, lblPassword, txtPassword, btnOK, btnCancel });
            // Enter triggers OK and Esc triggers Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(304, 118);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "UserAccountForm";
            ResumeLayout(false);

            // Fonts are applied to all controls once they exist; the texts are then read from the
            // word table.
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            lblUserName.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelUserName);
            lblPassword.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelPassword);
            btnOK.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonOK);
            btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonCancel);
        }
        #endregion
    }
}
