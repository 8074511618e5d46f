namespace SystemAdmin
{
    partial class MenuPageIpSetup
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public enum eWordID
        {
            Dummy = 0,
            LBLMENUPAGEIP = 700203,
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.lblMenuPageIP = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMenuPageIP
            // 
            this.lblMenuPageIP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuPageIP.Location = new System.Drawing.Point(0, 0);
            this.lblMenuPageIP.Name = "lblMenuPageIP";
            this.lblMenuPageIP.Padding = new System.Windows.Forms.Padding(5, 5, 2, 0);
            this.lblMenuPageIP.Size = new System.Drawing.Size(253, 381);
            this.lblMenuPageIP.TabIndex = 0;
            this.lblMenuPageIP.Text = "IP設定";
            // 
            // MenuPageIpSetup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lblMenuPageIP);
            this.Name = "MenuPageIpSetup";
            this.Size = new System.Drawing.Size(253, 381);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblMenuPageIP;
    }
}
