/*
 * Lets the user choose one of three destinations, then starts the editor executable at the given
 * path. The argument string is the log flag, the language and the destination, joined by spaces.
 * The start handler blocks until that process exits, and only then closes this form with OK.
 * Cancel closes without starting anything.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	///     設定エディタ（PropEditor）の向け先を選んで起動するフォーム。
	///     起動引数は "ログ出力 表示言語 向け先" で、エディタの終了を待って閉じます。
	/// </summary>
	public class SelectPropForm : CommonForm
	{
		#region 文言番号の定義
		private enum eWordIDs
		{
			lblTitleSelectProp = 110000052,
			btnCancel = 301000044,
			lblDestination = 301000056,
			btnStart = 301000057,
		}
		#endregion

		#region インスタンス変数
		private readonly string m_strExePath;
		private ComboBox m_cmbDestination;
		#endregion

		#region コンストラクタ
		/// <param name="strExePath">設定エディタの実行ファイル</param>
		/// <param name="country">初めに選ぶ向け先</param>
		public SelectPropForm(string strExePath, CountryDestinationTypes country)
		{
			m_strExePath = strExePath;

			WordingCtrl words = SharedInstance.WordingCtrl;
			Text = words.GetWord((int)eWordIDs.lblTitleSelectProp);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 100);

			Controls.Add(new Label { Text = words.GetWord((int)eWordIDs.lblDestination), Location = new Point(12, 15), Size = new Size(120, 20) });
			// DropDownList stops typed text, so once an index is set SelectedItem is always one of
			// the three enum values added below.
			m_cmbDestination = new ComboBox { Name = "cmbDestination", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(140, 12), Size = new Size(208, 20) };
			m_cmbDestination.Items.AddRange(new object[] { CountryDestinationTypes.Japan, CountryDestinationTypes.China, CountryDestinationTypes.Europe });
			// IndexOf returns -1 when the given destination is not one of the three listed, and
			// Math.Max turns that into 0, which selects Japan. A listed value selects its own row.
			m_cmbDestination.SelectedIndex = Math.Max(0, m_cmbDestination.Items.IndexOf(country));
			Controls.Add(m_cmbDestination);

			Button btnStart = new Button { Name = "btnStart", Text = words.GetWord((int)eWordIDs.btnStart), Location = new Point(168, 60), Size = new Size(85, 28) };
			Button btnCancel = new Button { Name = "btnCancel", Text = words.GetWord((int)eWordIDs.btnCancel), Location = new Point(263, 60), Size = new Size(85, 28), DialogResult = DialogResult.Cancel };
			Controls.Add(btnStart);
			Controls.Add(btnCancel);
			AcceptButton = btnStart;
			CancelButton = btnCancel;

			btnStart.Click += btnStart_Click;
		}
		#endregion

		#region メッセージハンドラ
		// 選んだ向け先で設定エディタを起動し、終了を待つ
		private void btnStart_Click(object sender, EventArgs e)
		{
			// Each part goes through ToString, so the destination appears by its enum name, for
			// example "Europe", in the third position.
			string strParam = SharedInstance.EnableLog.ToString() + " " + SharedInstance.Language.ToString() + " " + m_cmbDestination.SelectedItem.ToString();
			SharedInstance.AppLog.Write("Starting : OtherApp-> Path [" + m_strExePath + "] Param [" + strParam + "]");
			using (Process exeLauncher = Process.Start(m_strExePath, strParam))
			{
				// WaitForExit blocks the UI thread, so this form neither repaints nor responds
				// until the editor closes.
				exeLauncher.WaitForExit();
			}
			DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
