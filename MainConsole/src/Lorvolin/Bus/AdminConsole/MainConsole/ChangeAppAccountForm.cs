/*
 * Dialog that asks for the current password plus a new user name and password. It closes with OK
 * only when the typed current password equals the one passed to the constructor. The OK button
 * stays disabled until both new fields have text, and this is re-checked on every TextChanged of
 * those two boxes. The caller reads NewUserName and NewPassword after an OK result, because the
 * form itself stores nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     起動ユーザーを変更するフォーム。現在のパスワードが合っている時だけ OK で閉じます。
	///     新しいユーザー名・パスワードのどちらかが空の間は OK を押せません。
	/// </summary>
	internal class ChangeAppAccountForm : CommonForm
	{
		#region 文言番号の定義
		private enum eWordIDs
		{
			btnOK = 301000043,
			btnCancel = 301000044,
			lblOldPassword = 301000048,
			lblNewUser = 301000049,
			lblNewPassword = 301000050,
			msgErrOldPassword = 301000051,
		}
		#endregion

		#region インスタンス変数
		/// <summary>
		/// Compared on OK with plain string equality, so case and spaces must match exactly.
		/// </summary>
		private readonly string m_strOldPassword;
		private TextBox m_txtOldPassword;
		private TextBox m_txtNewUser;
		private TextBox m_txtNewPassword;
		private Label m_lblMessage;
		private Button m_btnOK;
		#endregion

		#region プロパティ
		/// <summary>新しいユーザー名</summary>
		public string NewUserName { get { return m_txtNewUser.Text; } }

		/// <summary>新しいパスワード</summary>
		public string NewPassword { get { return m_txtNewPassword.Text; } }
		#endregion

		#region コンストラクタ
		/// <param name="strOldPassword">登録されているパスワード</param>
		/// <param name="nTitleWordId">タイトルの文言番号</param>
		/// <param name="icon">フォームのアイコン</param>
		public ChangeAppAccountForm(string strOldPassword, int nTitleWordId, Icon icon)
		{
			m_strOldPassword = strOldPassword;

			WordingCtrl words = SharedInstance.WordingCtrl;
			Text = words.GetWord(nTitleWordId);
			Icon = icon;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 190);

			// Rows sit 32 pixels apart at tops 12, 44 and 76, and only the two password rows mask
			// their input.
			m_txtOldPassword = AddRow(words.GetWord((int)eWordIDs.lblOldPassword), "txtOldPassword", 12, true);
			m_txtNewUser = AddRow(words.GetWord((int)eWordIDs.lblNewUser), "txtNewUser", 44, false);
			m_txtNewPassword = AddRow(words.GetWord((int)eWordIDs.lblNewPassword), "txtNewPassword", 76, true);
			m_lblMessage = new Label { Name = "lblMessage", ForeColor = Color.Red, Location = new Point(12, 110), Size = new Size(336, 20) };
			Controls.Add(m_lblMessage);

			// Unlike Cancel, OK has no DialogResult, so pressing it does not close the form by
			// itself; btnOK_Click decides. It stays disabled until both new fields are filled.
			m_btnOK = new Button { Name = "btnOK", Text = words.GetWord((int)eWordIDs.btnOK), Location = new Point(168, 150), Size = new Size(85, 28), Enabled = false };
			Button btnCancel = new Button { Name = "btnCancel", Text = words.GetWord((int)eWordIDs.btnCancel), Location = new Point(263, 150), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
			Controls.Add(m_btnOK);
			Controls.Add(btnCancel);
			// Enter goes through OK, so the password check still runs, and Esc closes with Cancel.
			AcceptButton = m_btnOK;
			CancelButton = btnCancel;

			m_btnOK.Click += btnOK_Click;
			m_txtNewUser.TextChanged += NewAccount_TextChanged;
			m_txtNewPassword.TextChanged += NewAccount_TextChanged;
		}
		#endregion

		#region プライベート メソッド
		// ラベルと入力欄を1行追加する
		private TextBox AddRow(string strLabel, string strName, int nTop, bool bPassword)
		{
			// The label sits 3 pixels below the top of its text box, which is placed 148 pixels to
			// the right.
			Controls.Add(new Label { Text = strLabel, Location = new Point(12, nTop + 3), Size = new Size(140, 20) });
			TextBox txt = new TextBox { Name = strName, Location = new Point(160, nTop), Size = new Size(188, 20), UseSystemPasswordChar = bPassword };
			Controls.Add(txt);
			return txt;
		}
		#endregion

		#region メッセージハンドラ
		// 空の欄がある間は変更できない
		private void NewAccount_TextChanged(object sender, EventArgs e)
		{
			// The current-password box is not part of this check; for example, new user "a" with
			// an empty new password keeps OK disabled.
			m_btnOK.Enabled = m_txtNewUser.Text.Length > 0 && m_txtNewPassword.Text.Length > 0;
		}

		// 現在のパスワードが合っている時だけ変更する
		private void btnOK_Click(object sender, EventArgs e)
		{
			if (m_txtOldPassword.Text == m_strOldPassword)
			{
				// Setting DialogResult on a modal form closes it with that result.
				DialogResult = DialogResult.OK;
				return;
			}
			m_lblMessage.Text = SharedInstance.WordingCtrl.GetWord((int)eWordIDs.msgErrOldPassword);
			// On a mismatch the form stays open and shows the red message. Only the
			// current-password box is cleared, and the new values stay as typed.
			m_txtOldPassword.Text = string.Empty;
		}
		#endregion
	}
}
