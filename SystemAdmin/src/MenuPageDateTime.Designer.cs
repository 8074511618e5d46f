namespace SystemAdmin
{
    partial class MenuPageDateTime
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 見出しラベル
        /// </summary>
        private System.Windows.Forms.Label lblMenuPageDateTime;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenuPageDateTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMenuPageDateTime
            // 
            this.lblMenuPageDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuPageDateTime.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblMenuPageDateTime.Location = new System.Drawing.Point(0, 0);
            this.lblMenuPageDateTime.Name = "lblMenuPageDateTime";
            this.lblMenuPageDateTime.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.lblMenuPageDateTime.Size = new System.Drawing.Size(253, 381);
            this.lblMenuPageDateTime.TabIndex = 0;
            this.lblMenuPageDateTime.Text = "緊急録画";
            // 
            // MenuPageDateTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lblMenuPageDateTime);
            this.Name = "MenuPageDateTime";
            this.Size = new System.Drawing.Size(253, 381);
            this.Load += new System.EventHandler(this.MenuPageDateTime_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
