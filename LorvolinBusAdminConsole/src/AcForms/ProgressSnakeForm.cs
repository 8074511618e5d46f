/*
 * Borderless, topmost busy indicator: a 100 ms timer moves a head index around 12 cells and
 * repaints, and the paint code lights the head and the three cells behind it. The static
 * ProgressDisp is true from load until close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     処理中を示すフォーム。並んだ升目の上を帯が流れます。
	/// </summary>
	public class ProgressSnakeForm : Form
	{
		#region 定数
		/// <summary>升目の数</summary>
		private const int CELL_COUNT = 12;
		/// <summary>帯の長さ（升目数）</summary>
		private const int SNAKE_LENGTH = 4;
		/// <summary>升目の大きさ</summary>
		private const int CELL_SIZE = 14;
		#endregion

		#region インスタンス変数
		private readonly Timer m_timer = new Timer();
		private int m_nHead;
		#endregion

		#region プロパティ
		/// <summary>処理中フォームを表示しているか</summary>
		public static bool ProgressDisp { get; set; }
		#endregion

		#region コンストラクタ
		/// <summary>
		///     処理中フォームを生成します。
		/// </summary>
		public ProgressSnakeForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			TopMost = true;
			BackColor = Color.FromArgb(24, 26, 31);
			// Twelve 14 px cells with 4 px gaps plus 16 px of margin give a client area of 232×38.
			ClientSize = new Size(CELL_COUNT * (CELL_SIZE + 4) + 16, CELL_SIZE + 24);
			DoubleBuffered = true;
			m_timer.Interval = 100;
			// The head wraps from 11 back to 0, so one full loop takes 1.2 seconds.
			m_timer.Tick += delegate { m_nHead = (m_nHead + 1) % CELL_COUNT; Invalidate(); };
		}
		#endregion

		#region オーバーライド
		/// <summary>表示と同時に帯を動かします。</summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ProgressDisp = true;
			m_timer.Start();
		}

		/// <summary>閉じた時に帯を止めます。</summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_timer.Stop();
			ProgressDisp = false;
			base.OnFormClosed(e);
		}

		/// <summary>升目と帯を描きます。</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < CELL_COUNT; i++)
			{
				// With head 1, cells 10, 11, 0 and 1 are lit; adding CELL_COUNT keeps the
				// difference non-negative before the modulo.
				bool bSnake = ((m_nHead - i + CELL_COUNT) % CELL_COUNT) < SNAKE_LENGTH;
				Brush brush = bSnake ? Brushes.DeepSkyBlue : Brushes.DimGray;
				// Cell i starts at x = 8 + 18·i.
				e.Graphics.FillRectangle(brush, 8 + i * (CELL_SIZE + 4), 12, CELL_SIZE, CELL_SIZE);
			}
		}

		/// <summary>タイマーを破棄します。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_timer.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	}
}
