/*
 * Base user control for one tab of the manual camera registration form. It holds the owning form
 * and the camera property the tab edits. Derived tabs override the no-op hooks for saving,
 * checking and adjusting values. On load, the whole control tree gets the shared standard font and
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    public partial class ManualRegistCamTabPage : UserControl
    {
        private ManualRegistCamForm m_parentForm;
        private PropCamera m_PropCam;

        private ToolTip m_toolTip;

        public ManualRegistCamForm ParentForm {
            get { return m_parentForm; }
        }

        public PropCamera CameraProperty {
            get { return m_PropCam; }
        }

        /// <summary>
        /// Created on first access and reused after that.
        /// </summary>
        public ToolTip TipHelp {
            get {
                if (null == m_toolTip)
                    m_toolTip = new ToolTip();
                return m_toolTip;
            }
        }


        /// <summary>
        /// Chains to the parameterless constructor so the designer layout is built before the form
        /// and property are stored. The parameterless constructor leaves both of them null.
        /// </summary>
        public ManualRegistCamTabPage(ManualRegistCamForm parentForm, PropCamera propCamera) :
            this()
        {
            m_parentForm   = parentForm;
            m_PropCam      = propCamera;
        }

        public ManualRegistCamTabPage()
        {
            InitializeComponent();
        }


        public virtual void SaveValues(PropCamera cameraProperty)
        {
        }

        public virtual bool  CheckValues(ref Control  errorControl)
        {
            return false;
        }

        public virtual void AdjustCameraProperty()
        {
        }

        private void ManualRegistCamTabPage_Load(object sender, EventArgs e) {
            UpdateFontAll(this, SharedInstance.StdFontFaceName, SharedInstance.StdFontSize);
        }

        /// <summary>
        /// アイテムに含まれるもの置換.
        /// </summary>
        /// <param name="anyItem">どんなアイテムか</param>
        /// <param name="fontFaceName">フォント名</param>
        /// <param name="fontSize">フォントサイズ</param>
        public void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize) {
            // Nothing changes if the font name is null or empty, the size is zero or less, or the
            // control is null.
            if (string.IsNullOrEmpty(fontFaceName)) return;
            if (fontSize <= 0) return;
            if (anyItem == null) return;

            int cnt = anyItem.Controls.Count;
            for (int i = 0; i < cnt; i++) {

                // A child that holds controls of its own is handled recursively before its own
                // font is set, so the font reaches the whole tree.
                int cnt2 = anyItem.Controls[i].Controls.Count;
                for (int j = 0; j < cnt2; j++) {
                    UpdateFontAll(anyItem.Controls[i], fontFaceName, fontSize);
                }
                anyItem.Controls[i].Font = new Font(fontFaceName, fontSize);
            }
            anyItem.Font = new Font(fontFaceName, fontSize);
        }

    }
}
