namespace SystemAdmin
{
    partial class WizardDateTimeUserCtrl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNTPSerAdd = new System.Windows.Forms.Label();
            this.lblNTPRefIntrval = new System.Windows.Forms.Label();
            this.lblTimeZone = new System.Windows.Forms.Label();
            this.lblShowTime = new System.Windows.Forms.Label();
            this.lblShowDay = new System.Windows.Forms.Label();
            this.lblSumTimeRadio = new System.Windows.Forms.Label();
            this.lblSetSumTime = new System.Windows.Forms.Label();
            this.cmbNTPPollIntrval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.cmbTimeZone = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.cmbShowTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.cmbShowDay = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.radioSumTimeAuto = new System.Windows.Forms.RadioButton();
            this.radioSumTimeOut = new System.Windows.Forms.RadioButton();
            this.chkSetRecAndCam = new System.Windows.Forms.CheckBox();
            this.txtNTPSerAddRec = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.btnDelSumTime = new System.Windows.Forms.Button();
            this.btnRevSumTime = new System.Windows.Forms.Button();
            this.btnAddSumTime = new System.Windows.Forms.Button();
            this.lblSumTimeSum = new System.Windows.Forms.Label();
            this.lstVwSetSumTime = new System.Windows.Forms.ListView();
            this.lblNtpSvrExplain = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel panel12 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel14 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel15 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel16 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel17 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel18 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel19 = new System.Windows.Forms.Panel();
            panel12.SuspendLayout();
            panel14.SuspendLayout();
            panel15.SuspendLayout();
            panel16.SuspendLayout();
            panel17.SuspendLayout();
            panel18.SuspendLayout();
            panel19.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel12.Controls.Add(this.lblNtpSvrExplain);
            panel12.Controls.Add(this.txtNTPSerAddRec);
            panel12.Location = new System.Drawing.Point(283, 5);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(442, 79);
            panel12.TabIndex = 1;
            // 
            // panel14
            // 
            panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel14.Controls.Add(this.cmbNTPPollIntrval);
            panel14.Location = new System.Drawing.Point(283, 87);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(442, 32);
            panel14.TabIndex = 2;
            // 
            // panel15
            // 
            panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel15.Controls.Add(this.cmbTimeZone);
            panel15.Location = new System.Drawing.Point(283, 122);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(442, 32);
            panel15.TabIndex = 3;
            // 
            // panel16
            // 
            panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel16.Controls.Add(this.cmbShowTime);
            panel16.Location = new System.Drawing.Point(283, 157);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(442, 32);
            panel16.TabIndex = 4;
            // 
            // panel17
            // 
            panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel17.Controls.Add(this.cmbShowDay);
            panel17.Location = new System.Drawing.Point(283, 192);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(442, 32);
            panel17.TabIndex = 5;
            // 
            // panel18
            // 
            panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel18.Controls.Add(this.radioSumTimeAuto);
            panel18.Controls.Add(this.radioSumTimeOut);
            panel18.Location = new System.Drawing.Point(283, 264);
            panel18.Name = "panel18";
            panel18.Size = new System.Drawing.Size(442, 30);
            panel18.TabIndex = 7;
            // 
            // panel19
            // 
            panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel19.Controls.Add(this.lblSumTimeSum);
            panel19.Controls.Add(this.btnDelSumTime);
            panel19.Controls.Add(this.btnRevSumTime);
            panel19.Controls.Add(this.btnAddSumTime);
            panel19.Controls.Add(this.lstVwSetSumTime);
            panel19.Location = new System.Drawing.Point(283, 299);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(442, 224);
            panel19.TabIndex = 8;
            // 
            // lblNTPSerAdd
            // 
            this.lblNTPSerAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblNTPSerAdd.ForeColor = System.Drawing.Color.White;
            this.lblNTPSerAdd.Location = new System.Drawing.Point(13, 7);
            this.lblNTPSerAdd.Name = "lblNTPSerAdd";
            this.lblNTPSerAdd.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNTPSerAdd.Size = new System.Drawing.Size(270, 77);
            this.lblNTPSerAdd.TabIndex = 0;
            this.lblNTPSerAdd.Text = "NTPサーバー\r\nアドレス";
            this.lblNTPSerAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNTPRefIntrval
            // 
            this.lblNTPRefIntrval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblNTPRefIntrval.ForeColor = System.Drawing.Color.White;
            this.lblNTPRefIntrval.Location = new System.Drawing.Point(13, 87);
            this.lblNTPRefIntrval.Name = "lblNTPRefIntrval";
            this.lblNTPRefIntrval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblNTPRefIntrval.Size = new System.Drawing.Size(270, 32);
            this.lblNTPRefIntrval.TabIndex = 0;
            this.lblNTPRefIntrval.Text = "NTPサーバー問い合わせ間隔";
            this.lblNTPRefIntrval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeZone
            // 
            this.lblTimeZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblTimeZone.ForeColor = System.Drawing.Color.White;
            this.lblTimeZone.Location = new System.Drawing.Point(13, 122);
            this.lblTimeZone.Name = "lblTimeZone";
            this.lblTimeZone.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblTimeZone.Size = new System.Drawing.Size(270, 32);
            this.lblTimeZone.TabIndex = 0;
            this.lblTimeZone.Text = "タイムゾーン";
            this.lblTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShowTime
            // 
            this.lblShowTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblShowTime.ForeColor = System.Drawing.Color.White;
            this.lblShowTime.Location = new System.Drawing.Point(13, 157);
            this.lblShowTime.Name = "lblShowTime";
            this.lblShowTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblShowTime.Size = new System.Drawing.Size(270, 32);
            this.lblShowTime.TabIndex = 0;
            this.lblShowTime.Text = "時刻表示形式";
            this.lblShowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblShowDay
            // 
            this.lblShowDay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblShowDay.ForeColor = System.Drawing.Color.White;
            this.lblShowDay.Location = new System.Drawing.Point(13, 192);
            this.lblShowDay.Name = "lblShowDay";
            this.lblShowDay.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblShowDay.Size = new System.Drawing.Size(270, 32);
            this.lblShowDay.TabIndex = 0;
            this.lblShowDay.Text = "日付表示形式";
            this.lblShowDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSumTimeRadio
            // 
            this.lblSumTimeRadio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblSumTimeRadio.ForeColor = System.Drawing.Color.White;
            this.lblSumTimeRadio.Location = new System.Drawing.Point(13, 264);
            this.lblSumTimeRadio.Name = "lblSumTimeRadio";
            this.lblSumTimeRadio.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSumTimeRadio.Size = new System.Drawing.Size(270, 32);
            this.lblSumTimeRadio.TabIndex = 0;
            this.lblSumTimeRadio.Text = "サマータイム";
            this.lblSumTimeRadio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSetSumTime
            // 
            this.lblSetSumTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblSetSumTime.ForeColor = System.Drawing.Color.White;
            this.lblSetSumTime.Location = new System.Drawing.Point(13, 299);
            this.lblSetSumTime.Name = "lblSetSumTime";
            this.lblSetSumTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSetSumTime.Size = new System.Drawing.Size(270, 224);
            this.lblSetSumTime.TabIndex = 0;
            this.lblSetSumTime.Text = "サマータイム切り替え設定";
            this.lblSetSumTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbNTPPollIntrval
            // 
            this.cmbNTPPollIntrval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNTPPollIntrval.FormattingEnabled = true;
            this.cmbNTPPollIntrval.Location = new System.Drawing.Point(12, 6);
            this.cmbNTPPollIntrval.Name = "cmbNTPPollIntrval";
            this.cmbNTPPollIntrval.Size = new System.Drawing.Size(151, 20);
            this.cmbNTPPollIntrval.TabIndex = 0;
            // 
            // cmbTimeZone
            // 
            this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeZone.FormattingEnabled = true;
            this.cmbTimeZone.Location = new System.Drawing.Point(12, 6);
            this.cmbTimeZone.MaxDropDownItems = 15;
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new System.Drawing.Size(420, 20);
            this.cmbTimeZone.TabIndex = 0;
            // 
            // cmbShowTime
            // 
            this.cmbShowTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowTime.FormattingEnabled = true;
            this.cmbShowTime.Location = new System.Drawing.Point(12, 6);
            this.cmbShowTime.Name = "cmbShowTime";
            this.cmbShowTime.Size = new System.Drawing.Size(151, 20);
            this.cmbShowTime.TabIndex = 0;
            // 
            // cmbShowDay
            // 
            this.cmbShowDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShowDay.FormattingEnabled = true;
            this.cmbShowDay.Location = new System.Drawing.Point(12, 6);
            this.cmbShowDay.Name = "cmbShowDay";
            this.cmbShowDay.Size = new System.Drawing.Size(151, 20);
            this.cmbShowDay.TabIndex = 0;
            // 
            // radioSumTimeAuto
            // 
            this.radioSumTimeAuto.AutoSize = true;
            this.radioSumTimeAuto.Location = new System.Drawing.Point(109, 7);
            this.radioSumTimeAuto.Name = "radioSumTimeAuto";
            this.radioSumTimeAuto.Size = new System.Drawing.Size(54, 16);
            this.radioSumTimeAuto.TabIndex = 1;
            this.radioSumTimeAuto.Text = "AUTO";
            this.radioSumTimeAuto.UseVisualStyleBackColor = true;
            // 
            // radioSumTimeOut
            // 
            this.radioSumTimeOut.AutoSize = true;
            this.radioSumTimeOut.Checked = true;
            this.radioSumTimeOut.Location = new System.Drawing.Point(12, 7);
            this.radioSumTimeOut.Name = "radioSumTimeOut";
            this.radioSumTimeOut.Size = new System.Drawing.Size(46, 16);
            this.radioSumTimeOut.TabIndex = 0;
            this.radioSumTimeOut.TabStop = true;
            this.radioSumTimeOut.Text = "OUT";
            this.radioSumTimeOut.UseVisualStyleBackColor = true;
            // 
            // chkSetRecAndCam
            // 
            this.chkSetRecAndCam.ForeColor = System.Drawing.Color.White;
            this.chkSetRecAndCam.Location = new System.Drawing.Point(16, 227);
            this.chkSetRecAndCam.Name = "chkSetRecAndCam";
            this.chkSetRecAndCam.Size = new System.Drawing.Size(628, 22);
            this.chkSetRecAndCam.TabIndex = 6;
            this.chkSetRecAndCam.Text = "アップロード後、レコーダーとカメラの時刻同期を取る場合、チェックボックス欄にチ" +
                "ェックを入れてください";
            this.chkSetRecAndCam.UseVisualStyleBackColor = true;
            this.chkSetRecAndCam.Visible = false;
            // 
            // txtNTPSerAddRec
            // 
            this.txtNTPSerAddRec.EnableCopyPaste = true;
            this.txtNTPSerAddRec.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtNTPSerAddRec.LimitedMode = true;
            this.txtNTPSerAddRec.Location = new System.Drawing.Point(12, 6);
            this.txtNTPSerAddRec.MaxLength = 255;
            this.txtNTPSerAddRec.Name = "txtNTPSerAddRec";
            this.txtNTPSerAddRec.Size = new System.Drawing.Size(418, 19);
            this.txtNTPSerAddRec.TabIndex = 0;
            // 
            // btnDelSumTime
            // 
            this.btnDelSumTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelSumTime.Enabled = false;
            this.btnDelSumTime.Location = new System.Drawing.Point(359, 88);
            this.btnDelSumTime.Name = "btnDelSumTime";
            this.btnDelSumTime.Size = new System.Drawing.Size(75, 23);
            this.btnDelSumTime.TabIndex = 3;
            this.btnDelSumTime.Text = "削除";
            this.btnDelSumTime.UseVisualStyleBackColor = true;
            this.btnDelSumTime.Click += new System.EventHandler(this.btnDelSumTime_Click);
            // 
            // btnRevSumTime
            // 
            this.btnRevSumTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRevSumTime.Enabled = false;
            this.btnRevSumTime.Location = new System.Drawing.Point(359, 50);
            this.btnRevSumTime.Name = "btnRevSumTime";
            this.btnRevSumTime.Size = new System.Drawing.Size(75, 23);
            this.btnRevSumTime.TabIndex = 2;
            this.btnRevSumTime.Text = "修正";
            this.btnRevSumTime.UseVisualStyleBackColor = true;
            this.btnRevSumTime.Click += new System.EventHandler(this.btnRevSumTime_Click);
            // 
            // btnAddSumTime
            // 
            this.btnAddSumTime.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddSumTime.Location = new System.Drawing.Point(359, 12);
            this.btnAddSumTime.Name = "btnAddSumTime";
            this.btnAddSumTime.Size = new System.Drawing.Size(75, 23);
            this.btnAddSumTime.TabIndex = 1;
            this.btnAddSumTime.Text = "追加";
            this.btnAddSumTime.UseVisualStyleBackColor = true;
            this.btnAddSumTime.Click += new System.EventHandler(this.btnAddSumTime_Click);
            // 
            // lblSumTimeSum
            // 
            this.lblSumTimeSum.AutoSize = true;
            this.lblSumTimeSum.Location = new System.Drawing.Point(16, 206);
            this.lblSumTimeSum.Name = "lblSumTimeSum";
            this.lblSumTimeSum.Size = new System.Drawing.Size(37, 12);
            this.lblSumTimeSum.TabIndex = 5;
            this.lblSumTimeSum.Text = "* / **";
            // 
            // lstVwSetSumTime
            // 
            this.lstVwSetSumTime.FullRowSelect = true;
            this.lstVwSetSumTime.HideSelection = false;
            this.lstVwSetSumTime.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetSumTime.Location = new System.Drawing.Point(12, 12);
            this.lstVwSetSumTime.Name = "lstVwSetSumTime";
            this.lstVwSetSumTime.Size = new System.Drawing.Size(341, 189);
            this.lstVwSetSumTime.TabIndex = 0;
            this.lstVwSetSumTime.UseCompatibleStateImageBehavior = false;
            this.lstVwSetSumTime.View = System.Windows.Forms.View.Details;
            this.lstVwSetSumTime.SelectedIndexChanged += new System.EventHandler(this.lstVwSetSumTime_SelectedIndexChanged);
            // 
            // lblNtpSvrExplain
            // 
            this.lblNtpSvrExplain.Location = new System.Drawing.Point(16, 29);
            this.lblNtpSvrExplain.Name = "lblNtpSvrExplain";
            this.lblNtpSvrExplain.Size = new System.Drawing.Size(416, 47);
            this.lblNtpSvrExplain.TabIndex = 1;
            this.lblNtpSvrExplain.Text = "カメラのNTPサーバーアドレスは登録先のレコーダーのアドレスになります。";
            this.lblNtpSvrExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WizardDateTimeUserCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.lblSetSumTime);
            this.Controls.Add(this.lblSumTimeRadio);
            this.Controls.Add(this.lblShowDay);
            this.Controls.Add(this.lblShowTime);
            this.Controls.Add(this.lblTimeZone);
            this.Controls.Add(this.lblNTPRefIntrval);
            this.Controls.Add(this.lblNTPSerAdd);
            this.Controls.Add(this.chkSetRecAndCam);
            this.Controls.Add(panel19);
            this.Controls.Add(panel18);
            this.Controls.Add(panel17);
            this.Controls.Add(panel16);
            this.Controls.Add(panel15);
            this.Controls.Add(panel14);
            this.Controls.Add(panel12);
            this.Name = "WizardDateTimeUserCtrl";
            this.Size = new System.Drawing.Size(738, 550);
            this.Load += new System.EventHandler(this.WizardDateTimeUserCtrl_Load);
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            panel14.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            panel19.ResumeLayout(false);
            panel19.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNTPSerAdd;
        private System.Windows.Forms.Label lblNTPRefIntrval;
        private System.Windows.Forms.Label lblTimeZone;
        private System.Windows.Forms.Label lblShowTime;
        private System.Windows.Forms.Label lblShowDay;
        private System.Windows.Forms.Label lblSumTimeRadio;
        private System.Windows.Forms.Label lblSetSumTime;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbNTPPollIntrval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbTimeZone;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbShowTime;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbShowDay;
        private System.Windows.Forms.RadioButton radioSumTimeAuto;
        private System.Windows.Forms.RadioButton radioSumTimeOut;
        private System.Windows.Forms.CheckBox chkSetRecAndCam;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtNTPSerAddRec;
        private System.Windows.Forms.Button btnDelSumTime;
        private System.Windows.Forms.Button btnRevSumTime;
        private System.Windows.Forms.Button btnAddSumTime;
        private System.Windows.Forms.Label lblSumTimeSum;
        private System.Windows.Forms.ListView lstVwSetSumTime;
        private System.Windows.Forms.Label lblNtpSvrExplain;
    }
}
