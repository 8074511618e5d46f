namespace SystemAdmin
{
    partial class ManualRegistDecForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべて解放します。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRecHttpPortNo = new System.Windows.Forms.Panel();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblHttpPortNo = new System.Windows.Forms.Label();
            this.pnlIPv4Address = new System.Windows.Forms.Panel();
            this.txtIPoctet4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIPoctet3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIPoctet2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIPoctet1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlRecHttpPortNo.SuspendLayout();
            this.pnlIPv4Address.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRecHttpPortNo
            // 
            this.pnlRecHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlRecHttpPortNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecHttpPortNo.Controls.Add(this.txtHttpPortNo);
            this.pnlRecHttpPortNo.Location = new System.Drawing.Point(538, 5);
            this.pnlRecHttpPortNo.Name = "pnlRecHttpPortNo";
            this.pnlRecHttpPortNo.Size = new System.Drawing.Size(122, 28);
            this.pnlRecHttpPortNo.TabIndex = 2;
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(18, 3);
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(93, 20);
            this.txtHttpPortNo.TabIndex = 0;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblHttpPortNo
            // 
            this.lblHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblHttpPortNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHttpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpPortNo.Location = new System.Drawing.Point(394, 5);
            this.lblHttpPortNo.Name = "lblHttpPortNo";
            this.lblHttpPortNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHttpPortNo.Size = new System.Drawing.Size(156, 28);
            this.lblHttpPortNo.TabIndex = 2;
            this.lblHttpPortNo.Text = "HTTPポート番号";
            this.lblHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIPv4Address
            // 
            this.pnlIPv4Address.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlIPv4Address.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlIPv4Address.Controls.Add(this.txtIPoctet4);
            this.pnlIPv4Address.Controls.Add(this.txtIPoctet3);
            this.pnlIPv4Address.Controls.Add(this.txtIPoctet2);
            this.pnlIPv4Address.Controls.Add(this.txtIPoctet1);
            this.pnlIPv4Address.Location = new System.Drawing.Point(220, 5);
            this.pnlIPv4Address.Name = "pnlIPv4Address";
            this.pnlIPv4Address.Size = new System.Drawing.Size(169, 28);
            this.pnlIPv4Address.TabIndex = 0;
            // 
            // txtIPoctet4
            // 
            this.txtIPoctet4.EnableCopyPaste = true;
            this.txtIPoctet4.LimitedMode = true;
            this.txtIPoctet4.Location = new System.Drawing.Point(110, 3);
            this.txtIPoctet4.Name = "txtIPoctet4";
            this.txtIPoctet4.Size = new System.Drawing.Size(28, 20);
            this.txtIPoctet4.TabIndex = 3;
            this.txtIPoctet4.ValidCharcters = "";
            // 
            // txtIPoctet3
            // 
            this.txtIPoctet3.EnableCopyPaste = true;
            this.txtIPoctet3.LimitedMode = true;
            this.txtIPoctet3.Location = new System.Drawing.Point(76, 3);
            this.txtIPoctet3.Name = "txtIPoctet3";
            this.txtIPoctet3.Size = new System.Drawing.Size(28, 20);
            this.txtIPoctet3.TabIndex = 2;
            this.txtIPoctet3.ValidCharcters = "";
            // 
            // txtIPoctet2
            // 
            this.txtIPoctet2.EnableCopyPaste = true;
            this.txtIPoctet2.LimitedMode = true;
            this.txtIPoctet2.Location = new System.Drawing.Point(42, 3);
            this.txtIPoctet2.Name = "txtIPoctet2";
            this.txtIPoctet2.Size = new System.Drawing.Size(28, 20);
            this.txtIPoctet2.TabIndex = 1;
            this.txtIPoctet2.ValidCharcters = "";
            // 
            // txtIPoctet1
            // 
            this.txtIPoctet1.EnableCopyPaste = true;
            this.txtIPoctet1.LimitedMode = true;
            this.txtIPoctet1.Location = new System.Drawing.Point(8, 3);
            this.txtIPoctet1.Name = "txtIPoctet1";
            this.txtIPoctet1.Size = new System.Drawing.Size(28, 20);
            this.txtIPoctet1.TabIndex = 0;
            this.txtIPoctet1.ValidCharcters = "";
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIPAddress.ForeColor = System.Drawing.Color.White;
            this.lblIPAddress.Location = new System.Drawing.Point(15, 5);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPAddress.Size = new System.Drawing.Size(206, 28);
            this.lblIPAddress.TabIndex = 2;
            this.lblIPAddress.Text = "IPアドレス";
            this.lblIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(496, 39);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(579, 39);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ManualRegistDecForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(674, 68);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblHttpPortNo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblIPAddress);
            this.Controls.Add(this.pnlRecHttpPortNo);
            this.Controls.Add(this.pnlIPv4Address);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualRegistDecForm";
            this.ShowInTaskbar = false;
            this.Text = "Regist decoder";
            this.Load += new System.EventHandler(this.ManualRegistDecForm_Load);
            this.pnlRecHttpPortNo.ResumeLayout(false);
            this.pnlRecHttpPortNo.PerformLayout();
            this.pnlIPv4Address.ResumeLayout(false);
            this.pnlIPv4Address.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIPoctet4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIPoctet3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIPoctet2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIPoctet1;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlIPv4Address;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHttpPortNo;
        private System.Windows.Forms.Label lblHttpPortNo;
        private System.Windows.Forms.Panel pnlRecHttpPortNo;
    }
}
