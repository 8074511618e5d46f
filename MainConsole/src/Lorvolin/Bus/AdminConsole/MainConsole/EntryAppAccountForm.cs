/*
 * First-run dialog that collects a user name and password and hands them back through User and
 * Password. Its OK button carries DialogResult.OK, so pressing it closes the form at once, with no
 * check beyond the emptiness rule. OK is enabled only while both boxes hold at least one
 * character, re-evaluated on each TextChanged of either box. Saving the values is left to the
 * caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     最初の起動で起動ユーザーのユーザー名とパスワードを登録するフォーム。
	///     どちらかが空の間は OK を押せません。
	/// </summary>
	internal class EntryAppAccountForm : CommonForm
	{
		#region 文言番号の定義
		private enum eWordIDs
		{
			lblUser = 301000041,
			lblPassword = 301000042,
			btnOK = 301000043,
			btnCancel = 301000044,
			msgEnterAccount = 301000047,
		}
		#endregion

		#region インスタンス変数
		private TextBox m_txtUser;
		private TextBox m_txtPassword;
		private Button m_btnOK;
		#endregion

		#region プロパティ
		/// <summary>入力されたユーザー名</summary>
		public string User { get { return m_txtUser.Text; } }

		/// <summary>入力されたパスワード</summary>
		public string Password { get { return m_txtPassword.Text; } }
		#endregion

		#region コンストラクタ
		/// <param name="nTitleWordId">タイトルの文言番号</param>
		public EntryAppAccountForm(int nTitleWordId)
		{
			WordingCtrl words = SharedInstance.WordingCtrl;
			Text = words.GetWord(nTitleWordId);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 160);

			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.msgEnterAccount), Location = new Point(12, 12), Size = new Size(336, 20) });
			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.lblUser), Location = new Point(12, 45), Size = new Size(120, 20) });
			m_txtUser = new TextBox { Name = "txtUser", Location = new Point(140, 42), Size = new Size(208, 20) };
			Controls.Add(m_txtUser);
			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.lblPassword), Location = new Point(12, 77), Size = new Size(120, 20) });
			m_txtPassword = new TextBox { Name = "txtPassword", Location = new Point(140, 74), Size = new Size(208, 20), UseSystemPasswordChar = true };
			Controls.Add(m_txtPassword);

			// Unlike the login and change dialogs, OK closes this form by itself through its
			// DialogResult; the only gate is Enabled, which starts false.
			m_btnOK = new Button { Name = "btnOK", Text = words.GetWord((int)eWordIDs.btnOK), Location = new Point(168, 120), Size = new Size(85, 28), DialogResult = DialogResult.OK, Enabled = false };
			Button btnCancel = new Button { Name = "btnCancel", Text = words.GetWord((int)eWordIDs.btnCancel), Location = new Point(263, 120), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
			Controls.Add(m_btnOK);
			Controls.Add(btnCancel);
			// A disabled button does not respond to PerformClick, so Enter cannot submit while
			// either field is empty.
			AcceptButton = m_btnOK;
			CancelButton = btnCancel;

			m_txtUser.TextChanged += Account_TextChanged;
			m_txtPassword.TextChanged += Account_TextChanged;
		}
		#endregion

		#region メッセージハンドラ
		// 空の欄がある間は登録できない
		private void Account_TextChanged(object sender, EventArgs e)
		{
			// Length counts any character, so a single space is accepted as a user name or a
			// password.
			m_btnOK.Enabled = m_txtUser.Text.Length > 0 && m_txtPassword.Text.Length > 0;
		}
		#endregion
	}
}
