/*
 * Login dialog that compares the typed user name and password with the pair given to the
 * constructor and closes with OK only when both match exactly. A wrong pair keeps the form open
 * with a red message and an empty password box. The reset button also closes with Cancel but sets
 * IsDeleteFile first. A caller must therefore read IsDeleteFile to tell a reset from a plain
 * cancel, because the dialog result is the same for both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     起動時のログインフォーム。登録されたユーザー名とパスワードが入力された時だけ OK で閉じます。
	///     初期化を選ぶと IsDeleteFile を立てて閉じ、呼び出し元が認証ファイルとオプションファイルを削除します。
	/// </summary>
	internal class LoginForm : CommonForm
	{
		#region 文言番号の定義
		private enum eWordIDs
		{
			lblTitleLogin = 301000040,
			lblUser = 301000041,
			lblPassword = 301000042,
			btnOK = 301000043,
			btnCancel = 301000044,
			msgErrLogin = 301000045,
			btnReset = 301000046,
		}
		#endregion

		#region インスタンス変数
		private readonly string m_strUser;
		private readonly string m_strPassword;
		private TextBox m_txtUser;
		private TextBox m_txtPassword;
		private Label m_lblMessage;
		#endregion

		#region プロパティ
		/// <summary>認証ファイルとオプションファイルの削除（初期化）が選ばれたか</summary>
		public bool IsDeleteFile { get; private set; }
		#endregion

		#region コンストラクタ
		/// <param name="language">表示言語（文言は SharedInstance の文言インスタンスから読みます）</param>
		/// <param name="strUser">登録されたユーザー名</param>
		/// <param name="strPassword">登録されたパスワード</param>
		public LoginForm(WordingCtrl.LanguageType language, string strUser, string strPassword)
		{
			// Kept for comparison in btnOK_Click; the registered pair is never shown in the form.
			m_strUser = strUser;
			m_strPassword = strPassword;

			WordingCtrl words = SharedInstance.WordingCtrl;
			Text = words.GetWord((int)eWordIDs.lblTitleLogin);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 160);

			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.lblUser), Location = new Point(12, 15), Size = new Size(120, 20) });
			m_txtUser = new TextBox { Name = "txtUser", Location = new Point(140, 12), Size = new Size(208, 20) };
			Controls.Add(m_txtUser);
			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.lblPassword), Location = new Point(12, 47), Size = new Size(120, 20) });
			m_txtPassword = new TextBox { Name = "txtPassword", Location = new Point(140, 44), Size = new Size(208, 20), UseSystemPasswordChar = true };
			Controls.Add(m_txtPassword);
			m_lblMessage = new Label { Name = "lblMessage", ForeColor = Color.Red, Location = new Point(12, 80), Size = new Size(336, 20) };
			Controls.Add(m_lblMessage);

			Button btnReset = new Button { Name = "btnReset", Text = words.GetWord((int)eWordIDs.btnReset), Location = new Point(12, 120), Size = new Size(140, 28) };
			// OK has no DialogResult, so a click or Enter only runs btnOK_Click, which closes the
			// form on a match alone.
			Button btnOK = new Button { Name = "btnOK", Text = words.GetWord((int)eWordIDs.btnOK), Location = new Point(168, 120), Size = new Size(85, 28) };
			Button btnCancel = new Button { Name = "btnCancel", Text = words.GetWord((int)eWordIDs.btnCancel), Location = new Point(263, 120), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
			Controls.Add(btnReset);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			btnOK.Click += btnOK_Click;
			btnReset.Click += btnReset_Click;
		}
		#endregion

		#region メッセージハンドラ
		// 登録されたユーザー名とパスワードの時だけログインする
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Both fields must match with case-sensitive equality; for example, a registered
			// "Admin" typed as "admin" fails even with the right password.
			if (m_txtUser.Text == m_strUser && m_txtPassword.Text == m_strPassword)
			{
				DialogResult = DialogResult.OK;
				return;
			}
			m_lblMessage.Text = SharedInstance.WordingCtrl.GetWord((int)eWordIDs.msgErrLogin);
			// Only the password is cleared and given focus, so the typed user name stays for the
			// next try.
			m_txtPassword.Text = string.Empty;
			m_txtPassword.Focus();
		}

		// 認証情報を初期化する
		private void btnReset_Click(object sender, EventArgs e)
		{
			IsDeleteFile = true;
			// The Cancel button reaches the same result through its DialogResult but leaves this
			// flag false, so the flag is the only difference between a reset and a cancel.
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
