/*
 * TextBox that drops typed characters outside a chosen set and can block the copy, cut and paste
 * keys. SetInputMode picks the set and turns limiting on, and IsValidChar judges each typed
 * character in OnKeyPress. EnableCopyPaste both switches the built-in shortcuts and makes
 * ProcessCmdKey swallow the clipboard keys.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     入力できる文字を制限するテキストボックス。
	/// </summary>
	public class TextBoxExt : TextBox
	{
		#region 定数
		/// <summary>
		///     入力モード。
		/// </summary>
		public enum InputMode
		{
			/// <summary>半角英数字</summary>
			HankakuHinshi,
			/// <summary>ファイル名に使える文字</summary>
			Filename,
			/// <summary>数字</summary>
			Numeric,
			/// <summary>追加で入力できる文字だけ</summary>
			None,
		}

		/// <summary>ファイル名に使えない文字</summary>
		private const string INVALID_FILENAME_CHARS = "\\/:*?\"<>|";
		#endregion

		#region インスタンス変数
		private InputMode m_inputMode = InputMode.HankakuHinshi;
		private string m_strValidCharcters = string.Empty;
		private bool m_bEnableCopyPaste = true;
		#endregion

		#region プロパティ
		/// <summary>入力文字を制限するか</summary>
		[DefaultValue(false)]
		public bool LimitedMode { get; set; }

		/// <summary>入力モードの文字に加えて入力できる文字</summary>
		public string ValidCharcters
		{
			get { return m_strValidCharcters; }
			set { m_strValidCharcters = value ?? string.Empty; }
		}

		/// <summary>コピー・切り取り・貼り付けを許すか</summary>
		[DefaultValue(true)]
		public bool EnableCopyPaste
		{
			get { return m_bEnableCopyPaste; }
			set
			{
				m_bEnableCopyPaste = value;
				// Keeps ShortcutsEnabled equal to the flag, alongside the key check in
				// ProcessCmdKey.
				ShortcutsEnabled = value;
			}
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     入力モードと追加で入力できる文字を設定し、入力を制限します。
		/// </summary>
		public void SetInputMode(InputMode mode, string strValidCharcters = "")
		{
			m_inputMode = mode;
			ValidCharcters = strValidCharcters;
			LimitedMode = true;
		}

		/// <summary>
		///     文字を入力できるか返します。
		/// </summary>
		private bool IsValidChar(char c)
		{
			// Extra characters pass in every mode, so mode None accepts only them.
			if (!LimitedMode || m_strValidCharcters.IndexOf(c) >= 0)
				return true;
			if (m_inputMode == InputMode.Filename)
				return !char.IsControl(c) && INVALID_FILENAME_CHARS.IndexOf(c) < 0;
			if (m_inputMode == InputMode.None)
				return false;
			if (m_inputMode == InputMode.Numeric)
				return c >= '0' && c <= '9';
			// The default mode, HankakuHinshi, accepts only ASCII letters and digits, not
			// full-width ones.
			return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
		}
		#endregion

		#region オーバーライド
		/// <summary>
		///     制限された文字の入力を捨てます。
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as backspace always pass, so editing still works.
			if (!char.IsControl(e.KeyChar) && !IsValidChar(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}

		/// <summary>
		///     コピー・貼り付けが禁止の時は、そのキー操作を捨てます。
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (!m_bEnableCopyPaste)
			{
				switch (keyData)
				{
					// Ctrl+C and Ctrl+Insert copy, Ctrl+V and Shift+Insert paste, and Ctrl+X and
					// Shift+Delete cut; returning true marks the key as handled.
					case Keys.Control | Keys.C:
					case Keys.Control | Keys.V:
					case Keys.Control | Keys.X:
					case Keys.Control | Keys.Insert:
					case Keys.Shift | Keys.Insert:
					case Keys.Shift | Keys.Delete:
						return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}
