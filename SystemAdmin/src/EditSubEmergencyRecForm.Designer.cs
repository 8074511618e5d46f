using SystemAdmin.Properties;

namespace SystemAdmin
{
    /// <summary>
    /// 緊急録画データ編集
    /// </summary>
    public partial class EditSubEmergencyRecForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            chkAllCam = new System.Windows.Forms.CheckBox();
            lblEmergencyRecRate = new System.Windows.Forms.Label();
            lblVoice = new System.Windows.Forms.Label();
            lblSDRec = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            cmbEmergencyRecRate = new System.Windows.Forms.ComboBox();
            panel2 = new System.Windows.Forms.Panel();
            radioVoiceOFF = new System.Windows.Forms.RadioButton();
            radioVoiceON = new System.Windows.Forms.RadioButton();
            panel3 = new System.Windows.Forms.Panel();
            cmbSDRec = new System.Windows.Forms.ComboBox();
            panel4 = new System.Windows.Forms.Panel();
            picCameraThumb = new System.Windows.Forms.PictureBox();
            btnSave = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            btnUpdate = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(picCameraThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // chkAllCam
            // 
            chkAllCam.AutoSize = true;
            chkAllCam.ForeColor = System.Drawing.Color.White;
            chkAllCam.Location = new System.Drawing.Point(12, 125);
            chkAllCam.Name = "chkAllCam";
            chkAllCam.Size = new System.Drawing.Size(97, 18);
            chkAllCam.TabIndex = 4;
            chkAllCam.Text = "全カメラへ適応";
            chkAllCam.UseVisualStyleBackColor = true;
            // 
            // lblEmergencyRecRate
            // 
            lblEmergencyRecRate.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            lblEmergencyRecRate.ForeColor = System.Drawing.Color.White;
            lblEmergencyRecRate.Location = new System.Drawing.Point(12, 12);
            lblEmergencyRecRate.Name = "lblEmergencyRecRate";
            lblEmergencyRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblEmergencyRecRate.Size = new System.Drawing.Size(156, 32);
            lblEmergencyRecRate.TabIndex = 9;
            lblEmergencyRecRate.Text = "緊急録画";
            lblEmergencyRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVoice
            // 
            lblVoice.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            lblVoice.ForeColor = System.Drawing.Color.White;
            lblVoice.Location = new System.Drawing.Point(12, 48);
            lblVoice.Name = "lblVoice";
            lblVoice.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblVoice.Size = new System.Drawing.Size(156, 32);
            lblVoice.TabIndex = 10;
            lblVoice.Text = "音声";
            lblVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSDRec
            // 
            lblSDRec.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            lblSDRec.ForeColor = System.Drawing.Color.White;
            lblSDRec.Location = new System.Drawing.Point(12, 84);
            lblSDRec.Name = "lblSDRec";
            lblSDRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            lblSDRec.Size = new System.Drawing.Size(156, 32);
            lblSDRec.TabIndex = 11;
            lblSDRec.Text = "SDメモリー録画";
            lblSDRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            panel1.Controls.Add(cmbEmergencyRecRate);
            panel1.Location = new System.Drawing.Point(167, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(245, 32);
            panel1.TabIndex = 1;
            // 
            // cmbEmergencyRecRate
            // 
            cmbEmergencyRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbEmergencyRecRate.FormattingEnabled = true;
            cmbEmergencyRecRate.Location = new System.Drawing.Point(17, 5);
            cmbEmergencyRecRate.Name = "cmbEmergencyRecRate";
            cmbEmergencyRecRate.Size = new System.Drawing.Size(146, 22);
            cmbEmergencyRecRate.TabIndex = 0;
            cmbEmergencyRecRate.SelectedIndexChanged += new System.EventHandler(this.cmbEmergencyRecRate_SelectedIndexChanged);
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            panel2.Controls.Add(radioVoiceOFF);
            panel2.Controls.Add(radioVoiceON);
            panel2.Location = new System.Drawing.Point(167, 48);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(245, 32);
            panel2.TabIndex = 2;
            // 
            // radioVoiceOFF
            // 
            radioVoiceOFF.AutoSize = true;
            radioVoiceOFF.Location = new System.Drawing.Point(118, 8);
            radioVoiceOFF.Name = "radioVoiceOFF";
            radioVoiceOFF.Size = new System.Drawing.Size(45, 18);
            radioVoiceOFF.TabIndex = 1;
            radioVoiceOFF.TabStop = true;
            radioVoiceOFF.Text = "OFF";
            radioVoiceOFF.UseVisualStyleBackColor = true;
            // 
            // radioVoiceON
            // 
            radioVoiceON.AutoSize = true;
            radioVoiceON.Location = new System.Drawing.Point(17, 8);
            radioVoiceON.Name = "radioVoiceON";
            radioVoiceON.Size = new System.Drawing.Size(40, 18);
            radioVoiceON.TabIndex = 0;
            radioVoiceON.TabStop = true;
            radioVoiceON.Text = "ON";
            radioVoiceON.UseVisualStyleBackColor = true;
            radioVoiceON.CheckedChanged += new System.EventHandler(this.radioVoiceON_CheckedChanged);
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            panel3.Controls.Add(cmbSDRec);
            panel3.Location = new System.Drawing.Point(167, 84);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(245, 32);
            panel3.TabIndex = 3;
            // 
            // cmbSDRec
            // 
            cmbSDRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSDRec.FormattingEnabled = true;
            cmbSDRec.Location = new System.Drawing.Point(17, 5);
            cmbSDRec.Name = "cmbSDRec";
            cmbSDRec.Size = new System.Drawing.Size(146, 22);
            cmbSDRec.TabIndex = 0;
            cmbSDRec.SelectedIndexChanged += new System.EventHandler(this.cmbSDRec_SelectedIndexChanged);
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            panel4.Controls.Add(picCameraThumb);
            panel4.Location = new System.Drawing.Point(418, 12);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(170, 131);
            panel4.TabIndex = 4;
            // 
            // picCameraThumb
            // 
            picCameraThumb.BackColor = System.Drawing.Color.Blue;
            picCameraThumb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            picCameraThumb.Location = new System.Drawing.Point(5, 5);
            picCameraThumb.Name = "picCameraThumb";
            picCameraThumb.Size = new System.Drawing.Size(160, 122);
            picCameraThumb.TabIndex = 0;
            picCameraThumb.TabStop = false;
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnSave.Location = new System.Drawing.Point(257, 120);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 5;
            btnSave.Text = "設定保存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(338, 120);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "キャンセル";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            btnUpdate.BackgroundImage = Resources.bt_reflesh;
            btnUpdate.Location = new System.Drawing.Point(592, 10);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(41, 28);
            btnUpdate.TabIndex = 7;
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += new System.EventHandler(btnUpdate_Click);
            // 
            // EditSubEmergencyRecForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.ClientSize = new System.Drawing.Size(645, 158);
            this.Controls.Add(btnUpdate);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnSave);
            this.Controls.Add(panel4);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Controls.Add(panel1);
            this.Controls.Add(lblSDRec);
            this.Controls.Add(lblVoice);
            this.Controls.Add(lblEmergencyRecRate);
            this.Controls.Add(chkAllCam);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSubEmergencyRecForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EditSubEmergencyRecUserCtrl_Load);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(picCameraThumb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEmergencyRecRate;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.Label lblSDRec;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ComboBox cmbEmergencyRecRate;
        private System.Windows.Forms.RadioButton radioVoiceOFF;
        private System.Windows.Forms.RadioButton radioVoiceON;
        private System.Windows.Forms.ComboBox cmbSDRec;
        private System.Windows.Forms.PictureBox picCameraThumb;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        public System.Windows.Forms.CheckBox chkAllCam;
    }
}
