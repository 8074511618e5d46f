/*
 * Base wizard page control: its constructor sets the page background and routes every size change
 * to an overridable handler, and derived pages override empty virtual hooks for applying settings,
 * validating input, being shown, reporting a page number and reacting to updates. The remaining
 * helpers serve those pages. They refill a ComboBoxExt from a string table, from a
 * RecorderOptionControl option list or from recorder options, then select an initial value, and
 * they test whether a camera suits audio or SD-memory recording.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;

namespace SystemAdmin
{
    public class CommonWizardUserControl : UserControl
    {
        #region public fild
        public int nDatType;
        public int nFirstItem;
        public int wDatType;
        #endregion

        /// <summary>
        /// One tooltip per page instance; derived pages reach it through TipHelp to attach help
        /// text to their own controls.
        /// </summary>
        private ToolTip m_ToolTip = new ToolTip();
        public System.Windows.Forms.ToolTip TipHelp
        {
            get { return m_ToolTip; }
        }

        /// <summary>
        /// Created with each page and used only by AddCmbItem, which is why that helper is an
        /// instance method while the other fillers are static.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcDocument.RecorderOptionControl OptCtrl = new RecorderOptionControl();

        #region public method

        public CommonWizardUserControl()
        {
            BackColor = Color.FromArgb(65, 97, 131);
            // Subscribing here means an override of ChangedSizeProperty in a derived page runs on
            // every resize without registering for the event itself.
            this.SizeChanged += new System.EventHandler(ChangedSizeProperty);
        }

        /// <summary>
        /// Its signature matches UpdateWizardPage, so a page's UpdateWizardPage method can be
        /// passed as an instance of this delegate.
        /// </summary>
        public delegate void DelegateUpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo);
        public virtual void ApplyDeviceProperty() { }
        /// <summary>
        /// The base accepts any input; a page overrides this to block moving on when its fields are
        /// invalid.
        /// </summary>
        public virtual bool CheckInputData() { return true; }
        public virtual void Shown() { }
        /// <summary>
        /// The base returns -1, a value that no real page position would normally take.
        /// </summary>
        public virtual int GetPageNo() { return -1; }
        public virtual void UpdateWizardPage(CommonDefine.eUpdateRecTypes updtTyp, object chgInfo) { }
        protected virtual void ChangedSizeProperty(object sender, System.EventArgs e) { }

        /// <summary>
        /// iMax is a count, not an upper bound: the loop adds keys iMin through iMin+iMax-1, so
        /// iMin=1, iMax=3 adds 1, 2 and 3. Only the RecString table is read here. For any other
        /// nStringType the combo stays empty, yet SetInternalVal is still called with nFirstItem.
        /// </summary>
        public static void AddItem(AcCommon.SystemAdmin.ModelRecorder modelNo, AcCommon.SystemAdmin.eSaOptionsRecorder nDatType, ComboBoxExt cmb, int iMin, int iMax, int nFirstItem, int nStringType)
        {
            if (cmb == null)
            {
                return;
            }

            cmb.Clear();

            string strMsg = null;

            if (nStringType == (int)eGetStringType.RecString)
            {
                for (int count = iMin; count < iMin + iMax; count++)
                {
                    strMsg = MainApp.RecString.GetString(modelNo, nDatType, count);
                    cmb.Add(count, strMsg);
                }
            }

            cmb.SetInternalVal(nFirstItem);
        }

        /// <summary>
        /// Same count-based range as the overload above, but the text comes from the ComString
        /// table keyed by the integer data type. Any nStringType other than ComString leaves the
        /// combo cleared and still sets nFirstItem.
        /// </summary>
        public static void AddItem(int nDatType, ComboBoxExt cmb, int iMin, int iMax, int nFirstItem, int nStringType)
        {
            if (cmb == null)
            {
                return;
            }

            cmb.Clear();

            string strMsg = null;

            if (nStringType == (int)eGetStringType.ComString)
            {
                for (int count = iMin; count < iMin + iMax; count++)
                {
                    strMsg = MainApp.ComString.GetString(nDatType, count);
                    cmb.Add(count, strMsg);
                }
            }

            cmb.SetInternalVal(nFirstItem);
        }

        protected enum eGetStringType
        {
            ComString = 0,
            RecString
        }



        /// <summary>
        /// Get all available properties from RecorderOptionControl and then insert them into
        /// combo boxes. After that set default one as the combo box selected value.
        /// </summary>
        /// <param name="nPropKind">PropertyType defined in document.</param>
        /// <param name="modelNo">Recorder model.</param>
        /// <param name="nCompressionKind">Value specified for getting matched FPS values.</param>
        /// <param name="nDatType">The type to get message string.</param>
        /// <param name="cmb">Target combo box for insert</param>
        /// <param name="nBeginItem">Default selected item position.</param>
        /// <param name="nStringType">Which string table to get message strings from.</param>
        public void AddCmbItem(int nPropKind, AcCommon.SystemAdmin.ModelRecorder modelNo, int nCompressionKind, AcCommon.SystemAdmin.eSaOptionsRecorder nDatType, ComboBoxExt cmb, int nBeginItem, int nStringType)
        {
            if (cmb == null)
            {
                return;
            }

            // Clear item in target combo box.
            cmb.Clear();
            int[] data = null;
            string strMsg;
            bool res = false;

            // The property kind selects the lookup. Compression type and frame rate depend on both
            // the recorder model and the compression kind, resolution depends only on the model,
            // and quality depends only on the compression kind. Any other kind leaves res false.
            if (nPropKind == (int)ePropertyTypes.SAPR_CompressionType
                || nPropKind == (int)ePropertyTypes.SAPR_FrameRate)
            {
                res = OptCtrl.GetOptionsByRecCompress(nPropKind, (int)modelNo, nCompressionKind, ref data);
            }
            else if (nPropKind == (int)ePropertyTypes.SAPR_Resolution)
            {
                res = OptCtrl.GetOptionsByRecModel(nPropKind, (int)modelNo, ref data);
            }
            else if (nPropKind == (int)ePropertyTypes.SAPR_Quality)
            {
                res = OptCtrl.GetOptionsByCompress(nPropKind, nCompressionKind, ref data);
            }

            // On a failed lookup or an unhandled kind, the combo is left cleared and no item is
            // selected, unlike AddItem, which always sets its first item. When res is true, data
            // is read without a null check, so a successful lookup must fill it.
            if (res)
            {
                if (nStringType == (int)eGetStringType.ComString)
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        strMsg = MainApp.ComString.GetString((int)nDatType, data[i]);
                        cmb.Add(data[i], strMsg);
                    }
                }
                else if (nStringType == (int)eGetStringType.RecString)
                {

                    for (int i = 0; i < data.Length; i++)
                    {
                        strMsg = MainApp.RecString.GetString(modelNo, nDatType, data[i]);
                        cmb.Add(data[i], strMsg);
                    }
                }

                // nBeginItem is an item key, the same option value passed to Add, not a list
                // position.
                cmb.SetInternalVal(nBeginItem);
            }
        }


        /// <summary>
        /// Compare the selected image compression with the image compression shown in the list view.
        /// </summary>
        /// <param name="SelectImageCompression">The selected image compression.</param>
        /// <param name="ListViewImageCompression">The image compression shown in the list view.</param>
        /// <returns>True if both have the same value of image compression.</returns>
        public static bool ChkCompression(int SelectImageCompression, int ListViewImageCompression)
        {
            if (SelectImageCompression == ListViewImageCompression)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check the camera whether support audio communication or not.
        /// </summary>
        /// <param name="CAMmodel">Camera's model number</param>
        /// <param name="chk_propRec">Recorder property</param>
        /// <returns>True the camera supports audio communication , False the camera doesn't support audio communication</returns>
        public static bool chkAudio(int CAMmodel, PropRecorder chk_propRec)
        {
            // A null recorder is reported to the user with a modal box before returning false, so
            // callers get no exception.
            if (chk_propRec == null)
            {
                System.Windows.Forms.MessageBox.Show("Bad param. CommonWizardUserControl.chkAudio", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Only the two GS15 recorder models can pass. Every other model returns false without
            // the camera being examined.
            if (((int)AcCommon.SystemAdmin.ModelRecorder.SATL_MODEL_NV_GS15 == chk_propRec.ModelNo)
                || ((int)AcCommon.SystemAdmin.ModelRecorder.SATL_MODEL_NV_GS15_1 == chk_propRec.ModelNo))
            {
                if (CheckModelVersion.IsValidVoiceOfRec(chk_propRec.ModelNo, chk_propRec.Version))
                {
                    SADeviceProperty prop = null;
                    int result;
                    // A fresh property object is built from the camera model alone, so the answer
                    // depends on what that model supports, not on a particular connected camera.
                    result = SADeviceProperty.CreateInstance(AcCommon.SystemAdmin.eSaDeviceKinds.Camera, CAMmodel, ref prop);
                    if (SADeviceProperty.IsSuccess(result) == false)
                    {
                        return false;
                    }

                    PropCamera propCam = (PropCamera)prop;

                    // Broadcast-data support is the marker taken as audio capability; lacking it
                    // falls through to false.
                    if (propCam.IsSupportProperty((int)ePropertyTypes.SAP_BroadCastData))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Check the camera model matches the SD_Memory install or not.
        /// </summary>
        /// <param name="cameraModelNo">Camera's model number</param>
        /// <param name="ImageCompression">Selected image compression</param>
        /// <param name="ipAddr">Camera's address</param>
        /// <returns>True or False</returns>
        public static bool chkSDMemory(int cameraModelNo, int ImageCompression, InfoIpAddr ipAddr)
        {
            PropCamera propCam = null;
            // Unlike chkAudio, this looks up the stored property of the specific camera at ipAddr.
            // A camera that is not found, or that lacks internal recording, fails at once.
            if (!MainApp.DevicePropertyCtrl.FindPropertyCamera(ipAddr, cameraModelNo, ref propCam))
            {
                return false;
            }
            if (!propCam.IsSupportProperty((int)ePropertyTypes.SAP_CAM_RecordInternal))
            {
                return false;
            }

            // Only D1-size compression is restricted. Every other compression kind returns true
            // once internal recording is supported.
            if (ImageCompression == (int)eCompressionKind.COMPRESSKIND_D1SIZE)
            {
                // When the camera does not report install state or card size, the SD check is
                // skipped and the result is true.
                if (propCam.IsSupportProperty((int)ePropertyTypes.SAP_CAM_InstalledSDMemory) &&
                    propCam.IsSupportProperty((int)ePropertyTypes.SAP_CAM_SDMemorySize))
                {
                    int Installed = (int)propCam.GetValue((int)ePropertyTypes.SAP_CAM_InstalledSDMemory);
                    int SD_Size = (int)propCam.GetValue((int)ePropertyTypes.SAP_CAM_SDMemorySize);
                    // SD_Memory installed with a size of 64M
                    if ((int)(eSDMemoryKind.SDMEMORYKIND_EXIST_SD) == Installed &&
                        (int)(eSDMemorySize.SD_MEMORY_SIZE_64M) == SD_Size)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the other fillers, this throws on bad arguments or a failed option query instead
        /// of returning quietly. It also sets no selected item, so the caller must choose one
        /// afterwards.
        /// </summary>
        public static void AddComboBoxItems(PropRecorder recorderProperty, int propertyType, ComboBoxExt comboBox)
        {
            if (recorderProperty == null)
            {
                throw new ArgumentNullException("recorderProperty");
            }
            if (comboBox == null)
            {
                throw new ArgumentNullException("comboBox");
            }
            comboBox.Clear();
            System.Collections.ObjectModel.ReadOnlyCollection<int> options = null;
            int ret = recorderProperty.GetOption(propertyType, ref options);
            if (!SADeviceProperty.IsSuccess(ret) || options == null)
            {
                throw new AdminConsoleException(MessageNumberConst.MSG0019_S_DP_GET_AVAILABLE_PROPERTY_VALUES_FAILED);
            }
            for (int i = 0, n = options.Count; i < n; ++i)
            {
                // Each item's key is the raw option value, and its text is the recorder's own
                // string form of that value for the given property type.
                comboBox.Add(options[i], recorderProperty.GetValueToString(propertyType, options[i]));
            }
        }
        #endregion
    }
}
