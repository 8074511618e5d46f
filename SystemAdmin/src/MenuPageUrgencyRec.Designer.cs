namespace SystemAdmin
{
    partial class MenuPageUrgencyRec
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// レコーダ一覧
        /// </summary>
        private System.Windows.Forms.ListView lstVwRecorder;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.lstVwRecorder = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lstVwRecorder
            // 
            this.lstVwRecorder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
            this.lstVwRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwRecorder.FullRowSelect = true;
            this.lstVwRecorder.HideSelection = false;
            this.lstVwRecorder.Location = new System.Drawing.Point(0, 0);
            this.lstVwRecorder.MultiSelect = false;
            this.lstVwRecorder.Name = "lstVwRecorder";
            this.lstVwRecorder.Size = new System.Drawing.Size(253, 381);
            this.lstVwRecorder.TabIndex = 0;
            this.lstVwRecorder.UseCompatibleStateImageBehavior = false;
            this.lstVwRecorder.View = System.Windows.Forms.View.List;
            this.lstVwRecorder.SelectedIndexChanged += new System.EventHandler(this.lstVwRecorder_SelectedIndexChanged);
            // 
            // MenuPageUrgencyRec
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lstVwRecorder);
            this.Name = "MenuPageUrgencyRec";
            this.Size = new System.Drawing.Size(253, 381);
            this.Load += new System.EventHandler(this.MenuPageUrgencyRec_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
