/*
 * A fixed-size menu page holding one label that fills it; the constructor applies the standard
 * font to every control, then replaces the label's designer text with a word looked up by id.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnApp;

namespace SystemAdmin
{
    public class MenuPageUserManage : CommonMenuPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMenuPageUserManage;

        public enum eWordID : int
        {
            Dummy = 0,
            LBLMENUPAGEUSERMANAGE = 700202,         // "ユーザー名／パスワード"
        }

        public MenuPageUserManage()
        {
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // The enum value is the lookup key, so this overwrites the text set in
            // InitializeComponent.
            lblMenuPageUserManage.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LBLMENUPAGEUSERMANAGE);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked Fill, the label covers the whole 253x381 page.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMenuPageUserManage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMenuPageUserManage
            // 
            this.lblMenuPageUserManage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMenuPageUserManage.Location = new System.Drawing.Point(0, 0);
            this.lblMenuPageUserManage.Name = "lblMenuPageUserManage";
            this.lblMenuPageUserManage.Padding = new System.Windows.Forms.Padding(5, 5, 2, 0);
            this.lblMenuPageUserManage.Size = new System.Drawing.Size(253, 381);
            this.lblMenuPageUserManage.TabIndex = 1;
            this.lblMenuPageUserManage.Text = "ユーザー名／パスワード";
            // 
            // MenuPageUserManage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.lblMenuPageUserManage);
            this.Name = "MenuPageUserManage";
            this.Size = new System.Drawing.Size(253, 381);
            this.ResumeLayout(false);
        }
    }
}
