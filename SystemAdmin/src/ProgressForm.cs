/*
 * Shows progress and a per-device result list while device work runs on other threads. Every
 * public update goes through RunOnUiThread, which posts the change to the UI thread without
 * waiting. The progress range and position are also kept in fields, so GetCurProressPercent and
 * SetProgressBarPos can read them from any thread. The Cancel button only sets a flag that the
 * working code reads through IsCanceled, and the form has no control box, so closing it is up to
 * the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// 処理の進み具合と、機器ごとの結果を表示するフォーム
    /// </summary>
    public class ProgressForm : CommonForm
    {
        #region 定義
        /// <summary>
        /// 機器ごとの処理結果
        /// </summary>
        public enum DeviceStates
        {
            /// <summary>
            /// 成功
            /// </summary>
            SUCCESS = 0,

            /// <summary>
            /// 失敗
            /// </summary>
            Error = 1,
        }
        #endregion

        #region メンバー
        private Label lblMsg;
        private ProgressBar prgBar;
        private ListView lstVwDevice;
        private Button btnCancel;
        /// <summary>
        /// Set only by the Cancel click and never reset, so a form reports cancel for the rest of
        /// its life once clicked.
        /// </summary>
        private bool m_bCanceled = false;
        // 進捗バーの範囲と位置（どのスレッドからも待たずに読めるように持つ）
        private int m_nMin = 0;
        private int m_nMax = 100;
        private int m_nPos = 0;
        #endregion

        #region プロパティ
        /// <summary>
        /// キャンセルボタンが押されたか
        /// </summary>
        public bool IsCanceled
        {
            get { return m_bCanceled; }
        }

        /// <summary>
        /// キャンセルボタンの表示
        /// </summary>
        public bool CancelVisible
        {
            set { RunOnUiThread(delegate { btnCancel.Visible = value; }); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProgressForm()
        {
            lblMsg = new Label();
            prgBar = new ProgressBar();
            lstVwDevice = new ListView();
            btnCancel = new Button();
            SuspendLayout();
            lblMsg.Location = new Point(12, 12);
            lblMsg.Size = new Size(436, 36);
            prgBar.Location = new Point(12, 52);
            prgBar.Size = new Size(436, 20);
            lstVwDevice.Location = new Point(12, 80);
            lstVwDevice.Size = new Size(436, 150);
            lstVwDevice.View = View.Details;
            lstVwDevice.FullRowSelect = true;
            lstVwDevice.Columns.Add(string.Empty, 180);
            lstVwDevice.Columns.Add(string.Empty, 250);
            lstVwDevice.HeaderStyle = ColumnHeaderStyle.None;
            btnCancel.Location = new Point(358, 238);
            btnCancel.Size = new Size(90, 26);
            btnCancel.Text = "Cancel";
            // Disabling the button after the first click keeps further clicks from doing anything.
            btnCancel.Click += delegate { m_bCanceled = true; btnCancel.Enabled = false; };
            ClientSize = new Size(460, 274);
            Controls.AddRange(new Control[] { lblMsg, prgBar, lstVwDevice, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// タイトルを設定する
        /// </summary>
        /// <param name="strTitle">タイトル</param>
        public void SetTitle(string strTitle)
        {
            RunOnUiThread(delegate { Text = strTitle; });
        }

        /// <summary>
        /// メッセージを設定する
        /// </summary>
        /// <param name="strMsg">メッセージ</param>
        public void SetMsgText(string strMsg)
        {
            RunOnUiThread(delegate { lblMsg.Text = strMsg; });
        }

        /// <summary>
        /// プログレスバーの範囲を設定する
        /// </summary>
        /// <param name="nMin">最小値</param>
        /// <param name="nMax">最大値</param>
        public void SetProgressBarRange(int nMin, int nMax)
        {
            // Resets the stored position to the new minimum so the clamp in SetProgressBarPos and
            // GetCurProressPercent follow the new range at once, before the posted update runs.
            m_nMin = m_nPos = nMin;
            m_nMax = nMax;
            RunOnUiThread(delegate { prgBar.Minimum = nMin; prgBar.Maximum = nMax; prgBar.Value = nMin; });
        }

        /// <summary>
        /// プログレスバーの位置を設定する（範囲外は端に丸める）
        /// </summary>
        /// <param name="nPos">位置</param>
        public void SetProgressBarPos(int nPos)
        {
            // Clamped to the stored range: with 0 to 100, 150 becomes 100 and -5 becomes 0.
            m_nPos = Math.Max(m_nMin, Math.Min(m_nMax, nPos));
            // Copies the value so the posted delegate sets this call's position, not a later one.
            // The delegate clamps again against the bar's own range because ProgressBar.Value
            // throws outside Minimum to Maximum.
            int nValue = m_nPos;
            RunOnUiThread(delegate { prgBar.Value = Math.Max(prgBar.Minimum, Math.Min(prgBar.Maximum, nValue)); });
        }

        /// <summary>
        /// プログレスバーの現在位置を取得する
        /// </summary>
        /// <returns>位置</returns>
        public int GetCurProressPercent()
        {
            // Returns the stored position in the range last set, which is a percentage only when
            // that range is 0 to 100.
            return m_nPos;
        }

        /// <summary>
        /// 機器の処理結果を一覧に追加する
        /// </summary>
        /// <param name="strDevice">機器（機種名とアドレス）</param>
        /// <param name="state">処理結果</param>
        /// <param name="strDesc">結果の説明</param>
        public void AddDeviceState(string strDevice, DeviceStates state, string strDesc)
        {
            RunOnUiThread(delegate
            {
                ListViewItem item = lstVwDevice.Items.Add(strDevice);
                item.SubItems.Add(strDesc);
                // Failures are shown in red, and each new row is scrolled into view.
                item.ForeColor = (DeviceStates.Error == state) ? Color.Red : SystemColors.WindowText;
                item.EnsureVisible();
            });
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// フォームを作ったスレッドで処理する。他のスレッドからは待たずに渡す
        /// （UI スレッドが機器の処理の終わりを待っている間にも呼ばれるため）
        /// </summary>
        private void RunOnUiThread(MethodInvoker method)
        {
            // Before the window handle exists, the delegate runs at once on the calling thread.
            // After that, calls from other threads are queued with BeginInvoke and run later in
            // the order posted, so the caller returns before the control changes.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(method);
            }
            else
            {
                method();
            }
        }
        #endregion
    }
}
