#pragma warning disable 1591

namespace Lorvolin.Bus.AdminConsole.FirmVerUp
{
    partial class FirmUpInfoForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFirmware = new System.Windows.Forms.Label();
            this.btnExecute = new System.Windows.Forms.Button();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.txtIPAddress = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtFirmware = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.SuspendLayout();
            // 
            // labelFirmware
            // 
            this.labelFirmware.AutoEllipsis = true;
            this.labelFirmware.ForeColor = System.Drawing.Color.White;
            this.labelFirmware.Location = new System.Drawing.Point(13, 94);
            this.labelFirmware.Name = "labelFirmware";
            this.labelFirmware.Size = new System.Drawing.Size(358, 22);
            this.labelFirmware.TabIndex = 0;
            this.labelFirmware.Text = "ファームウェアファイル(.img)を選択してください";
            this.labelFirmware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExecute.Location = new System.Drawing.Point(197, 160);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(88, 23);
            this.btnExecute.TabIndex = 4;
            this.btnExecute.Text = "更新実行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoEllipsis = true;
            this.labelIPAddress.ForeColor = System.Drawing.Color.White;
            this.labelIPAddress.Location = new System.Drawing.Point(13, 29);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(272, 22);
            this.labelIPAddress.TabIndex = 6;
            this.labelIPAddress.Text = "CU980のIPアドレスを指定してください";
            this.labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReference
            // 
            this.btnReference.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReference.Location = new System.Drawing.Point(377, 118);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(75, 23);
            this.btnReference.TabIndex = 5;
            this.btnReference.Text = "参照...";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.EnableCopyPaste = true;
            this.txtIPAddress.LimitedMode = true;
            this.txtIPAddress.Location = new System.Drawing.Point(16, 54);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(137, 20);
            this.txtIPAddress.TabIndex = 1;
            this.txtIPAddress.ValidCharcters = "";
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtCU980FWInfo_TextChanged);
            // 
            // txtFirmware
            // 
            this.txtFirmware.AllowDrop = true;
            this.txtFirmware.EnableCopyPaste = true;
            this.txtFirmware.LimitedMode = true;
            this.txtFirmware.Location = new System.Drawing.Point(16, 119);
            this.txtFirmware.Name = "txtFirmware";
            this.txtFirmware.Size = new System.Drawing.Size(355, 20);
            this.txtFirmware.TabIndex = 2;
            this.txtFirmware.ValidCharcters = "";
            this.txtFirmware.TextChanged += new System.EventHandler(this.txtCU980FWInfo_TextChanged);
            this.txtFirmware.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtFirmware_DragDrop);
            this.txtFirmware.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtFirmware_DragEnter);
            // 
            // FirmUpInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(24,26,31);
            this.ClientSize = new System.Drawing.Size(470, 200);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.labelIPAddress);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.txtFirmware);
            this.Controls.Add(this.labelFirmware);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmUpInfoForm";
            this.Text = "CU980のバージョンアップ";
            this.Load += new System.EventHandler(this.FirmUpInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFirmware;
        private AcForms.TextBoxExt txtFirmware;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Label labelIPAddress;
        private AcForms.TextBoxExt txtIPAddress;
        private System.Windows.Forms.Button btnReference;
    }
}

#pragma warning restore 1591
