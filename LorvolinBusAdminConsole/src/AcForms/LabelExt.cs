/*
 * Label that can copy itself with the same look, position, name and text.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     複製できるラベル。
	/// </summary>
	public class LabelExt : Label
	{
		#region パブリック メソッド
		/// <summary>
		///     見た目と文字列が同じ新しいラベルを返します。
		/// </summary>
		public LabelExt Clone()
		{
			// Only the properties set below are copied; every other property keeps the new label's
			// default.
			LabelExt lbl = new LabelExt();
			lbl.AutoSize = AutoSize;
			lbl.BackColor = BackColor;
			lbl.ForeColor = ForeColor;
			lbl.BorderStyle = BorderStyle;
			lbl.Font = Font;
			lbl.Padding = Padding;
			lbl.TextAlign = TextAlign;
			lbl.Location = Location;
			lbl.Size = Size;
			lbl.Name = Name;
			lbl.Text = Text;
			return lbl;
		}
		#endregion
	}
}
