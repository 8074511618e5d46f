/*
 * Dialog that adds or edits one recording time range across nine schedule rows of a recorder
 * object: seven weekday rows, a daily row and an external-recording row, each with six time slots.
 * The caller passes in the recorder and camera objects and sets m_AddEditFlg. For an edit, it also
 * sets the original range in the m_iFromHour to m_iProgNo fields. On save, CheckInputData
 * validates the checkboxes and times, and then AddTimeTable or EditTimeTable scans the slots of
 * the rows for overlaps and free places. Both writers finish all their checks before touching
 * m_PropRec, so a rejected save leaves the schedule unchanged and the dialog open. Hours are
 * stored as combo indices, and hour index 24 stands for the end of the day.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// 予約設定グループ編集 サブタイムテーブル編集情報UIクラスです。
    /// </summary>
    /// <remarks>
    /// 予約設定グループ編集 サブタイムテーブル編集情報の操作機能を実装しています。
    /// </remarks>
    public class EditSubScheduleTimeTableForm : CommonForm
    {
        #region "列挙体"

        /// <summary>
        /// コンボボックス保持値
        /// </summary>
        private enum eTimeTableGetStringType
        {
            /// <summary> TimeTableComString </summary>
            TimeTableComString,
            /// <summary> TimeTableRecString </summary>
            TimeTableRecString
        }

        #endregion

        #region "継承コンストラクタ"
        /// <summary>
        /// 継承コンストラクタ
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        public EditSubScheduleTimeTableForm()
        {
            InitializeComponent();

            // The array order fixes the row mapping used everywhere below: indices 0 to 6 are
            // Monday to Sunday, 7 is daily and 8 is external, and each index i is paired with
            // m_PropRec.SchRecDay[i].
            this.m_SchCheckBoxes = new CheckBox[]
                                        {chkMon, chkTue, chkWed, chkThu, chkFri, chkSat, chkSun, chkDaily, chkExt};
        }
        #endregion

        #region "その他コンストラクタ"
        /// <summary>
        /// Only the recorder and camera are kept; the owner and program arguments are not stored.
        /// The chained parameterless constructor builds the controls and the checkbox array first.
        /// </summary>
        public EditSubScheduleTimeTableForm(WizardScheduleUserCtrl ower, ScheduleRecProgram RecProgram, PropRecorder propRec, PropCamera propCam)
            : this()
        {
            m_PropRec = propRec;
            m_PropCam = propCam;
        }

        /// <summary>
        /// その他コンストラクタ
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        public EditSubScheduleTimeTableForm(PropRecorder propRec, PropCamera propCam)
           : this()
        {
            m_PropRec = propRec;
            m_PropCam = propCam;
        }

        #endregion

        #region "Dispose処理"
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null there and this
            // guard skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Windows フォーム デザイナで生成されたコード"

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTimePeriod = new System.Windows.Forms.Label();
            this.lblProgram = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.cmbHourIn = new System.Windows.Forms.ComboBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.cmbMiniIn = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbHourOut = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbMiniOut = new System.Windows.Forms.ComboBox();
            this.chk24h = new System.Windows.Forms.CheckBox();
            this.chkDaily = new System.Windows.Forms.CheckBox();
            this.chkExt = new System.Windows.Forms.CheckBox();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.chkSat = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkThu = new System.Windows.Forms.CheckBox();
            this.chkWed = new System.Windows.Forms.CheckBox();
            this.chkTue = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnToProgramList = new System.Windows.Forms.Button();
            this.cmbProgramName = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTimePeriod
            // 
            this.lblTimePeriod.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblTimePeriod.ForeColor = System.Drawing.Color.White;
            this.lblTimePeriod.Location = new System.Drawing.Point(12, 12);
            this.lblTimePeriod.Name = "lblTimePeriod";
            this.lblTimePeriod.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTimePeriod.Size = new System.Drawing.Size(120, 85);
            this.lblTimePeriod.TabIndex = 1;
            this.lblTimePeriod.Text = "Period";
            this.lblTimePeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProgram
            // 
            this.lblProgram.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblProgram.ForeColor = System.Drawing.Color.White;
            this.lblProgram.Location = new System.Drawing.Point(12, 100);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblProgram.Size = new System.Drawing.Size(120, 34);
            this.lblProgram.TabIndex = 2;
            this.lblProgram.Text = "Program";
            this.lblProgram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            this.panel1.Controls.Add(this.pnlTime);
            this.panel1.Controls.Add(this.chk24h);
            this.panel1.Controls.Add(this.chkDaily);
            this.panel1.Controls.Add(this.chkExt);
            this.panel1.Controls.Add(this.chkSun);
            this.panel1.Controls.Add(this.chkSat);
            this.panel1.Controls.Add(this.chkFri);
            this.panel1.Controls.Add(this.chkThu);
            this.panel1.Controls.Add(this.chkWed);
            this.panel1.Controls.Add(this.chkTue);
            this.panel1.Controls.Add(this.chkMon);
            this.panel1.Location = new System.Drawing.Point(133, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(536, 86);
            this.panel1.TabIndex = 1;
            // 
            // pnlTime
            // 
            this.pnlTime.Controls.Add(this.cmbHourIn);
            this.pnlTime.Controls.Add(this.lblTo);
            this.pnlTime.Controls.Add(this.cmbMiniIn);
            this.pnlTime.Controls.Add(this.label5);
            this.pnlTime.Controls.Add(this.cmbHourOut);
            this.pnlTime.Controls.Add(this.label4);
            this.pnlTime.Controls.Add(this.cmbMiniOut);
            this.pnlTime.Location = new System.Drawing.Point(131, 54);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(318, 27);
            this.pnlTime.TabIndex = 12;
            // 
            // cmbHourIn
            // 
            this.cmbHourIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHourIn.FormattingEnabled = true;
            this.cmbHourIn.Location = new System.Drawing.Point(15, 2);
            this.cmbHourIn.MaxDropDownItems = 12;
            this.cmbHourIn.Name = "cmbHourIn";
            this.cmbHourIn.Size = new System.Drawing.Size(50, 22);
            this.cmbHourIn.TabIndex = 13;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(143, 6);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(19, 14);
            this.lblTo.TabIndex = 15;
            this.lblTo.Text = "～";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMiniIn
            // 
            this.cmbMiniIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMiniIn.FormattingEnabled = true;
            this.cmbMiniIn.Location = new System.Drawing.Point(86, 2);
            this.cmbMiniIn.MaxDropDownItems = 30;
            this.cmbMiniIn.Name = "cmbMiniIn";
            this.cmbMiniIn.Size = new System.Drawing.Size(50, 22);
            this.cmbMiniIn.TabIndex = 14;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(224, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = ":";
            // 
            // cmbHourOut
            // 
            this.cmbHourOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHourOut.FormattingEnabled = true;
            this.cmbHourOut.Location = new System.Drawing.Point(167, 2);
            this.cmbHourOut.MaxDropDownItems = 12;
            this.cmbHourOut.Name = "cmbHourOut";
            this.cmbHourOut.Size = new System.Drawing.Size(50, 22);
            this.cmbHourOut.TabIndex = 15;
            this.cmbHourOut.SelectedIndexChanged += new System.EventHandler(this.cmbHourOut_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(72, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = ":";
            // 
            // cmbMiniOut
            // 
            this.cmbMiniOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMiniOut.FormattingEnabled = true;
            this.cmbMiniOut.Location = new System.Drawing.Point(238, 2);
            this.cmbMiniOut.MaxDropDownItems = 30;
            this.cmbMiniOut.Name = "cmbMiniOut";
            this.cmbMiniOut.Size = new System.Drawing.Size(50, 22);
            this.cmbMiniOut.TabIndex = 16;
            // 
            // chk24h
            // 
            this.chk24h.AutoSize = true;
            this.chk24h.Location = new System.Drawing.Point(20, 59);
            this.chk24h.Name = "chk24h";
            this.chk24h.Size = new System.Drawing.Size(62, 18);
            this.chk24h.TabIndex = 11;
            this.chk24h.Text = "24時間";
            this.chk24h.UseVisualStyleBackColor = true;
            this.chk24h.CheckedChanged += new System.EventHandler(this.chk24h_CheckedChanged);
            // 
            // chkDaily
            // 
            this.chkDaily.AutoSize = true;
            this.chkDaily.Location = new System.Drawing.Point(20, 34);
            this.chkDaily.Name = "chkDaily";
            this.chkDaily.Size = new System.Drawing.Size(50, 18);
            this.chkDaily.TabIndex = 10;
            this.chkDaily.Text = "毎日";
            this.chkDaily.UseVisualStyleBackColor = true;
            // 
            // chkExt
            // 
            this.chkExt.AutoSize = true;
            this.chkExt.Location = new System.Drawing.Point(92, 34);
            this.chkExt.Name = "chkExt";
            this.chkExt.Size = new System.Drawing.Size(74, 18);
            this.chkExt.TabIndex = 10;
            this.chkExt.Text = "外部録画";
            this.chkExt.UseVisualStyleBackColor = true;
            // 
            // chkSun
            // 
            this.chkSun.AutoSize = true;
            this.chkSun.Location = new System.Drawing.Point(452, 11);
            this.chkSun.Name = "chkSun";
            this.chkSun.Size = new System.Drawing.Size(38, 18);
            this.chkSun.TabIndex = 9;
            this.chkSun.Text = "日";
            this.chkSun.UseVisualStyleBackColor = true;
            // 
            // chkSat
            // 
            this.chkSat.AutoSize = true;
            this.chkSat.Location = new System.Drawing.Point(380, 11);
            this.chkSat.Name = "chkSat";
            this.chkSat.Size = new System.Drawing.Size(38, 18);
            this.chkSat.TabIndex = 8;
            this.chkSat.Text = "土";
            this.chkSat.UseVisualStyleBackColor = true;
            // 
            // chkFri
            // 
            this.chkFri.AutoSize = true;
            this.chkFri.Location = new System.Drawing.Point(308, 11);
            this.chkFri.Name = "chkFri";
            this.chkFri.Size = new System.Drawing.Size(38, 18);
            this.chkFri.TabIndex = 7;
            this.chkFri.Text = "金";
            this.chkFri.UseVisualStyleBackColor = true;
            // 
            // chkThu
            // 
            this.chkThu.AutoSize = true;
            this.chkThu.Location = new System.Drawing.Point(236, 11);
            this.chkThu.Name = "chkThu";
            this.chkThu.Size = new System.Drawing.Size(38, 18);
            this.chkThu.TabIndex = 6;
            this.chkThu.Text = "木";
            this.chkThu.UseVisualStyleBackColor = true;
            // 
            // chkWed
            // 
            this.chkWed.AutoSize = true;
            this.chkWed.Location = new System.Drawing.Point(164, 11);
            this.chkWed.Name = "chkWed";
            this.chkWed.Size = new System.Drawing.Size(38, 18);
            this.chkWed.TabIndex = 5;
            this.chkWed.Text = "水";
            this.chkWed.UseVisualStyleBackColor = true;
            // 
            // chkTue
            // 
            this.chkTue.AutoSize = true;
            this.chkTue.Location = new System.Drawing.Point(92, 11);
            this.chkTue.Name = "chkTue";
            this.chkTue.Size = new System.Drawing.Size(38, 18);
            this.chkTue.TabIndex = 4;
            this.chkTue.Text = "火";
            this.chkTue.UseVisualStyleBackColor = true;
            // 
            // chkMon
            // 
            this.chkMon.AutoSize = true;
            this.chkMon.Location = new System.Drawing.Point(20, 11);
            this.chkMon.Name = "chkMon";
            this.chkMon.Size = new System.Drawing.Size(38, 18);
            this.chkMon.TabIndex = 3;
            this.chkMon.Text = "月";
            this.chkMon.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            this.panel2.Controls.Add(this.btnToProgramList);
            this.panel2.Controls.Add(this.cmbProgramName);
            this.panel2.Location = new System.Drawing.Point(133, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(536, 34);
            this.panel2.TabIndex = 2;
            // 
            // btnToProgramList
            // 
            this.btnToProgramList.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnToProgramList.Location = new System.Drawing.Point(216, 6);
            this.btnToProgramList.Name = "btnToProgramList";
            this.btnToProgramList.Size = new System.Drawing.Size(75, 23);
            this.btnToProgramList.TabIndex = 18;
            this.btnToProgramList.Text = "button1";
            this.btnToProgramList.UseVisualStyleBackColor = true;
            this.btnToProgramList.Click += new System.EventHandler(this.btnToProgramList_Click);
            // 
            // cmbProgramName
            // 
            this.cmbProgramName.DropDownHeight = 230;
            this.cmbProgramName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgramName.FormattingEnabled = true;
            this.cmbProgramName.IntegralHeight = false;
            this.cmbProgramName.Location = new System.Drawing.Point(20, 7);
            this.cmbProgramName.MaxDropDownItems = 4;
            this.cmbProgramName.Name = "cmbProgramName";
            this.cmbProgramName.Size = new System.Drawing.Size(176, 22);
            this.cmbProgramName.TabIndex = 17;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(505, 150);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Edit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDel.Location = new System.Drawing.Point(594, 150);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.TabIndex = 20;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // EditSubScheduleTimeTableForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.ClientSize = new System.Drawing.Size(682, 188);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblTimePeriod);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSubScheduleTimeTableForm";
            this.ShowInTaskbar = false;
            this.Text = "EditSubTimeTableForm";
            this.Load += new System.EventHandler(this.EditSubScheduleTimeTableForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTimePeriod;
        private System.Windows.Forms.Label lblProgram;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnToProgramList;
        private System.Windows.Forms.Panel pnlTime;
        /// <summary>
        /// The day checkboxes, time combos and program combo are public, so code outside the form
        /// can preset or read them around ShowDialog.
        /// </summary>
        public System.Windows.Forms.CheckBox chkMon;
        public System.Windows.Forms.CheckBox chkSun;
        public System.Windows.Forms.CheckBox chkSat;
        public System.Windows.Forms.CheckBox chkFri;
        public System.Windows.Forms.CheckBox chkThu;
        public System.Windows.Forms.CheckBox chkWed;
        public System.Windows.Forms.CheckBox chkTue;
        public System.Windows.Forms.ComboBox cmbMiniOut;
        public System.Windows.Forms.ComboBox cmbHourOut;
        public System.Windows.Forms.ComboBox cmbMiniIn;
        public System.Windows.Forms.ComboBox cmbHourIn;
        public System.Windows.Forms.CheckBox chk24h;
        public System.Windows.Forms.CheckBox chkExt;
        public Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbProgramName;
        public System.Windows.Forms.CheckBox chkDaily;

        #endregion

        #region "サブルーチン"

        #region "フォームロード時の処理 - EditSubScheduleTimeTableForm_Load"

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private void EditSubScheduleTimeTableForm_Load(object sender, System.EventArgs e)
        {
            // Every caption set in the designer is replaced here by the word fetched for its ID,
            // so the designer texts only show until Load runs.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;

            // タイトルバー
            this.Text = CmnApp.WordCtrl.GetWord((int)eWordID.WindowTitle);

            lblTimePeriod.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.LblTimePeriod);
            lblProgram.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.LblProgram);
            chkMon.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkMon);
            chkTue.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkTue);
            chkWed.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkWed);
            chkThu.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkThu);
            chkFri.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkFri);
            chkSat.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkSat);
            chkSun.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkSun);
            chkDaily.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkDaily);
            chkExt.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkExt);
            chk24h.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.Chk24h);
            btnToProgramList.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.ChkToProgramList);
            btnSave.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.BtnSave);
            // The Del button gets the word for the cancel ID; its DialogResult is Cancel in the
            // designer, so it closes the dialog without saving.
            btnDel.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.BtnCancel); ;
            lblTo.Text = CmnApp.WordCtrl.GetWord((int)eLabelTimeTable.LblTo); ;
        }
        #endregion

        #region "編集ボタンクリック時の処理 - btnSave_Click"
        /// <summary>
        /// 編集ボタンクリック時の処理
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private void btnSave_Click(System.Object sender, System.EventArgs e)
        {
            // Validation runs first; if it fails, the dialog stays open with the user's input
            // intact.
            if (CheckInputData() == false)
            {
                return;
            }

            // 0 selects add and 1 selects edit; any other value skips both writers but still
            // closes with OK.
            switch (m_AddEditFlg)
            {
                case 0:
                    if (AddTimeTable() == false)
                    {
                        return;
                    }
                    break;
                case 1:
                    if (EditTimeTable() == false)
                    {
                        return;
                    }
                    break;
            }

            // This line is reached only after validation and, for flags 0 and 1, a successful
            // write into m_PropRec; every failure path above returns first.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        #region "削除ボタンクリック時の処理 - btnDel_Click"
        /// <summary>
        /// 削除ボタンクリック時の処理
        /// </summary>
        private void btnDel_Click(System.Object sender, System.EventArgs e)
        {
            // Because btnDel.DialogResult is Cancel, ShowDialog returns Cancel here and no slot is
            // written.
            this.Close();
        }
        #endregion

        #region "24時間チェック状態の変更時処理 - chk24h_CheckedChanged"
        /// <summary>
        /// 24時間チェック状態の変更時処理
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private void chk24h_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Checking 24h forces a full-day range from 00:00 to 24:00 and disables the time panel
            // so the combos cannot be changed.
            if (chk24h.Checked)
            {
                this.pnlTime.Enabled = false;
                this.cmbHourIn.SelectedIndex = 0;
                this.cmbMiniIn.SelectedIndex = 0;
                // Setting hour-out to index 24 fires cmbHourOut_SelectedIndexChanged, which cuts
                // the minute list to a single "00". The minute index is set after that, so index 0
                // is valid. The hour-out list must hold at least 25 entries for this index.
                this.cmbHourOut.SelectedIndex = 24;
                this.cmbMiniOut.SelectedIndex = 0;

            }
            else
            {
                // Unchecking only re-enables the panel; the 00:00 to 24:00 values stay selected
                // until the user changes them.
                this.pnlTime.Enabled = true;
            }
        }
        #endregion

        #region "終了ハウコンボボックス変更時の処理 - cmbHourOut_SelectedIndexChanged"
        /// <summary>
        /// 終了時間コンボボックス変更時の処理
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private void cmbHourOut_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            string strTemp = null;
            // The current minute index is saved so it can be restored after the list is rebuilt.
            int nSelectIndex = cmbMiniOut.SelectedIndex;

            // At hour 24 the only valid end minute is 00, so the list is cut to that one entry.
            if (24 == cmbHourOut.SelectedIndex)
            {
                cmbMiniOut.Items.Clear();
                cmbMiniOut.Items.Add("00");
                cmbMiniOut.SelectedIndex = 0;
            }
            else if ((0 <= this.cmbHourOut.SelectedIndex) & (23 >= this.cmbHourOut.SelectedIndex))
            {
                // For hours 0 to 23 the list is rebuilt with sixty two-digit entries, "00" to
                // "59", so an item's index equals its minute value; for example, index 7 is "07".
                // Any other index, such as -1, leaves the list as it is.
                cmbMiniOut.Items.Clear();
                for (int j = 0; j <= 59; j++)
                {
                    if (j < 10)
                    {
                        strTemp = "0" + j.ToString();
                    }
                    else
                    {
                        strTemp = j.ToString();
                    }
                    cmbMiniOut.Items.Add(strTemp);

                }
                // Restores the earlier choice: "30" stays selected when moving from hour 10 to 11.
                // Coming from hour 24 the saved index is 0, which gives "00", and a saved -1
                // leaves no minute selected.
                cmbMiniOut.SelectedIndex = nSelectIndex;
            }
        }
        #endregion

        #region "プログラムリストボタンクリック時の処理 - btnToProgramList_Click"
        /// <returns>なし。</returns>
        private void btnToProgramList_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when no program is chosen, and that value is passed on as it is.
            int nSubScheduleIndex = cmbProgramName.SelectedIndex;

            EditSubScheduleProgramListForm frmEditSubScheduleProgramList = new EditSubScheduleProgramListForm(m_PropRec, m_PropCam, nSubScheduleIndex);

            // The result only decides whether to return early; neither branch changes this form.
            DialogResult Result = frmEditSubScheduleProgramList.ShowDialog();
            if (Result == DialogResult.Cancel)
            {
                return;
            }
        }
        #endregion

        #endregion

        #region "ファンクション"

        #region "入力情報のチェック - CheckInputData"
        /// <summary>
        /// 入力情報のチェック
        /// </summary>
        /// <returns>入力が正しい場合 true。</returns>
        public bool CheckInputData()
        {
            // First rule: at least one of the nine row checkboxes must be ticked, whether or not
            // it is enabled.
            bool bAnyChk = false;

            //曜日指定指定なし
            foreach (CheckBox chkBox in m_SchCheckBoxes)
            {
                if (chkBox.Checked)
                {
                    bAnyChk = true;
                    break;
                }
            }

            if (bAnyChk == false)
            {
                MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeMustSelectOne, (int)eErrProgram.ErrorTitle);
                return false;
            }

            //時刻指定
            int iMinuteOfEachProg = 15;

            // Times are built on the fixed reference date so only the time of day matters. Hours
            // and minutes come from the combo Text, so each selected entry must parse as an
            // integer; an empty selection makes Convert.ToInt32 throw FormatException.
            DateTime dtTimeIn = new DateTime(iYear, iMonth, iDay, Convert.ToInt32(cmbHourIn.Text), Convert.ToInt32(cmbMiniIn.Text), iSecond);

            int iTimeOutHour = Convert.ToInt32(cmbHourOut.Text);
            int iTimeOutDay = iDay;

            // An end at hour index 24 is turned into 00 of the next day, so 22:00 to 24:00 becomes
            // Jan 1 22:00 to Jan 2 00:00, a two-hour span. The text is converted before this, so
            // the index-24 entry must also parse as a number.
            if (24 == cmbHourOut.SelectedIndex)
            {
                iTimeOutHour = 0;
                iTimeOutDay += 1;
            }
            DateTime dtTimeOut = new DateTime(iYear, iMonth, iTimeOutDay, iTimeOutHour, Convert.ToInt32(cmbMiniOut.Text), iSecond);


            // Only results 0 and 3 from the order check are accepted. Any other value shows the
            // from-larger-than-to message and moves focus to the start hour.
            int iRet = ChkTime.ChkOrderStartEnd(dtTimeIn, dtTimeOut);

            //開始時刻と終了時刻の順序関係のチェック
            if (iRet != 0 & iRet != 3)
            {
                //開始時刻は終了時刻より小仕組
                MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeFromLargeThanTo, (int)eErrProgram.ErrorTitle);
                this.cmbHourIn.Focus();
                return false;
            }

            // The range check gets a 15-minute limit. As the following condition is written, any
            // non-zero result is rejected with the less-than-15-minutes message, because every
            // integer is either above 0 or below 3.
            iRet = (int)ChkTime.ChkDateRange(dtTimeIn, dtTimeOut, iMinuteOfEachProg);

            //開始時刻と終了時刻の差の時間のチェック
            if (iRet != 0 & (iRet > 0 | iRet < 3))
            {
                MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeRangeLess15minutes, (int)eErrProgram.ErrorTitle);
                this.cmbHourIn.Focus();
                return false;
            }

            return true;

        }
        #endregion

        #region "タイムテーブル編集 - EditTimeTable"
        /// <summary>
        /// タイムテーブル編集
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private bool EditTimeTable()
        {
            // For each row, adwIdx holds the slot to write. edwFlg is 1 when that slot is the
            // original entry being edited and 0 when it is a free slot.
            int[] adwIdx = new int[9]; // [day]
            int[] edwFlg = new int[9]; // [day]

            // 初期化
            adwIdx.Initialize();
            edwFlg.Initialize();

            int i, j;

            // 重複チェックと空作成
            int iTimeInHour = this.cmbHourIn.SelectedIndex;
            int iTimeInMin = this.cmbMiniIn.SelectedIndex;
            int iTimeOutHour = this.cmbHourOut.SelectedIndex;
            int iTimeOutMin = this.cmbMiniOut.SelectedIndex;
            // With 24h checked, the combo indices are ignored and 00:00 to 24:00 is used, matching
            // what chk24h_CheckedChanged displays.
            if (this.chk24h.Checked)
            {
                iTimeInHour = 0;
                iTimeInMin = 0;
                iTimeOutHour = 24;
                iTimeOutMin = 0;
            }

            int iYear = 2000;
            int iMonth = 1;
            int iDay = 1;
            int iSecond = 0;

            DateTime dtTimeIn = new DateTime(iYear, iMonth, iDay, iTimeInHour, iTimeInMin, iSecond);

            int iTimeOutHourTemp = iTimeOutHour;
            int iDayTemp = iDay;
            // Same rollover as in CheckInputData: hour 24 becomes 00 on day 2, so the end compares
            // after every same-day time.
            if (iTimeOutHour == 24)
            {
                iTimeOutHourTemp = 0;
                iDayTemp = iDay + 1;
            }
            DateTime dtTimeOut = new DateTime(iYear, iMonth, iDayTemp, iTimeOutHourTemp, iTimeOutMin, iSecond);

            for (i = 0; i < 9; i++)
            {
                // Byte.MaxValue (255) marks "not found", since no slot index reaches it with six
                // slots per row.
                int add_idx = Byte.MaxValue;
                int ins_idx = Byte.MaxValue;
                for (j = 0; j < 6; j++)     //[i].SchRecTime[j]
                {
                    // A slot counts as free only when IsEmpty is true and its ProgramID is 0; the
                    // first such slot is kept as the insert position.
                    if ((m_PropRec.SchRecDay[i].SchRecTime[j].IsEmpty()) && (0 == m_PropRec.SchRecDay[i].SchRecTime[j].ProgramID))
                    {
                        if (ins_idx == Byte.MaxValue)
                        {
                            ins_idx = j;
                        }
                    }
                    else if
                        (
                        m_PropRec.SchRecDay[i].SchRecTime[j].HourFrom == m_iFromHour & m_PropRec.SchRecDay[i].SchRecTime[j].MinFrom == m_iFromMin & m_PropRec.SchRecDay[i].SchRecTime[j].HourTo == m_iToHour & m_PropRec.SchRecDay[i].SchRecTime[j].MinTo == m_iToMin & m_PropRec.SchRecDay[i].SchRecTime[j].ProgramID == m_iProgNo - 1
                        )
                    {
                        // The original entry is the first slot that matches all four original time
                        // fields and has ProgramID equal to m_iProgNo - 1; for example, m_iProgNo
                        // 3 matches ProgramID 2. That slot is exempt from the overlap test.
                        if (add_idx == Byte.MaxValue)
                        {
                            add_idx = j;
                        }
                    }
                    else
                    {
                        int iBaseYear = 2000;
                        int iBaseMonth = 1;
                        int iBaseDay = 1;
                        int iBaseSecond = 0;
                        // Every other occupied slot is turned into a span on the same reference
                        // date, again with hour 24 rolled to 00 of the next day.
                        DateTime dtSlotIn = new DateTime(iBaseYear, iBaseMonth, iBaseDay, m_PropRec.SchRecDay[i].SchRecTime[j].HourFrom, m_PropRec.SchRecDay[i].SchRecTime[j].MinFrom, iBaseSecond);

                        int iSlotOutHour = m_PropRec.SchRecDay[i].SchRecTime[j].HourTo;
                        int iSlotOutDay = iBaseDay;
                        if (m_PropRec.SchRecDay[i].SchRecTime[j].HourTo == 24)
                        {
                            iSlotOutHour = 0;
                            iSlotOutDay = iBaseDay + 1;
                        }
                        DateTime dtSlotOut = new DateTime(iBaseYear, iBaseMonth, iSlotOutDay,iSlotOutHour, m_PropRec.SchRecDay[i].SchRecTime[j].MinTo, iBaseSecond);

                        // 時間帯が重なっていれば、エラー。
                        if ((dtSlotIn < dtTimeOut) && (dtSlotOut > dtTimeIn) && (m_SchCheckBoxes[i].Checked) && (m_SchCheckBoxes[i].Enabled))
                        {
                            // Overlap is tested on half-open spans, so 10:00–12:00 and 12:00–13:00
                            // do not clash because 12:00 < 12:00 is false. Only rows whose
                            // checkbox is both checked and enabled raise the error; clashes on
                            // other rows are ignored.
                            MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeDuplicatedRange, (int)eErrProgram.ErrorTitle);
                            return false;
                        }
                    }
                }

                // The original slot takes priority over a free one. If neither was found, the
                // index stays 255 and the row is skipped when writing.
                if (add_idx != Byte.MaxValue)
                {
                    adwIdx[i] = add_idx;
                    edwFlg[i] = 1;
                }
                else
                {
                    adwIdx[i] = ins_idx;
                    edwFlg[i] = 0;
                }
            }

            // 入力データの作成
            int cIdx;

            // Writes start only after every row has passed the overlap test, so a clash never
            // leaves a half-updated schedule.
            for (i = 0; i < 9; i++)
            {
                // Checked rows get the new range, with ProgramID set to the program combo index.
                // The original slot is used if found, otherwise the first free slot. Disabled but
                // checked rows are written too; only the overlap test looks at Enabled.
                if (m_SchCheckBoxes[i].Checked)
                {
                    cIdx = adwIdx[i];
                    if (cIdx != -1 && cIdx != Byte.MaxValue)
                    {
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].HourFrom = iTimeInHour;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].MinFrom = iTimeInMin;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].HourTo = iTimeOutHour;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].MinTo = iTimeOutMin;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].ProgramID = this.cmbProgramName.SelectedIndex;
                    }
                }
                else
                {
                    // 選べないが、全部に設定されてる場合がある。その場合、削除するために通る。
                    cIdx = adwIdx[i];
                    // For an unchecked row, only a slot holding the original entry is cleared to
                    // all zeros; a free slot found in that row is left alone.
                    if (cIdx != -1 && cIdx != Byte.MaxValue && edwFlg[i] == 1)
                    {
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].HourFrom = 0;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].MinFrom = 0;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].HourTo = 0;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].MinTo = 0;
                        m_PropRec.SchRecDay[i].SchRecTime[cIdx].ProgramID = 0;
                    }
                }
            }

            return true;
        }

        #endregion

        #region "タイムテーブル追加 - AddTimeTable"
        /// <summary>
        /// タイムテーブル追加
        /// </summary>
        /// <remarks>
        /// なし
        /// </remarks>
        private bool AddTimeTable()
        {
            // day and indx together form a list of row and slot pairs to fill, and indx2 counts
            // the pairs, at most nine.
            int hourIn, minIn, hourOut, minOut, exclusive;

            // [day],[time]
            int[] day = new int[48];// [i]
            int[] indx = new int[48];

            // 入力された時刻情報をチェック
            hourIn = cmbHourIn.SelectedIndex;
            minIn = cmbMiniIn.SelectedIndex;
            hourOut = cmbHourOut.SelectedIndex;
            minOut = cmbMiniOut.SelectedIndex;
            // Same 24h override as in EditTimeTable.
            if (chk24h.Checked)
            {
                // 24時間指定保存
                hourIn = 0;
                minIn = 0;
                hourOut = 24;
                minOut = 0;
            }

            int startYear = 2000;
            int startMonth = 1;
            int startDay = 1;
            int startSecond = 0;
            DateTime dtTimeIn = new DateTime(startYear, startMonth, startDay, hourIn, minIn, startSecond);

            int hourOutTemp = hourOut;
            int startDayTemp = startDay;
            if (hourOut == 24)
            {
                hourOutTemp = 0;
                startDayTemp = startDay + 1;
            }
            DateTime dtTimeOut = new DateTime(startYear, startMonth, startDayTemp, hourOutTemp, minOut, startSecond);

            // タイムテーブル情報を調査して,入力に矛盾する点がないか確認。
            // 空いている場所を探す。
            int indx2 = 0;
            int i4, j4;
            day.Initialize();
            indx.Initialize();
            i4 = 0;
            // Every checked row must take the new range; the rows are checked one after another,
            // and any failure stops the whole add.
            while (i4 < 9)
            {
                if (m_SchCheckBoxes[i4].Checked == true)
                {
                    // Checked is already true here, so this reduces to Enabled: checked but
                    // disabled rows are passed over without a slot or an error.
                    if (m_SchCheckBoxes[i4].Enabled || (m_SchCheckBoxes[i4].Checked == false))
                    {
                        j4 = Byte.MaxValue;

                        for (int i5 = 0; i5 < 6; i5++)     //[i4].SchRecTime[i5]
                        {
                            // Unlike in EditTimeTable, a slot is free here on IsEmpty alone. The
                            // first free slot is remembered while the scan goes on to test the
                            // remaining occupied slots.
                            if (m_PropRec.SchRecDay[i4].SchRecTime[i5].IsEmpty())
                            {
                                if (j4 == Byte.MaxValue)
                                {
                                    j4 = i5;
                                }
                            }
                            else
                            {
                                int iBaseYear = 2000;
                                int iBaseMonth = 1;
                                int iBaseDay = 1;
                                int iBaseSecond = 0;
                                // Each occupied slot is tested for overlap with the same half-open
                                // rule as in EditTimeTable, without the checkbox condition, since
                                // this row is already checked and enabled.
                                DateTime dtSlotIn = new DateTime(iBaseYear, iBaseMonth, iBaseDay, m_PropRec.SchRecDay[i4].SchRecTime[i5].HourFrom, m_PropRec.SchRecDay[i4].SchRecTime[i5].MinFrom, iBaseSecond);

                                int iSlotOutHour = m_PropRec.SchRecDay[i4].SchRecTime[i5].HourTo;
                                int iSlotOutDay = iBaseDay;
                                if (m_PropRec.SchRecDay[i4].SchRecTime[i5].HourTo == 24)
                                {
                                    iSlotOutHour = 0;
                                    iSlotOutDay = iBaseDay + 1;
                                }
                                DateTime dtSlotOut = new DateTime(iBaseYear, iBaseMonth, iSlotOutDay, iSlotOutHour, m_PropRec.SchRecDay[i4].SchRecTime[i5].MinTo, iBaseSecond);

                                // 時間帯が重なっていれば、エラー。
                                if ((dtSlotIn < dtTimeOut) && (dtSlotOut > dtTimeIn))
                                {
                                    MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeDuplicatedRange, (int)eErrProgram.ErrorTitle);
                                    indx.Initialize();
                                    day.Initialize();
                                    return false;
                                }

                                // An exact copy of the new range is reported with the same
                                // duplicate message.
                                if
                                    (
                                    m_PropRec.SchRecDay[i4].SchRecTime[i5].HourFrom == hourIn &&
                                    m_PropRec.SchRecDay[i4].SchRecTime[i5].MinFrom == minIn &&
                                    m_PropRec.SchRecDay[i4].SchRecTime[i5].HourTo == hourOut &&
                                    m_PropRec.SchRecDay[i4].SchRecTime[i5].MinTo == minOut
                                    )
                                {
                                    MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextTimeDuplicatedRange, (int)eErrProgram.ErrorTitle);
                                    indx.Initialize();
                                    day.Initialize();
                                    return false;
                                }
                            }
                        }

                        // A row with a free slot adds one pair to the list.
                        if (j4 != Byte.MaxValue)
                        {
                            day[indx2] = i4;
                            indx[indx2] = j4;
                            indx2++;
                        }
                        else
                        {
                            // If a checked, enabled row has all six slots taken, the list is
                            // emptied and the loop ends, so nothing is added and the item-max
                            // message follows.
                            indx.Initialize();
                            day.Initialize();
                            indx2 = 0;
                            break;
                        }
                    }
                }
                i4++;
            }

            // 入力チェックの結果、データが入らないので終了。
            if (indx2 == 0)
            {
                // Also reached when every checked row was disabled, since then no pair was
                // recorded.
                MainApp.MainForm.ShowErrMsg((int)eErrProgram.PopupTextItemMax, (int)eErrProgram.ErrorTitle);
                return false;
            }


            //入力情報を格納
            for (exclusive = 0; exclusive < indx2; exclusive++)
            {
                // Each recorded pair gets the new range and the program combo index as ProgramID.
                // For example, Monday and Wednesday checked with free slots 2 and 0 give the pairs
                // (0,2) and (2,0).
                i4 = day[exclusive];
                j4 = indx[exclusive];

                m_PropRec.SchRecDay[i4].SchRecTime[j4].HourFrom = hourIn;
                m_PropRec.SchRecDay[i4].SchRecTime[j4].MinFrom = minIn;
                m_PropRec.SchRecDay[i4].SchRecTime[j4].HourTo = hourOut;
                m_PropRec.SchRecDay[i4].SchRecTime[j4].MinTo = minOut;
                m_PropRec.SchRecDay[i4].SchRecTime[j4].ProgramID = cmbProgramName.SelectedIndex;
            }

            return true;
        }
        #endregion

        #region "曜日すべて設定済みチェック - CheckAllSet"
        /// <summary>
        /// 曜日すべて設定済みチェック
        /// </summary>
        /// <param name="nDWIdx"></param>
        /// <remarks>
        /// なし
        /// </remarks>
        private bool CheckAllSet(int nDWIdx)
        {
            // Scans the six slots of row nDWIdx; at the first empty one, the row's checkbox is
            // enabled and the scan stops.
            int i;
            for (i = 0; i < 6; i++)
            {
                //空なら使用ボタンを押す
                if (m_PropRec.SchRecDay[nDWIdx].SchRecTime[i].IsEmpty())
                {
                    m_SchCheckBoxes[nDWIdx].Enabled = true;
                    break;
                }
            }

            // i reaches 6 only when no slot was empty. So false means the row is full and its
            // checkbox was left untouched, and true means a free slot exists.
            if (i == 6)
            {
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region "メンバ変数"
        /// <summary>
        /// Public, so it can be set from outside before the form is shown; btnSave_Click reads it
        /// to pick the writer.
        /// </summary>
        public Int32 m_AddEditFlg = 0;   // 0:追加 1:編集

        /// <summary>
        /// The range and the one-based program number of the entry being edited. EditTimeTable
        /// compares slots against these fields, reducing m_iProgNo by 1 to match ProgramID.
        /// </summary>
        public Int32 m_iFromHour = 0;
        public Int32 m_iFromMin = 0;
        public Int32 m_iToHour = 0;
        public Int32 m_iToMin = 0;
        public Int32 m_iProgNo = 0;

        //引数から格納(外部から)
        private PropRecorder m_PropRec;
        /// <summary>
        /// The recorder's SchRecDay rows are read and written by the add and edit methods; the
        /// camera object is only passed on to the program list dialog.
        /// </summary>
        private PropCamera m_PropCam;
        private CheckBox[] m_SchCheckBoxes;

        /// <summary>
        /// Reference date 2000-01-01 used by CheckInputData; day 1 leaves room to roll a 24:00 end
        /// over to day 2.
        /// </summary>
        private int iYear = 2000;
        private int iMonth = 1;
        private int iDay = 1;
        private int iSecond = 0;

        #endregion

        #region "アイテム列挙体"
        /// <summary>
        /// Message IDs passed to ShowErrMsg, the first as the message and ErrorTitle as the title.
        /// </summary>
        private enum eErrProgram : int
        {
            Dummy = 0,
            ErrorTitle = 40000002,
            PopupTextItemMax = 40000307,
            PopupTextTimeRangeLess15minutes = 40000301,
            PopupTextTimeFromLargeThanTo = 40000303,
            PopupTextTimeMustSelectOne = 400018,
            PopupTextTimeDuplicatedRange = 400019
        }

        /// <summary>
        /// Word IDs for the control captions set in the Load handler.
        /// </summary>
        private enum eLabelTimeTable : int
        {
            LblTimePeriod = 201203,
            LblProgram = 201204,
            ChkMon = 10000281,
            ChkTue = 10000282,
            ChkWed = 10000283,
            ChkThu = 10000284,
            ChkFri = 10000285,
            ChkSat = 10000286,
            ChkSun = 10000287,
            ChkDaily = 10000288,
            ChkExt = 10000289,//外部録画対応
            Chk24h = 201218,
            ChkToProgramList = 30000103,
            BtnSave = 30000110,
            BtnCancel = 30000111,
            LblTo = 30000123,
        }

        /// <summary>
        /// Word ID for the window title set in the Load handler.
        /// </summary>
        public enum eWordID : int
        {
            Dummy = 0,
            WindowTitle = 700124
        }
        #endregion
    }
}
