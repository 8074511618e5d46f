/*
 * Menu page for IP setup that shows a single label, fills it with a looked-up word and ignores
 * update notifications.
 */
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// IP設定のメニューページ
    /// </summary>
    public partial class MenuPageIpSetup : CommonMenuPage
    {
        public MenuPageIpSetup()
        {
            InitializeComponent();
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            lblMenuPageIP.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LBLMENUPAGEIP);
        }

        /// <summary>
        /// The body is empty, so no update type changes this page.
        /// </summary>
        public override void UpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo)
        {
        }
    }
}
