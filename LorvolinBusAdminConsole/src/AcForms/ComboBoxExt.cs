/*
 * Keeps a list of internal values in step with Items, so Add and Clear must be used to keep both
 * in the same order. Selecting by value maps through the list index. Items added directly to Items
 * have no internal value, and GetInternalVal answers -1 for them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     項目ごとに内部値を持つコンボボックス。
	/// </summary>
	public class ComboBoxExt : ComboBox
	{
		#region インスタンス変数
		/// <summary>項目の内部値（Items と同じ並び）</summary>
		private List<int> m_internalVals = new List<int>();
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     内部値と表示文字列の項目を追加します。
		/// </summary>
		public void Add(int nInternalVal, string strText)
		{
			m_internalVals.Add(nInternalVal);
			Items.Add(strText);
		}

		/// <summary>
		///     全項目を削除します。
		/// </summary>
		public void Clear()
		{
			m_internalVals.Clear();
			Items.Clear();
		}

		/// <summary>
		///     内部値の項目を選択します。
		/// </summary>
		/// <returns>その内部値の項目が無い時は false（選択は外れます）</returns>
		public bool SetInternalVal(int nInternalVal)
		{
			// With duplicate values the first matching item is selected; an unknown value gives
			// -1, which clears the selection.
			int nIdx = m_internalVals.IndexOf(nInternalVal);
			SelectedIndex = nIdx;
			return nIdx >= 0;
		}

		/// <summary>
		///     選択中の項目の内部値を返します。未選択の時は -1。
		/// </summary>
		public int GetInternalVal()
		{
			int nIdx = SelectedIndex;
			// Also returns -1 for an index past the internal values, as with items added directly
			// to Items.
			return (nIdx >= 0 && nIdx < m_internalVals.Count) ? m_internalVals[nIdx] : -1;
		}

		/// <summary>
		///     項目の内部値が同じ並びか返します。
		/// </summary>
		public bool EqualInternalValues(IList<int> vals)
		{
			// Order matters: {1,2} and {2,1} differ.
			if (vals == null || vals.Count != m_internalVals.Count)
				return false;
			for (int i = 0; i < vals.Count; i++)
			{
				if (vals[i] != m_internalVals[i])
					return false;
			}
			return true;
		}

		/// <summary>
		///     項目（Items へ直接加えたものも）・内部値・選択を別のコンボボックスへ写します。
		/// </summary>
		public void CopyProperties(ComboBoxExt dest)
		{
			dest.Clear();
			dest.m_internalVals.AddRange(m_internalVals);
			foreach (object item in Items)
				dest.Items.Add(item);
			// Set after the items are copied so that the index exists in dest.
			dest.SelectedIndex = SelectedIndex;
		}

		/// <summary>
		///     見た目・項目・選択が同じ新しいコンボボックスを返します（Visible は写しません：ひな形は隠れた行に置かれます）。
		/// </summary>
		public ComboBoxExt Clone()
		{
			ComboBoxExt cmb = new ComboBoxExt();
			cmb.DropDownStyle = DropDownStyle;
			cmb.FormattingEnabled = FormattingEnabled;
			cmb.Font = Font;
			cmb.Location = Location;
			cmb.Size = Size;
			cmb.Enabled = Enabled;
			cmb.TabIndex = TabIndex;
			cmb.Name = Name;
			CopyProperties(cmb);
			return cmb;
		}
		#endregion
	}
}
