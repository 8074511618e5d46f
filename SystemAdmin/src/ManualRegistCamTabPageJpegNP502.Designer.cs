namespace SystemAdmin
{
    partial class ManualRegistCamTabPageJpegNP502
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkBoxCopyImageCaptureMode = new System.Windows.Forms.CheckBox();
            this.radioImageCapture3M = new System.Windows.Forms.RadioButton();
            this.radioImageCapture1dot3M = new System.Windows.Forms.RadioButton();
            this.lblImageCaptureMode = new System.Windows.Forms.Label();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            this.panel5.Font = new System.Drawing.Font("Arial", 8F);
            this.panel5.Location = new System.Drawing.Point(10, 118);
            this.panel5.TabIndex = 3;
            // 
            // panel4
            // 
            this.panel4.Font = new System.Drawing.Font("Arial", 8F);
            this.panel4.Location = new System.Drawing.Point(10, 83);
            this.panel4.TabIndex = 2;
            // 
            // panel12
            // 
            this.panel12.Font = new System.Drawing.Font("Arial", 8F);
            this.panel12.Location = new System.Drawing.Point(10, 48);
            this.panel12.TabIndex = 1;
            // 
            // cmbJpegQuality
            // 
            this.cmbJpegQuality.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbJpegQuality.Size = new System.Drawing.Size(244, 22);
            // 
            // cmbJpegResolution
            // 
            this.cmbJpegResolution.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbJpegResolution.Size = new System.Drawing.Size(244, 22);
            // 
            // cmbJpegUpdateImgSpeed
            // 
            this.cmbJpegUpdateImgSpeed.Font = new System.Drawing.Font("Arial", 8F);
            this.cmbJpegUpdateImgSpeed.Size = new System.Drawing.Size(244, 22);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panel3.Controls.Add(this.chkBoxCopyImageCaptureMode);
            this.panel3.Controls.Add(this.radioImageCapture3M);
            this.panel3.Controls.Add(this.radioImageCapture1dot3M);
            this.panel3.Controls.Add(this.lblImageCaptureMode);
            this.panel3.Location = new System.Drawing.Point(10, 13);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(498, 32);
            this.panel3.TabIndex = 0;
            // 
            // chkBoxCopyImageCaptureMode
            // 
            this.chkBoxCopyImageCaptureMode.AutoSize = true;
            this.chkBoxCopyImageCaptureMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyImageCaptureMode.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyImageCaptureMode.Name = "chkBoxCopyImageCaptureMode";
            this.chkBoxCopyImageCaptureMode.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyImageCaptureMode.TabIndex = 3;
            this.chkBoxCopyImageCaptureMode.UseVisualStyleBackColor = false;
            // 
            // radioImageCapture3M
            // 
            this.radioImageCapture3M.AutoSize = true;
            this.radioImageCapture3M.Location = new System.Drawing.Point(247, 8);
            this.radioImageCapture3M.Name = "radioImageCapture3M";
            this.radioImageCapture3M.Size = new System.Drawing.Size(31, 18);
            this.radioImageCapture3M.TabIndex = 0;
            this.radioImageCapture3M.TabStop = true;
            this.radioImageCapture3M.Text = "3";
            this.radioImageCapture3M.UseVisualStyleBackColor = true;
            // 
            // radioImageCapture1dot3M
            // 
            this.radioImageCapture1dot3M.AutoSize = true;
            this.radioImageCapture1dot3M.Location = new System.Drawing.Point(374, 8);
            this.radioImageCapture1dot3M.Name = "radioImageCapture1dot3M";
            this.radioImageCapture1dot3M.Size = new System.Drawing.Size(40, 18);
            this.radioImageCapture1dot3M.TabIndex = 1;
            this.radioImageCapture1dot3M.TabStop = true;
            this.radioImageCapture1dot3M.Text = "1.3";
            this.radioImageCapture1dot3M.UseVisualStyleBackColor = true;
            // 
            // lblImageCaptureMode
            // 
            this.lblImageCaptureMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblImageCaptureMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblImageCaptureMode.ForeColor = System.Drawing.Color.White;
            this.lblImageCaptureMode.Location = new System.Drawing.Point(0, 0);
            this.lblImageCaptureMode.Name = "lblImageCaptureMode";
            this.lblImageCaptureMode.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblImageCaptureMode.Size = new System.Drawing.Size(235, 32);
            this.lblImageCaptureMode.TabIndex = 0;
            this.lblImageCaptureMode.Text = "image capture";
            this.lblImageCaptureMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ManualRegistCamTabPageJpegNP502
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel3);
            this.Name = "ManualRegistCamTabPageJpegNP502";
            this.Size = new System.Drawing.Size(512, 783);
            this.Controls.SetChildIndex(this.panel12, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioImageCapture3M;
        private System.Windows.Forms.RadioButton radioImageCapture1dot3M;
        private System.Windows.Forms.Label lblImageCaptureMode;
        private System.Windows.Forms.CheckBox chkBoxCopyImageCaptureMode;
    }
}
