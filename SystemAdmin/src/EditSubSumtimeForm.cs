/*
 * Shows a fixed-size modal dialog for entering one summer-time period as a start and an end, each
 * a date, an hour and a minute, and converts the entries to and from SummertimeRange. One
 * constructor starts both ends at today 00:00, and the other loads an existing range. After OK,
 * the caller reads the entries back through GetSummerTime. AddRow builds both rows the same way,
 * so each hour and minute list holds its values in index order and the selected index is the value
 * itself.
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
    /// サマータイム期間（開始・終了の日時）の新規／修正ダイアログ
    /// </summary>
    public class EditSubSumtimeForm : CommonForm
    {
        #region 定義
        /// <summary>
        /// 文言ID
        /// </summary>
        private enum eWordID : int
        {
            Dummy = 0,
            LabelIn = 305022,
            LabelOut = 110000001,
            ButtonOk = 301000043,
            ButtonCancel = 301000044,
        }
        #endregion

        #region コントロール
        /// <summary>開始日</summary>
        public DateTimePicker dateTimeIn;
        /// <summary>開始時</summary>
        public ComboBox cmbHourIn;
        /// <summary>開始分</summary>
        public ComboBox cmbMiniIn;
        /// <summary>終了日</summary>
        public DateTimePicker dateTimeOut;
        /// <summary>終了時</summary>
        public ComboBox cmbHourOut;
        /// <summary>終了分</summary>
        public ComboBox cmbMiniOut;
        /// <summary>
        /// Each button gets a DialogResult in InitializeComponent, so a click closes the modal
        /// dialog without a Click handler, and Enter and Esc reach them through AcceptButton and
        /// CancelButton.
        /// </summary>
        private Button btnOk;
        private Button btnCancel;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新規作成（現在の日付、0:00）
        /// </summary>
        public EditSubSumtimeForm()
        {
            InitializeComponent();
            // Only the date part of each picker is used: the custom format hides the time, and
            // GetSummerTime reads only Year, Month and Day.
            dateTimeIn.Value = DateTime.Today;
            dateTimeOut.Value = DateTime.Today;
            cmbHourIn.SelectedIndex = cmbMiniIn.SelectedIndex = 0;
            cmbHourOut.SelectedIndex = cmbMiniOut.SelectedIndex = 0;
        }

        /// <summary>
        /// 修正（指定した期間を表示する）
        /// </summary>
        /// <param name="sumTime">サマータイム期間</param>
        public EditSubSumtimeForm(SummertimeRange sumTime)
        {
            InitializeComponent();
            // A stored day that does not exist in its month makes the DateTime constructor throw,
            // and an hour above 23 or a minute above 59 makes the SelectedIndex setters below
            // throw.
            dateTimeIn.Value = new DateTime(sumTime.YearFrom, sumTime.MonthFrom, sumTime.DayFrom);
            dateTimeOut.Value = new DateTime(sumTime.YearTo, sumTime.MonthTo, sumTime.DayTo);
            cmbHourIn.SelectedIndex = sumTime.HourFrom;
            cmbMiniIn.SelectedIndex = sumTime.MinFrom;
            cmbHourOut.SelectedIndex = sumTime.HourTo;
            cmbMiniOut.SelectedIndex = sumTime.MinTo;
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 入力されたサマータイム期間を取得する
        /// </summary>
        /// <returns>サマータイム期間</returns>
        public SummertimeRange GetSummerTime()
        {
            SummertimeRange sumTime = new SummertimeRange();
            sumTime.YearFrom = dateTimeIn.Value.Year;
            sumTime.MonthFrom = dateTimeIn.Value.Month;
            sumTime.DayFrom = dateTimeIn.Value.Day;
            // The index equals the value, so index 7 is the item "07" and HourFrom becomes 7.
            sumTime.HourFrom = cmbHourIn.SelectedIndex;
            sumTime.MinFrom = cmbMiniIn.SelectedIndex;
            sumTime.YearTo = dateTimeOut.Value.Year;
            sumTime.MonthTo = dateTimeOut.Value.Month;
            sumTime.DayTo = dateTimeOut.Value.Day;
            sumTime.HourTo = cmbHourOut.SelectedIndex;
            sumTime.MinTo = cmbMiniOut.SelectedIndex;
            // The flag is set to true on every range this dialog returns.
            sumTime.m_bSummertime = true;
            return sumTime;
        }
        #endregion

        #region 画面構成
        /// <summary>
        /// コントロールを配置する
        /// </summary>
        private void InitializeComponent()
        {
            dateTimeIn = new DateTimePicker();
            cmbHourIn = new ComboBox();
            cmbMiniIn = new ComboBox();
            dateTimeOut = new DateTimePicker();
            cmbHourOut = new ComboBox();
            cmbMiniOut = new ComboBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            AddRow(WordCtrl.GetWord((int)eWordID.LabelIn), 12, dateTimeIn, cmbHourIn, cmbMiniIn);
            AddRow(WordCtrl.GetWord((int)eWordID.LabelOut), 44, dateTimeOut, cmbHourOut, cmbMiniOut);
            btnOk.Text = WordCtrl.GetWord((int)eWordID.ButtonOk);
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(176, 80, 80, 26);
            btnCancel.Text = WordCtrl.GetWord((int)eWordID.ButtonCancel);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(264, 80, 80, 26);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(356, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// 日付・時・分の1行を配置する
        /// </summary>
        private void AddRow(string strLabel, int nTop, DateTimePicker date, ComboBox cmbHour, ComboBox cmbMin)
        {
            Label lbl = new Label();
            lbl.Text = strLabel;
            // The label sits 4 pixels below the row top so its text lines up with the taller
            // picker and combo boxes.
            lbl.SetBounds(12, nTop + 4, 70, 20);
            date.Format = DateTimePickerFormat.Custom;
            date.CustomFormat = "yyyy/MM/dd";
            date.SetBounds(86, nTop, 120, 22);
            // DropDownList lets the user pick only listed items and not type a value.
            cmbHour.DropDownStyle = cmbMin.DropDownStyle = ComboBoxStyle.DropDownList;
            // One loop fills both lists: the hour box gets 00 to 23 from the first 24 passes, and
            // the minute box gets 00 to 59, each with two digits.
            for (int i = 0; i < 60; i++)
            {
                if (i < 24)
                {
                    cmbHour.Items.Add(i.ToString("00"));
                }
                cmbMin.Items.Add(i.ToString("00"));
            }
            cmbHour.SetBounds(214, nTop, 56, 22);
            cmbMin.SetBounds(278, nTop, 56, 22);
            Controls.AddRange(new Control[] { lbl, date, cmbHour, cmbMin });
        }
        #endregion
    }
}
