/*
 * Base user control for menu pages. It fixes the page at 255 by 265 pixels and turns off its tab
 * stop. It provides show, clear and update hooks that do nothing here and can be overridden by
 * derived pages. It also has static helpers for picking a recorder icon and selecting the first
 * row of a list view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin {
    public partial class CommonMenuPage : UserControl {
        private enum ePageSize : int {
            WIDTH = 255,
            HEIGHT = 265
        }
        protected bool m_bFirstShown;
        public bool FirstShown {
            get {
                return m_bFirstShown;
            }
            set {
                m_bFirstShown = value;
            }
        }


        /// <summary>
        /// Has the same signature as UpdateMenuPage, so that method can be passed where this
        /// delegate is expected.
        /// </summary>
        public delegate void DelegateUpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo);

        public CommonMenuPage() {
            InitializeComponent();
            this.Size = new System.Drawing.Size((int)ePageSize.WIDTH, (int)ePageSize.HEIGHT);
            this.TabStop = false;
        }


        public virtual void Shown() {
        }

        public virtual void Clear() {
        }

        public virtual void UpdateMenuPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo) {
        }

        /// <summary>
        /// Uses image variant 0 when the IP address is bad and variant 2 in any other state. It
        /// then asks the main form for the recorder image with that variant and model number.
        /// </summary>
        protected static int GetRecorderIconIndex(int nModelNo, SADeviceProperty.CreateTypes createType, SADeviceProperty.DeviceStates deviceState) {
            int nIndexRec;
            if (SADeviceProperty.DeviceStates.IPAddressBad == deviceState) {
                nIndexRec = 0;
            } else {
                nIndexRec = 2;
            }
            return MainApp.MainForm.GetDeviceImageIndex((int)SADeviceProperty.DeviceClasses.Recorder, nModelNo, nIndexRec);
        }

        /// <summary>
        /// A null list shows an error box and returns, and an empty list is left unchanged.
        /// </summary>
        protected static void SelectListTopRecorder(ListView lstVw) {
            if (null == lstVw) {
                MessageBox.Show("CommonMenuPage::SelectListTopRecorder: Bad param.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
                return;
            }
            if (0 < lstVw.Items.Count) {
                lstVw.Items[0].Selected = true;
                lstVw.Items[0].Focused = true;
            }
        }

    }
}
