namespace SystemAdmin
{
    partial class RegCameraZoomForm
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージドリソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblMac = new System.Windows.Forms.Label();
            this.lblAddr = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.picBxThumbnail = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBxThumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.lblSerial);
            this.panel1.Controls.Add(this.lblVer);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.lblMac);
            this.panel1.Controls.Add(this.lblAddr);
            this.panel1.Controls.Add(this.lblModel);
            this.panel1.Controls.Add(this.picBxThumbnail);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(656, 510);
            this.panel1.TabIndex = 1;
            // 
            // lblSerial
            // 
            this.lblSerial.Location = new System.Drawing.Point(389, 488);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(141, 17);
            this.lblSerial.TabIndex = 1;
            this.lblSerial.Text = "Serial: -----";
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerial.Visible = false;
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(389, 471);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(141, 17);
            this.lblVer.TabIndex = 1;
            this.lblVer.Text = "Version: -----";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(182, 488);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(322, 17);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title: -----";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMac
            // 
            this.lblMac.Location = new System.Drawing.Point(182, 471);
            this.lblMac.Name = "lblMac";
            this.lblMac.Size = new System.Drawing.Size(141, 17);
            this.lblMac.TabIndex = 1;
            this.lblMac.Text = "Mac: -----";
            this.lblMac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAddr
            // 
            this.lblAddr.Location = new System.Drawing.Point(25, 488);
            this.lblAddr.Name = "lblAddr";
            this.lblAddr.Size = new System.Drawing.Size(141, 17);
            this.lblAddr.TabIndex = 1;
            this.lblAddr.Text = "Address: -----";
            this.lblAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModel
            // 
            this.lblModel.Location = new System.Drawing.Point(25, 471);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(141, 17);
            this.lblModel.TabIndex = 1;
            this.lblModel.Text = "Model: -----";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBxThumbnail
            // 
            this.picBxThumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.picBxThumbnail.BackgroundImage = global::SystemAdmin.Properties.Resources.ThumbDef;
            this.picBxThumbnail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBxThumbnail.Location = new System.Drawing.Point(7, 8);
            this.picBxThumbnail.Name = "picBxThumbnail";
            this.picBxThumbnail.Size = new System.Drawing.Size(640, 460);
            this.picBxThumbnail.TabIndex = 0;
            this.picBxThumbnail.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(293, 522);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // RegCameraZoomForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.ClientSize = new System.Drawing.Size(666, 552);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RegCameraZoomForm";
            this.ShowInTaskbar = false;
            this.Text = "RegCameraZoomForm";
            this.Load += new System.EventHandler(this.RegCameraZoomForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBxThumbnail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picBxThumbnail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMac;
        private System.Windows.Forms.Label lblAddr;
    }
}
