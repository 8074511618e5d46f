namespace SystemAdmin
{
    partial class MainMenuForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定する。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenuForm));
            this.lnklblNewSetup = new SystemAdmin.CommonLinkLabel();
            this.lnklblOpenSetupFile = new SystemAdmin.CommonLinkLabel();
            this.lnklblGetLog = new SystemAdmin.CommonLinkLabel();
            this.lnklblConfirmConnection = new SystemAdmin.CommonLinkLabel();
            this.lnklblUpload = new SystemAdmin.CommonLinkLabel();
            this.lnklblDownload = new SystemAdmin.CommonLinkLabel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lnklblChgSysUser = new SystemAdmin.CommonLinkLabel();
            this.lnklblFormatSD = new SystemAdmin.CommonLinkLabel();
            this.SuspendLayout();
            // 
            // lnklblNewSetup
            // 
            this.lnklblNewSetup.BtnID = -1;
            this.lnklblNewSetup.ClickedCallbackFunc = null;
            this.lnklblNewSetup.LinkColor = System.Drawing.Color.White;
            this.lnklblNewSetup.Location = new System.Drawing.Point(22, 17);
            this.lnklblNewSetup.Name = "lnklblNewSetup";
            this.lnklblNewSetup.Size = new System.Drawing.Size(250, 16);
            this.lnklblNewSetup.TabIndex = 0;
            this.lnklblNewSetup.TabStop = true;
            this.lnklblNewSetup.Text = "新規作成";
            this.lnklblNewSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblOpenSetupFile
            // 
            this.lnklblOpenSetupFile.BtnID = -1;
            this.lnklblOpenSetupFile.ClickedCallbackFunc = null;
            this.lnklblOpenSetupFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnklblOpenSetupFile.LinkColor = System.Drawing.Color.White;
            this.lnklblOpenSetupFile.Location = new System.Drawing.Point(22, 45);
            this.lnklblOpenSetupFile.Name = "lnklblOpenSetupFile";
            this.lnklblOpenSetupFile.Size = new System.Drawing.Size(250, 16);
            this.lnklblOpenSetupFile.TabIndex = 1;
            this.lnklblOpenSetupFile.TabStop = true;
            this.lnklblOpenSetupFile.Text = "開く";
            this.lnklblOpenSetupFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblGetLog
            // 
            this.lnklblGetLog.BtnID = -1;
            this.lnklblGetLog.ClickedCallbackFunc = null;
            this.lnklblGetLog.LinkColor = System.Drawing.Color.White;
            this.lnklblGetLog.Location = new System.Drawing.Point(22, 73);
            this.lnklblGetLog.Name = "lnklblGetLog";
            this.lnklblGetLog.Size = new System.Drawing.Size(250, 16);
            this.lnklblGetLog.TabIndex = 2;
            this.lnklblGetLog.TabStop = true;
            this.lnklblGetLog.Text = "ログ取得";
            this.lnklblGetLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblConfirmConnection
            // 
            this.lnklblConfirmConnection.BtnID = -1;
            this.lnklblConfirmConnection.ClickedCallbackFunc = null;
            this.lnklblConfirmConnection.LinkColor = System.Drawing.Color.White;
            this.lnklblConfirmConnection.Location = new System.Drawing.Point(22, 101);
            this.lnklblConfirmConnection.Name = "lnklblConfirmConnection";
            this.lnklblConfirmConnection.Size = new System.Drawing.Size(250, 16);
            this.lnklblConfirmConnection.TabIndex = 3;
            this.lnklblConfirmConnection.TabStop = true;
            this.lnklblConfirmConnection.Text = "接続確認";
            this.lnklblConfirmConnection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblUpload
            // 
            this.lnklblUpload.BtnID = -1;
            this.lnklblUpload.ClickedCallbackFunc = null;
            this.lnklblUpload.LinkColor = System.Drawing.Color.White;
            this.lnklblUpload.Location = new System.Drawing.Point(22, 129);
            this.lnklblUpload.Name = "lnklblUpload";
            this.lnklblUpload.Size = new System.Drawing.Size(250, 16);
            this.lnklblUpload.TabIndex = 4;
            this.lnklblUpload.TabStop = true;
            this.lnklblUpload.Text = "設定のアップロード";
            this.lnklblUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblDownload
            // 
            this.lnklblDownload.BtnID = -1;
            this.lnklblDownload.ClickedCallbackFunc = null;
            this.lnklblDownload.LinkColor = System.Drawing.Color.White;
            this.lnklblDownload.Location = new System.Drawing.Point(22, 157);
            this.lnklblDownload.Name = "lnklblDownload";
            this.lnklblDownload.Size = new System.Drawing.Size(250, 16);
            this.lnklblDownload.TabIndex = 5;
            this.lnklblDownload.TabStop = true;
            this.lnklblDownload.Text = "設定のダウンロード";
            this.lnklblDownload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Location = new System.Drawing.Point(106, 249);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lnklblChgSysUser
            // 
            this.lnklblChgSysUser.BtnID = -1;
            this.lnklblChgSysUser.ClickedCallbackFunc = null;
            this.lnklblChgSysUser.LinkColor = System.Drawing.Color.White;
            this.lnklblChgSysUser.Location = new System.Drawing.Point(22, 185);
            this.lnklblChgSysUser.Name = "lnklblChgSysUser";
            this.lnklblChgSysUser.Size = new System.Drawing.Size(250, 16);
            this.lnklblChgSysUser.TabIndex = 6;
            this.lnklblChgSysUser.TabStop = true;
            this.lnklblChgSysUser.Text = "起動ユーザー登録";
            this.lnklblChgSysUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lnklblFormatSD
            // 
            this.lnklblFormatSD.BtnID = -1;
            this.lnklblFormatSD.ClickedCallbackFunc = null;
            this.lnklblFormatSD.LinkColor = System.Drawing.Color.White;
            this.lnklblFormatSD.Location = new System.Drawing.Point(22, 213);
            this.lnklblFormatSD.Name = "lnklblFormatSD";
            this.lnklblFormatSD.Size = new System.Drawing.Size(250, 16);
            this.lnklblFormatSD.TabIndex = 7;
            this.lnklblFormatSD.TabStop = true;
            this.lnklblFormatSD.Text = "SDメモリーカードのフォーマット";
            this.lnklblFormatSD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainMenuForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.ClientSize = new System.Drawing.Size(292, 286);
            this.Controls.Add(this.lnklblFormatSD);
            this.Controls.Add(this.lnklblChgSysUser);
            this.Controls.Add(this.lnklblDownload);
            this.Controls.Add(this.lnklblUpload);
            this.Controls.Add(this.lnklblConfirmConnection);
            this.Controls.Add(this.lnklblGetLog);
            this.Controls.Add(this.lnklblOpenSetupFile);
            this.Controls.Add(this.lnklblNewSetup);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainMenuForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainMenu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainMenu_FormClosed);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnClose;
        private CommonLinkLabel lnklblNewSetup;
        private CommonLinkLabel lnklblOpenSetupFile;
        private CommonLinkLabel lnklblGetLog;
        private CommonLinkLabel lnklblConfirmConnection;
        private CommonLinkLabel lnklblUpload;
        private CommonLinkLabel lnklblDownload;
        private CommonLinkLabel lnklblChgSysUser;
        private CommonLinkLabel lnklblFormatSD;
    }
}
