/*
 * Fills the worded version template with the newest and the current version and shows it above a
 * single OK button, which closes the form with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     新しいバージョンがあることを、最新と現在のバージョンとともに知らせるフォーム。
	/// </summary>
	internal class VersionUpForm : CommonForm
	{
		#region 文言番号の定義
		private enum eWordIDs
		{
			btnOK = 301000043,
			lblTitleVersionUp = 301000052,
			msgVersionUp = 301000053,
		}
		#endregion

		#region コンストラクタ
		/// <param name="strNewVersion">サーバーにある最新のバージョン</param>
		/// <param name="strAppVersion">起動したアプリケーションのバージョン</param>
		public VersionUpForm(string strNewVersion, string strAppVersion)
		{
			WordingCtrl words = SharedInstance.WordingCtrl;
			Text = words.GetWord((int)eWordIDs.lblTitleVersionUp);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 130);

			Controls.Add(new Label
			{
				Name = "lblMessage",
				Text = string.Format(words.GetWord((int)eWordIDs.msgVersionUp), strNewVersion, strAppVersion),
				Location = new Point(12, 12),
				Size = new Size(336, 70)
			});
			Button btnOK = new Button { Name = "btnOK", Text = words.GetWord((int)eWordIDs.btnOK), Location = new Point(263, 90), Size = new Size(85, 28), DialogResult = DialogResult.OK };
			Controls.Add(btnOK);
			// No CancelButton is set, so Esc does not close this form, while Enter presses OK.
			AcceptButton = btnOK;
		}
		#endregion
	}
}
