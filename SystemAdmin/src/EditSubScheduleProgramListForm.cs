/*
 * Dialog that shows one schedule recording program of a recorder as a grid, with one row per
 * registered camera channel. Each row holds the one-based channel number and then seven numeric
 * values read from the program's per-channel arrays. The zero-based channel is kept in each row's
 * Tag, so btnOk_Click writes edited cells back into the same array slots and sets each slot's
 * collection flag. Cell validation rejects non-integer text in every column but the first. Cancel
 * leaves the program untouched, because writing happens only in the OK handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnApp;

namespace SystemAdmin
{
    /// <summary>
    /// スケジュール録画プログラムの一覧（登録カメラごとの録画レート・時間・音声）の編集ダイアログ。
    /// OK で選んだプログラムの値をレコーダのプロパティへ書き戻す。
    /// </summary>
    public class EditSubScheduleProgramListForm : CommonForm
    {
        #region 定義
        /// <summary>
        /// 文言ID（列見出しとボタン）
        /// </summary>
        private enum eWordID : int
        {
            Dummy = 0,
            ColChNo = 30000121,
            ColRateLive = 306101,
            ColRateManualRec = 306102,
            ColRateScheduleRec = 306103,
            ColRateEventPostRec = 306104,
            ColTimeEventPostRec = 306105,
            ColRateSdMemoryRec = 306106,
            ColSoundRec = 306107,
            ButtonOk = 301000043,
            ButtonCancel = 301000044,
        }
        #endregion

        #region メンバー
        private readonly PropRecorder m_PropRec;
        private readonly int m_nProgNo;
        private DataGridView grdProgram;
        private Button btnOk;
        private Button btnCancel;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="propRec">対象レコーダ</param>
        /// <param name="propCam">選択中のカメラ（未使用時は null）</param>
        /// <param name="nProgNo">編集するプログラムの番号（範囲外は先頭のプログラム）</param>
        public EditSubScheduleProgramListForm(PropRecorder propRec, PropCamera propCam, int nProgNo)
        {
            m_PropRec = propRec;
            // An out-of-range number falls back to 0; for example, nProgNo 5 with four programs
            // edits program 0. A null recorder also gives 0, and LoadProgram then disables OK.
            m_nProgNo = ((null == propRec) || (nProgNo < 0) || (nProgNo >= propRec.SchRecProgram.Length)) ? 0 : nProgNo;
            // Must come first, because LoadProgram adds rows to grdProgram and may disable btnOk.
            InitializeComponent();
            LoadProgram();
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 登録カメラごとに1行、プログラムの値を表示する
        /// </summary>
        private void LoadProgram()
        {
            // With no recorder or no programs the grid stays empty and OK is disabled, so
            // btnOk_Click never indexes a missing program.
            if ((null == m_PropRec) || (0 == m_PropRec.SchRecProgram.Length))
            {
                btnOk.Enabled = false;
                return;
            }
            ScheduleRecProgram prog = m_PropRec.SchRecProgram[m_nProgNo];
            for (int ch = 0; ch < m_PropRec.RegistCamera.Length; ch++)
            {
                // Unregistered channels get no row; for example, cameras registered on channels 0
                // and 2 give rows numbered 1 and 3.
                if (!m_PropRec.RegistCamera[ch].m_bRegistCamera)
                {
                    continue;
                }
                // The value order here must match the headers in InitializeComponent and the cell
                // indexes 1–7 read back in btnOk_Click.
                int nRow = grdProgram.Rows.Add(ch + 1, prog.RateLive[ch], prog.RateManualRec[ch], prog.RateScheduleRec[ch],
                                               prog.RateEventPostRec[ch], prog.TimeEventPostRec[ch], prog.RateSdMemoryRec[ch], prog.SoundRec[ch]);
                // Once channels are skipped the row index no longer equals the channel, so the
                // channel is kept here for the write-back.
                grdProgram.Rows[nRow].Tag = ch;
            }
        }

        /// <summary>
        /// 表示した値をプログラムへ書き戻す
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ScheduleRecProgram prog = m_PropRec.SchRecProgram[m_nProgNo];
            foreach (DataGridViewRow row in grdProgram.Rows)
            {
                // Users cannot add rows, so every row came from LoadProgram and carries an int
                // Tag.
                int ch = (int)row.Tag;
                // Convert.ToInt32 accepts both the int placed by LoadProgram and numeric text from
                // an edited cell.
                prog.RateLive[ch] = Convert.ToInt32(row.Cells[1].Value);
                prog.RateManualRec[ch] = Convert.ToInt32(row.Cells[2].Value);
                prog.RateScheduleRec[ch] = Convert.ToInt32(row.Cells[3].Value);
                prog.RateEventPostRec[ch] = Convert.ToInt32(row.Cells[4].Value);
                prog.TimeEventPostRec[ch] = Convert.ToInt32(row.Cells[5].Value);
                prog.RateSdMemoryRec[ch] = Convert.ToInt32(row.Cells[6].Value);
                prog.SoundRec[ch] = Convert.ToInt32(row.Cells[7].Value);
                // Every value written back has its collection flag set to true, even when the cell
                // was not changed.
                prog.m_bRateLiveCollection[ch] = prog.m_bRateManualRecCollection[ch] = prog.m_bRateScheduleRecCollection[ch] = true;
                prog.m_bRateEventPostRecCollection[ch] = prog.m_bTimeEventPostRecCollection[ch] = true;
                prog.m_bRateSdMemoryRecCollection[ch] = prog.m_bSoundRecCollection[ch] = true;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 数値でない入力を受け付けない
        /// </summary>
        private void grdProgram_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int nValue;
            // Column 0 is read-only and skipped. Other columns accept only text that int.TryParse
            // takes, such as "12" or "-3" but not "1.5", and cancelling keeps the cell in edit
            // mode until it is corrected.
            if ((0 < e.ColumnIndex) && !int.TryParse(Convert.ToString(e.FormattedValue), out nValue))
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region 画面構成
        /// <summary>
        /// コントロールを配置する
        /// </summary>
        private void InitializeComponent()
        {
            grdProgram = new DataGridView();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            grdProgram.SetBounds(12, 12, 616, 300);
            grdProgram.AllowUserToAddRows = false;
            grdProgram.AllowUserToDeleteRows = false;
            grdProgram.RowHeadersVisible = false;
            eWordID[] cols = { eWordID.ColChNo, eWordID.ColRateLive, eWordID.ColRateManualRec, eWordID.ColRateScheduleRec,
                               eWordID.ColRateEventPostRec, eWordID.ColTimeEventPostRec, eWordID.ColRateSdMemoryRec, eWordID.ColSoundRec };
            foreach (eWordID col in cols)
            {
                int nCol = grdProgram.Columns.Add(col.ToString(), WordCtrl.GetWord((int)col));
                grdProgram.Columns[nCol].Width = (eWordID.ColChNo == col) ? 50 : 80;
            }
            grdProgram.Columns[0].ReadOnly = true;
            grdProgram.CellValidating += new DataGridViewCellValidatingEventHandler(grdProgram_CellValidating);
            btnOk.Text = WordCtrl.GetWord((int)eWordID.ButtonOk);
            btnOk.SetBounds(448, 322, 86, 26);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = WordCtrl.GetWord((int)eWordID.ButtonCancel);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(542, 322, 86, 26);
            Controls.AddRange(new Control[] { grdProgram, btnOk, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(640, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
        #endregion
    }
}
