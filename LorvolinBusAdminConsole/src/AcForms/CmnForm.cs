/*
 * Base form whose message helpers look up texts by wording number through the shared
 * CmnApp.WordCtrl and show them in message boxes owned by this form. The focus overload and the
 * confirm helper build on the plain ones.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     フォームの基底。文言の取得とメッセージ表示を提供します。
	/// </summary>
	public class CmnForm : Form
	{
		#region パブリック メソッド
		/// <summary>
		///     文言番号の文言を返します。
		/// </summary>
		public string GetWord(int nWordId)
		{
			return CmnApp.WordCtrl.GetWord(nWordId);
		}

		/// <summary>
		///     エラーメッセージを表示します。
		/// </summary>
		/// <param name="nMsgId">本文の文言番号</param>
		/// <param name="nTitleId">タイトルの文言番号</param>
		public DialogResult ShowErrMsg(int nMsgId, int nTitleId)
		{
			// Passing this as the owner keeps the box modal to this form.
			return MessageBox.Show(this, GetWord(nMsgId), GetWord(nTitleId), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		///     エラーメッセージを表示し、誤りのあるコントロールへフォーカスを移します。
		/// </summary>
		/// <param name="nMsgId">本文の文言番号</param>
		/// <param name="nTitleId">タイトルの文言番号</param>
		/// <param name="ctrlFocus">フォーカスを移すコントロール</param>
		public DialogResult ShowErrMsg(int nMsgId, int nTitleId, Control ctrlFocus)
		{
			// Focus moves only after the user closes the box, and a null control skips that step.
			DialogResult result = ShowErrMsg(nMsgId, nTitleId);
			if (ctrlFocus != null)
				ctrlFocus.Focus();
			return result;
		}

		/// <summary>
		///     メッセージを表示します。
		/// </summary>
		/// <param name="strMsg">本文</param>
		/// <param name="strTitle">タイトル</param>
		public DialogResult ShowMsg(string strMsg, string strTitle)
		{
			// Unlike the other helpers, this one shows the given strings as they are, with no
			// wording lookup.
			return MessageBox.Show(this, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		///     メッセージを表示し、押されたボタンを返します。
		/// </summary>
		public DialogResult ShowMsg(int nMsgId, int nTitleId, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
		{
			return MessageBox.Show(this, GetWord(nMsgId), GetWord(nTitleId), buttons, icon, defButton);
		}

		/// <summary>
		///     確認メッセージを表示し、押されたボタンを返します。
		/// </summary>
		public DialogResult ShowConfirmMsg(int nMsgId, int nTitleId, MessageBoxButtons buttons, MessageBoxDefaultButton defButton)
		{
			// Behaves like ShowMsg with the question icon fixed.
			return ShowMsg(nMsgId, nTitleId, buttons, MessageBoxIcon.Question, defButton);
		}
		#endregion
	}
}
