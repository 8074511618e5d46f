namespace SystemAdmin
{
    partial class ManualRegistCamTabPageBasic
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Panel pnlIPEasyValidTime;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbIPEasyValidTime;
        protected System.Windows.Forms.Label lblIPEasyValidTime;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.Label lblCamTitle;
        protected Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamTitle;
        private System.Windows.Forms.CheckBox chkBoxCopyIPEasyValidTime;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlIPEasyValidTime = new System.Windows.Forms.Panel();
            this.chkBoxCopyIPEasyValidTime = new System.Windows.Forms.CheckBox();
            this.cmbIPEasyValidTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblIPEasyValidTime = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblCamTitle = new System.Windows.Forms.Label();
            this.txtCamTitle = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.pnlIPEasyValidTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlIPEasyValidTime
            // 
            this.pnlIPEasyValidTime.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.pnlIPEasyValidTime.Controls.Add(this.chkBoxCopyIPEasyValidTime);
            this.pnlIPEasyValidTime.Controls.Add(this.cmbIPEasyValidTime);
            this.pnlIPEasyValidTime.Controls.Add(this.lblIPEasyValidTime);
            this.pnlIPEasyValidTime.Location = new System.Drawing.Point(10, 48);
            this.pnlIPEasyValidTime.Name = "pnlIPEasyValidTime";
            this.pnlIPEasyValidTime.Size = new System.Drawing.Size(498, 32);
            this.pnlIPEasyValidTime.TabIndex = 3;
            // 
            // chkBoxCopyIPEasyValidTime
            // 
            this.chkBoxCopyIPEasyValidTime.AutoSize = true;
            this.chkBoxCopyIPEasyValidTime.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.chkBoxCopyIPEasyValidTime.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyIPEasyValidTime.Name = "chkBoxCopyIPEasyValidTime";
            this.chkBoxCopyIPEasyValidTime.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyIPEasyValidTime.TabIndex = 2;
            this.chkBoxCopyIPEasyValidTime.UseVisualStyleBackColor = false;
            // 
            // cmbIPEasyValidTime
            // 
            this.cmbIPEasyValidTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPEasyValidTime.FormattingEnabled = true;
            this.cmbIPEasyValidTime.Location = new System.Drawing.Point(243, 6);
            this.cmbIPEasyValidTime.Name = "cmbIPEasyValidTime";
            this.cmbIPEasyValidTime.Size = new System.Drawing.Size(244, 22);
            this.cmbIPEasyValidTime.TabIndex = 2;
            // 
            // lblIPEasyValidTime
            // 
            this.lblIPEasyValidTime.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblIPEasyValidTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIPEasyValidTime.ForeColor = System.Drawing.Color.White;
            this.lblIPEasyValidTime.Location = new System.Drawing.Point(0, 0);
            this.lblIPEasyValidTime.Name = "lblIPEasyValidTime";
            this.lblIPEasyValidTime.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblIPEasyValidTime.Size = new System.Drawing.Size(235, 32);
            this.lblIPEasyValidTime.TabIndex = 0;
            this.lblIPEasyValidTime.Text = "Easy IP Setup";
            this.lblIPEasyValidTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.panel2.Controls.Add(this.lblCamTitle);
            this.panel2.Controls.Add(this.txtCamTitle);
            this.panel2.Location = new System.Drawing.Point(10, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(498, 32);
            this.panel2.TabIndex = 2;
            // 
            // lblCamTitle
            // 
            this.lblCamTitle.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblCamTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCamTitle.ForeColor = System.Drawing.Color.White;
            this.lblCamTitle.Location = new System.Drawing.Point(0, 0);
            this.lblCamTitle.Name = "lblCamTitle";
            this.lblCamTitle.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblCamTitle.Size = new System.Drawing.Size(235, 32);
            this.lblCamTitle.TabIndex = 0;
            this.lblCamTitle.Text = "カメラタイトル";
            this.lblCamTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCamTitle
            // 
            this.txtCamTitle.EnableCopyPaste = true;
            this.txtCamTitle.LimitedMode = true;
            this.txtCamTitle.Location = new System.Drawing.Point(243, 7);
            this.txtCamTitle.MaxLength = 16;
            this.txtCamTitle.Name = "txtCamTitle";
            this.txtCamTitle.Size = new System.Drawing.Size(244, 20);
            this.txtCamTitle.TabIndex = 1;
            this.txtCamTitle.ValidCharcters = "";
            // 
            // ManualRegistCamTabPageBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.pnlIPEasyValidTime);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "ManualRegistCamTabPageBasic";
            this.Size = new System.Drawing.Size(515, 595);
            this.pnlIPEasyValidTime.ResumeLayout(false);
            this.pnlIPEasyValidTime.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
