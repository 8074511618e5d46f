/*
 * Base form that connects a watch timer's ticks and the closing event to virtual methods that
 * derived forms replace, and disables the timer once the form has closed.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	///     管理コンソールの各画面の基底フォーム。
	/// </summary>
	public class CommonForm : Form
	{
		#region インスタンス変数
		/// <summary>状態監視タイマ（派生フォームが Interval と Enabled を設定します）</summary>
		protected Timer m_WatchTimer = new Timer();
		#endregion

		#region コンストラクタ
		/// <summary>
		///     監視タイマと閉じる時のイベントを派生フォームの処理へつなぎます。
		/// </summary>
		public CommonForm()
		{
			m_WatchTimer.Tick += OnWatchTimerTick;
			FormClosing += OnFormClosing;
			// Disabling the timer here stops further ticks from reaching OnWatchTimerTick after
			// close.
			FormClosed += delegate { m_WatchTimer.Enabled = false; };
		}
		#endregion

		#region プロパティ
		/// <summary>状態監視タイマ</summary>
		public Timer WatchTimer
		{
			get { return m_WatchTimer; }
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		///     このフォームを親フォームの中央に置く時の位置を返します。
		/// </summary>
		public System.Drawing.Point LocationCenterParent(Form parent)
		{
			if (null == parent)
				return Location;
			// A parent at (100, 50) sized 800×600 with this form at 400×300 gives (300, 200); the
			// value is only returned, not applied.
			return new System.Drawing.Point(parent.Left + (parent.Width - Width) / 2, parent.Top + (parent.Height - Height) / 2);
		}
		#endregion

		#region イベント
		/// <summary>
		///     監視タイマの周期処理。派生フォームが書き換えます。
		/// </summary>
		public virtual void OnWatchTimerTick(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     フォームを閉じる時の処理。派生フォームが書き換えます。
		/// </summary>
		protected virtual void OnFormClosing(object sender, FormClosingEventArgs e)
		{
		}
		#endregion
	}
}
