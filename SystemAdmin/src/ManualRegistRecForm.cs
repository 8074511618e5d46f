/*
 * Lets the operator enter or edit a recorder's network settings and the cameras registered to it,
 * then writes them back into a PropRecorder. The PropRecorder constructor switches to EDIT mode;
 * the model-number constructor stays in NEW mode, where Load creates a fresh recorder with default
 * addresses. Load builds one tab page per 16 channels, each row cloned from the hidden designer
 * template row, and fills the rows from the recorder. Changing a row's camera refreshes that row's
 * model, port and compression columns. The save button validates with CheckValues, and only then
 * writes through SaveValues and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;
using AcDocument = Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    public partial class ManualRegistRecForm : CommonForm
    {
        /// <summary>
        /// Word IDs passed to CmnApp.WordCtrl.GetWord for captions, and to ShowErrMsg for error
        /// text and titles. Some names share a value (LBL_IPADDR and LblIPAddress, CAMERA_TAB and
        /// RegCamTabName), so they resolve to the same word.
        /// </summary>
        public enum eWordID
        {
            Dummy = 0,
            LBL_CAM_PORT = 200320,
            LBL_PC_PORT = 200321,
            LBL_IPADDR = 10230003,
            BTNSAVE = 30000110,
            BTNCANCEL = 10200041,
            ERR_REPEAT_TITLE = 40000000,
            ERR_REPEAT_TEXT = 40000001,
            ERR_TITLE = 40000002,
            ERR_TEXT = 40000003,
            LblAsm100 = 200340,
            LblHttpPortNo = 10230004,
            CAMERA_TAB = 200348,
            LblIPAddress = 10230003,
            LblCompression = 200345,
            LblModel = 30000122,
            BarBar = 10000002,
            RegCamTabName = 200348,
            LblDescription = 200372,
        }

        /// <summary>
        /// Page indices of the camera tab control; within this class only ClearTabInfo compares
        /// against them.
        /// </summary>
        private enum ePageNo
        {
            NO1 = 0,
            NO2,
            MAX
        }

        /// <summary>
        /// NO_OF_LINE_PER_PAGE is the number of camera rows per tab page. It sets the page count,
        /// the row layout, the tab captions and the row index used by the string overload of
        /// GetRegistCameraInfo.
        /// </summary>
        private enum eParm
        {
            NO_OF_LINE_PER_PAGE = 16
        }

        /// <summary>
        /// 録画機のポート（IpAddrInfo の添え字）
        /// </summary>
        private enum PORT_TYPE
        {
            /// <summary>
            /// Load passes these both as the port type to SetIPAddrSplitByOctet and as the array
            /// index, so SaveValues can write IpAddrInfo[0] and [1] directly.
            /// </summary>
            CAMERAPORT = 0,
            PCPORT = 1,
        }

        /// <summary>
        /// Column order within each row's Control[] in m_camInfos. Max is the array length, so a
        /// new column must be added before Max and given a control in
        /// CreateRegistCameraInfoControls.
        /// </summary>
        protected enum eCamInfos
        {
            SeqNo,
            IPAddrModel,
            Compression,
            ModelNo,
            HttpPortNo,
            Max
        }

        /// <summary>
        /// The int-only constructor leaves m_dispMode at its default value 0, which is NEW; only
        /// the PropRecorder constructor sets EDIT.
        /// </summary>
        protected enum eDispMode
        {
            NEW = 0,    //新規編集
            EDIT,       //レジスタ編集
        }

        #region -- メンバ --
        /// <summary>
        /// Recorder being edited. It is handed in for EDIT and created in Load for NEW, so it is
        /// null until Load has run when the form was opened with a model number.
        /// </summary>
        protected AcDocument.PropRecorder m_PropRec;
        /// <summary>
        /// Number of camera channels the recorder supports, read in Load. It bounds the channel
        /// loops in SaveValues and the range check in GetRegCameraIpAddrString.
        /// </summary>
        protected int m_MaxChCnt;
        /// <summary>
        /// Tab pages in order, rebuilt in Load after all pages have been created.
        /// </summary>
        protected List<TabPage> m_TabPagesCamera = new List<TabPage>();
        /// <summary>
        /// One Control[] per channel, indexed by eCamInfos. Rows are appended page by page, so the
        /// list index equals the zero-based channel number.
        /// </summary>
        protected List<Control[]> m_camInfos;
        protected eDispMode m_dispMode;
        /// <summary>
        /// Recorder model number, -1 until a constructor sets it; Load overwrites it with the model
        /// of m_PropRec.
        /// </summary>
        protected int m_nRecModelNo = -1;
        #endregion

        #region -- プロパティ --
        public AcDocument.PropRecorder PropRec
        {
            get { return m_PropRec; }
        }

        public int RecorderModelNo
        {
            get { return m_nRecModelNo; }
            set { m_nRecModelNo = value; }
        }

        /// <summary>
        /// Octets come from the four camera-port boxes, first box first, and are combined by
        /// DevicePropertyCtrl.ConvertIPAddress.
        /// </summary>
        public int CamPortIP
        {
            get 
            {
                return MainApp.DevicePropertyCtrl.ConvertIPAddress(txtCamIp1.Text, txtCamIp2.Text, txtCamIp3.Text, txtCamIp4.Text);
            }
            // The setter puts the least significant byte in the first box: 0x0100A8C0 gives 192,
            // 168, 0, 1. Masking with 0xff000000 before the shift keeps the top octet within
            // 0..255 even when value is negative.
            set 
            {
                txtCamIp1.Text = ((0xff & value)).ToString();
                txtCamIp2.Text = ((0xff00 & value) >> 8).ToString();
                txtCamIp3.Text = ((0xff0000 & value) >> 16).ToString();
                txtCamIp4.Text = ((0xff000000 & value) >> 24).ToString();
            }
        }

        /// <summary>
        /// Same octet order as CamPortIP, applied to the PC-port boxes.
        /// </summary>
        public int PcPortIP
        {
            get 
            {
                return MainApp.DevicePropertyCtrl.ConvertIPAddress(txtPcIp1.Text, txtPcIp2.Text, txtPcIp3.Text, txtPcIp4.Text);
            }
            set 
            {
                txtPcIp1.Text = ((0xff & value)).ToString();
                txtPcIp2.Text = ((0xff00 & value) >> 8).ToString();
                txtPcIp3.Text = ((0xff0000 & value) >> 16).ToString();
                txtPcIp4.Text = ((0xff000000 & value) >> 24).ToString();
            }
        }

        public int MaxChCnt
        {
            get { return m_MaxChCnt; }
        }

        /// <summary>
        /// The constructor replaces this with the four ASM100 host boxes in order. SaveValues and
        /// Load copy them one-to-one to and from PropRec.ConnectASM100IpHosts.
        /// </summary>
        protected TextBoxExt[] m_Asm100IPs = { null, null, null, null }; 
        #endregion

        #region -- コンストラクタ --

        /// <summary>
        /// Chains to the model-number constructor first, using -1 when propRec is null. Only then
        /// does it store the recorder and switch to EDIT, so everything the other constructor sets
        /// up is already in place.
        /// </summary>
        public ManualRegistRecForm(AcDocument.PropRecorder propRec) : this(propRec != null ? propRec.ModelNo : -1)
        {
            m_PropRec = propRec;
            m_dispMode = eDispMode.EDIT;
        }

        /// <summary>
        /// Builds the designer controls and localizes the captions; the recorder itself is not
        /// needed until Load.
        /// </summary>
        public ManualRegistRecForm(int nModelNo)
        {
            InitializeComponent();

            RecorderModelNo = nModelNo;

            // ボタンメンテナンス
            btnSave.Text   = CmnApp.WordCtrl.GetWord((int)eWordID.BTNSAVE);
            btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eWordID.BTNCANCEL);

            // 機種名
            this.Text = SharedInstance.GetModelName(AcCommon.SystemAdmin.eSaDeviceKinds.Recorder, nModelNo);
            
            // カメラポートタイトル
            this.slblCamAddr.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LBL_CAM_PORT);

            // PCポートタイトル
            this.slblPcAddr.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LBL_PC_PORT);

            //HTTPポート番号のラベル
            this.lblHttpPortNo.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblHttpPortNo);
            
            //Asm100IPsラベル
            this.lblIpHostASM.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblAsm100);

            // The host boxes are gathered into an array here so that later loops can handle them
            // by index.
            m_Asm100IPs = new TextBoxExt[] { this.txtIpHostASM1, this.txtIpHostASM2, this.txtIpHostASM3, this.txtIpHostASM4 };
            // ヘッダー
            this.lblHdrIPAddr.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblIPAddress);
            this.lblHdrCompress.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblCompression);
            this.lblHdrModel.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblModel);
            this.lblHdrHttpPortNo.Text = this.lblRecHttpPortNo.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblHttpPortNo);
            this.lblDescription.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblDescription);

            // テキストボックスを数値限定、文字数限定メンテナンス
            this.txtCamIp1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtCamIp2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtCamIp3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtCamIp4.SetInputMode(TextBoxExt.InputMode.Numeric);
            // Three digits fit any octet; values outside 0..255 are left to the checks in
            // CheckValues.
            this.txtCamIp1.MaxLength = 3;
            this.txtCamIp2.MaxLength = 3;
            this.txtCamIp3.MaxLength = 3;
            this.txtCamIp4.MaxLength = 3;
            
            this.txtPcIp1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtPcIp2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtPcIp3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtPcIp4.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtPcIp1.MaxLength = 3;
            this.txtPcIp2.MaxLength = 3;
            this.txtPcIp3.MaxLength = 3;
            this.txtPcIp4.MaxLength = 3;
            
            this.txtRecHttpPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            // Five digits hold any port number; the value itself is checked in CheckValues.
            this.txtRecHttpPortNo.MaxLength = 5;

            int iMaxCount = this.m_Asm100IPs.Length;
            for (int n = 0; n < iMaxCount; n++)
            {
                // Host boxes use the HankakuHinshi mode with '.', '_' and '-' passed as extra
                // allowed characters, up to 255 characters each.
                this.m_Asm100IPs[n].SetInputMode(TextBoxExt.InputMode.HankakuHinshi, "._-");
                this.m_Asm100IPs[n].MaxLength = 255;
            }

            // pnlItems and its children are only the template for the rows built in Load, so the
            // original stays hidden. The model and port template labels start with the BarBar
            // word, which replaces the caption set on lblHttpPortNo earlier in this constructor.
            pnlItems.Visible = false;
            this.lblModelName.Text = this.lblHttpPortNo.Text = CmnApp.WordCtrl.GetWord((int)eWordID.BarBar);
        }
        #endregion

        #region メッセージハンドラ
        /// <summary>
        /// Runs when a row's camera combo changes. The row index comes from the combo's Tag, which
        /// holds the zero-based channel set when the row was built.
        /// </summary>
        private void cmbIPAddrSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBoxExt cboIP = (ComboBoxExt)sender;
            CmbIPAddrItem item = (CmbIPAddrItem)cboIP.SelectedItem;
            if (null == item)
            {
                return;
            }

            int nIdx = (int)cboIP.Tag;
            string str;
            // The placeholder item has no camera: the row's model and port labels go back to
            // BarBar and compression goes to internal value 0. The compression list is left as it
            // was.
            if (null == item.PropCam)
            {
                str = CmnApp.WordCtrl.GetWord((int)eWordID.BarBar);

                ((ComboBoxExt)this.m_camInfos[nIdx][(int)eCamInfos.Compression]).SetInternalVal(0);
                this.m_camInfos[nIdx][(int)eCamInfos.ModelNo].Text = str;
                this.m_camInfos[nIdx][(int)eCamInfos.HttpPortNo].Text = str;
            }
            else
            {
                this.m_camInfos[nIdx][(int)eCamInfos.ModelNo].Text = SADeviceProperty.GetModelName(AcCommon.SystemAdmin.eSaDeviceKinds.Camera, item.PropCam.ModelNo);
                
                this.m_camInfos[nIdx][(int)eCamInfos.HttpPortNo].Text =
                                        item.PropCam.IpAddrInfo.HttpPortNo.ToString();

                ComboBoxExt cmb = (ComboBoxExt)this.m_camInfos[nIdx][(int)eCamInfos.Compression];
                int nCurInternalVal = cmb.GetInternalVal();

                ReadOnlyCollection<int> ReadOnlyCol = null;
                // The list is rebuilt only when the camera reports its COMPRESS options; if that
                // call fails, the row keeps its previous entries.
                int nRet = item.PropCam.GetOption((int)AcCommon.SystemAdmin.ePropCamIndex.COMPRESS, ref ReadOnlyCol);
                if (SADeviceProperty.IsSuccess(nRet))
                {
                    cmb.Clear();

                    foreach (int i in ReadOnlyCol)
                    {
                        cmb.Add(i, item.PropCam.GetValueToString((int)AcCommon.SystemAdmin.ePropCamIndex.COMPRESS, i));
                    }

                    // Keeps the user's compression if the new camera also offers it; otherwise the
                    // value falls back to 0.
                    if (!cmb.SetInternalVal(nCurInternalVal))
                    {
                        cmb.SetInternalVal(0);
                    }
                }
            }
        }
        #endregion

        #region -- publicメソッド --
        /// <summary>
        /// Builds a RegistCameraInfo from channel nChNo's row controls. The int GetRegistCameraInfo
        /// answers only IPAddrModel and Compression, so only the address and compression come from
        /// the row. The model and HTTP port calls return false and leave those fields as the new
        /// object holds them. The subnet mask is always the application's own.
        /// </summary>
        public Lorvolin.Bus.AdminConsole.AcDocument.RegistCameraInfo GetRegCameraInfo(int nChNo)
        {
            AcDocument.RegistCameraInfo info = new AcDocument.RegistCameraInfo();
            int nValue = -1;

            if (this.GetRegistCameraInfo(eCamInfos.ModelNo, nChNo, ref nValue))
            {
                info.ModelNo = nValue;
            }
            if (this.GetRegistCameraInfo(eCamInfos.IPAddrModel, nChNo, ref nValue))
            {
                info.IpAddrInfo.IpAddr = nValue;
            }
            if (this.GetRegistCameraInfo(eCamInfos.HttpPortNo, nChNo, ref nValue))
            {
                info.IpAddrInfo.HttpPortNo = nValue;
            }
            if (this.GetRegistCameraInfo(eCamInfos.Compression, nChNo, ref nValue))
            {
                info.ImageCompression = nValue;
            }
            info.IpAddrInfo.SubnetIpAddr = MainApp.MySubnetMask;
            return info;
        }

        /// <summary>
        /// Reads the stored recorder data, not the row controls, so it shows what is registered
        /// rather than what is currently selected. A channel at or above MaxChCnt gives an empty
        /// string.
        /// </summary>
        public string GetRegCameraIpAddrString(int nChNo)
        {
            if (m_MaxChCnt <= nChNo)
            {
                return string.Empty;
            }
            return AcCommon.ConvertIp.ToString((PropRec.RegistCamera[nChNo]).IpAddrInfo.IpAddr);
        }
        #endregion

        #region -- private --
        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 入力チェック
            if (false == this.CheckValues() )
            {
                return;
            }

            // 保存
            this.SaveValues();

            // The dialog closes with OK only after validation and saving both succeed; a failed
            // check returns early and keeps the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckValues()
        { 
            // パラメータチェックをする
            AcDocument.PropRecorder propRec = null;

            // カメラポート
            int nFormatType = 0;
            // The IpFormat result must have bits 0 and 2 set, or bits 1 and 2 set. So 5, 6 and 7
            // pass, while 4 fails, and 3 fails because 3 & 5 is 1 and 3 & 6 is 2.
            nFormatType = AcCommon.CheckParam.IpFormat( this.txtCamIp1.Text + "."+this.txtCamIp2.Text + "."+this.txtCamIp3.Text + "."+this.txtCamIp4.Text );
            if ((nFormatType & 5) != 5 && (nFormatType & 6) != 6)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, this.txtCamIp1); // ####4001:IPアドレスの入力に誤りがあります。(書式)
                return false;
            }
            // IpValid on the combined address must return 0. Unlike the other failures, this one
            // also selects and focuses the first camera box before showing the message.
            if (AcCommon.CheckParam.IpValid(CamPortIP, 0, 0, 1) != 0)
            {
                this.txtCamIp1.SelectAll();
                this.txtCamIp1.Focus();
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, this.txtCamIp1); // ####4001:IPアドレスの入力に誤りがあります。(書式)
                return false;
            }
            // The camera port may not equal this PC's own address.
            if (MainApp.MyIpAddr.IpAddr == CamPortIP)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, this.txtCamIp1); // ####4000:入力したIPアドレスは既に使用されています。
                return false;
            }
            
            // PCポート
            if (AcDocument.PropRecorder.IsValidPCPort(this.RecorderModelNo))
            {
                // The PC-port checks run only for models with a PC port. They apply the same rules
                // as the camera port, and the PC address may also not equal the camera port.
                nFormatType = AcCommon.CheckParam.IpFormat( this.txtPcIp1.Text + "."+this.txtPcIp2.Text + "."+this.txtPcIp3.Text + "."+this.txtPcIp4.Text );
                if ((nFormatType & 5) != 5 && (nFormatType & 6) != 6)
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, this.txtPcIp1); // ####4001:IPアドレスの入力に誤りがあります。(書式)
                    return false;
                }
                if (AcCommon.CheckParam.IpValid(PcPortIP, 0, 0, 1) != 0)
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, this.txtPcIp1); // ####4001:IPアドレスの入力に誤りがあります。(書式)
                    return false;
                }
                if (MainApp.MyIpAddr.IpAddr == PcPortIP)
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, this.txtPcIp1); // ####4000:入力したIPアドレスは既に使用されています。
                    return false;
                }
                if (CamPortIP == PcPortIP)
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, this.txtCamIp1); // ####4000:入力したカメラポードは既に使用されています。
                    return false;
                }
            }

            // Checks for addresses used by other registered recorders run only in NEW mode; in
            // EDIT mode Load disables the address panels.
            if (eDispMode.NEW == m_dispMode )
            {
                // 登録済みレコーダの存在を確認する
                if (MainApp.DevicePropertyCtrl.FindPropRecorderExtByIP(CamPortIP, ref propRec))
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, this.txtCamIp1); // ####4000:入力したIPアドレスは既に使用されています。
                    return false;
                }
                if (AcDocument.PropRecorder.IsValidPCPort(this.RecorderModelNo) && MainApp.DevicePropertyCtrl.FindPropRecorderExtByIP(PcPortIP, ref propRec))
                {
                    MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, this.txtPcIp1); // ####4000:入力したPCのIPアドレスは既に使用されています。
                    return false;
                }
            }

            // 接続HTTPポート番号
            int nHttpPortNo;
            // TryParse fails on empty or non-numeric text, and ProtocolPortNum must return 0 for
            // the port given the application's reserved HTTP ports. These checks run in every
            // mode, so SaveValues can convert the text without failing.
            if (!int.TryParse(this.txtRecHttpPortNo.Text, out nHttpPortNo) || 0 != AcCommon.CheckParam.ProtocolPortNum(nHttpPortNo, MainApp.ReservedHttpPorts))
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, this.txtRecHttpPortNo);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 値を保存する
        /// </summary>
        private void SaveValues()
        {
            // Both port entries are written whether or not the model has a PC port, and they share
            // the one HTTP port typed in the box.
            PropRec.IpAddrInfo[0].IpAddr = CamPortIP;
            PropRec.IpAddrInfo[1].IpAddr = PcPortIP;

            PropRec.IpAddrInfo[0].HttpPortNo = System.Convert.ToInt32(txtRecHttpPortNo.Text);
            PropRec.IpAddrInfo[1].HttpPortNo = PropRec.IpAddrInfo[0].HttpPortNo;
            // Writes the four host boxes in order, so ConnectASM100IpHosts needs at least four
            // entries.
            for (int n = 0; n < this.m_Asm100IPs.Length; n++)
            {
                PropRec.ConnectASM100IpHosts[n] = this.m_Asm100IPs[n].Text;
            }

            bool bChanged = false;
            int nComp = -1;
            // Each channel is first removed from the recorder and then registered again only if
            // its row names a real camera. Rows that are empty or on the placeholder stay removed.
            for (int n = 0; n < m_MaxChCnt; n++)
            {
                ComboBoxExt cmb = (ComboBoxExt)m_camInfos[n][(int)eCamInfos.IPAddrModel];

                MainApp.DevicePropertyCtrl.RemoveRegistCamera(PropRec, n);

                // カメラの登録
                if (null == cmb.SelectedItem)
                {
                    continue;
                }

                CmbIPAddrItem item = (CmbIPAddrItem)cmb.SelectedItem;
                if (null == item.PropCam)
                {
                    continue;
                }

                // カメラの圧縮方式が変わっているか
                int nPreCompress = PropRec.RegistCamera[n].ImageCompression;
                // Compression, address and model are taken before RegistCamera writes the chosen
                // camera into slot n, so they can be compared with the new choice.
                int nPreIpaddr = PropRec.RegistCamera[n].IpAddrInfo.IpAddr;
                int nPreModelNo = PropRec.RegistCamera[n].ModelNo;

                // RegistCamera fills slot n from the selected camera; the row's compression then
                // overrides the stored ImageCompression.
                DeviceProperty.RegistCamera(PropRec, n, item.PropCam);
                if (GetRegistCameraInfo(eCamInfos.Compression, n, ref nComp))
                {
                    bChanged = false;

                    // A channel counts as changed when its compression, model or address differs
                    // from before, e.g. the same camera switched from H.264 to MJPEG.
                    if (nPreCompress != nComp
                        || nPreModelNo != item.PropCam.ModelNo
                        || nPreIpaddr != item.PropCam.IpAddrInfo.IpAddr)
                    {
                        bChanged = true;
                    }
                    PropRec.RegistCamera[n].ImageCompression = nComp;

                    // Changed channels, and every registered channel in NEW mode, have their
                    // camera properties updated, but only when FindPropertyCamera finds that
                    // camera.
                    if (bChanged || eDispMode.NEW == m_dispMode)
                    {
                        AcDocument.PropCamera propCam = null;
                        if (MainApp.DevicePropertyCtrl.FindPropertyCamera(PropRec.RegistCamera[n].IpAddrInfo, PropRec.RegistCamera[n].ModelNo, ref propCam))
                        {
                            MainApp.DevicePropertyCtrl.UpdateRegisteredCameraProperty(PropRec, propCam, n);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Finishes setup that needs the recorder. In NEW mode it creates one from the model number
        /// with default addresses; in EDIT mode it locks the address fields. It then sizes the
        /// channel list, builds the rows and fills every field from m_PropRec.
        /// </summary>
        private void ManualRegistRecForm_Load(object sender, EventArgs e)
        {
            if (eDispMode.NEW == this.m_dispMode)
            {
                //**************************************************
                //* カメラポートとPCポートのデフォルト値を表示
                //**************************************************
                this.CamPortIP = AcCommon.ConvertIp.ToInt("192.168.0.250");
                this.PcPortIP = AcCommon.ConvertIp.ToInt("192.168.1.250");

                SADeviceProperty propDev = null;
                // CreateInstance fills propDev by ref; a null result aborts the load with
                // AdminConsoleException.
                SADeviceProperty.CreateInstance(AcCommon.SystemAdmin.eSaDeviceKinds.Recorder, RecorderModelNo, ref propDev);
                if (null == propDev)
                {
                    throw new AcCommon.AdminConsoleException();
                }

                m_PropRec = (AcDocument.PropRecorder)propDev;
                // The defaults are also written into the new recorder, with this PC's subnet mask
                // and gateway. The PC port gets them only if the model has one, copying the camera
                // port's mask and gateway.
                m_PropRec.IpAddrInfo[0].IpAddr = AcCommon.ConvertIp.ToInt("192.168.0.250");
                m_PropRec.IpAddrInfo[0].SubnetIpAddr = MainApp.MySubnetMask;
                m_PropRec.IpAddrInfo[0].GatewayIpAddr = MainApp.MyGatewayAddr;

                if (m_PropRec.IsValidPCPort())
                {
                    m_PropRec.IpAddrInfo[1].IpAddr = AcCommon.ConvertIp.ToInt("192.168.1.250");
                    m_PropRec.IpAddrInfo[1].SubnetIpAddr = m_PropRec.IpAddrInfo[0].SubnetIpAddr;
                    m_PropRec.IpAddrInfo[1].GatewayIpAddr = m_PropRec.IpAddrInfo[0].GatewayIpAddr;
                }
            }
            else if (eDispMode.EDIT == m_dispMode)
            {
                // In EDIT mode the address and HTTP port fields are read-only, but CheckValues
                // still validates their contents.
                this.pnlCamIP.Enabled = false;
                this.pnlPcIP.Enabled = false;
                this.pnlRecHttpPortNo.Enabled = false;
            }

            // Re-read from m_PropRec so that later checks such as IsValidPCPort use the recorder
            // that was actually loaded.
            this.RecorderModelNo = this.m_PropRec.ModelNo;

            // 録画機毎の最大登録カメラ台数
            this.m_MaxChCnt = this.m_PropRec.GetMaximumPropertyItemCount((int)AcCommon.SystemAdmin.ePropDevCommon.REGIST_CAMERA);

            // PC IPポートの表示
            bool bPCPort = m_PropRec.IsValidPCPort();
            // Models without a PC port hide its boxes and caption; CheckValues skips the PC checks
            // for them as well.
            pnlPcIP.Visible = bPCPort;
            slblPcAddr.Visible = bPCPort;

            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);
            this.CreateRegistCameraInfoControls(m_MaxChCnt);
            this.SuspendLayout();

            //レイアウト再開
            this.ResumeLayout();

            // Cleared first, so running Load again does not duplicate entries.
            m_TabPagesCamera.Clear();

            // TabPageリスト作成
            int iCnt = tabCameraList.TabPages.Count;
            for (int n = 0; n < iCnt; n++)
            {
                // These captions replace the CAMERA_TAB captions set while the rows were built.
                // Page n reads NO_OF_LINE_PER_PAGE*n+1 to NO_OF_LINE_PER_PAGE*(n+1), so page 1
                // gives 17 and 32.
                tabCameraList.TabPages[n].Text = string.Format(CmnApp.WordCtrl.GetWord((int)eWordID.RegCamTabName),
                                             n * (int)eParm.NO_OF_LINE_PER_PAGE + 1,
                                             (n + 1) * (int)eParm.NO_OF_LINE_PER_PAGE);
                m_TabPagesCamera.Add(tabCameraList.TabPages[n]);
            }

            int nNo = (int)PORT_TYPE.CAMERAPORT;
            // The address boxes are refilled from the recorder, so in NEW mode the defaults just
            // written are shown again, this time through the recorder.
            this.SetIPAddrSplitByOctet(nNo, m_PropRec.IpAddrInfo[nNo].IpAddr);

            nNo = (int)PORT_TYPE.PCPORT;
            this.SetIPAddrSplitByOctet(nNo, m_PropRec.IpAddrInfo[nNo].IpAddr);

            // The HTTP port is read from the PC-port entry; SaveValues writes the same value to
            // both entries.
            this.txtRecHttpPortNo.Text = m_PropRec.IpAddrInfo[(int)PORT_TYPE.PCPORT].HttpPortNo.ToString();
            iCnt = this.m_Asm100IPs.Length;
            for (int n = 0; n < iCnt; n++)
            {
                this.m_Asm100IPs[n].Text = m_PropRec.ConnectASM100IpHosts[n];
            }

            AcDocument.RegistCameraInfo regCamInfo = null;
            for (int n = 0; n < m_MaxChCnt; n++)
            {
                // Only channels whose slot reads without error and has m_bRegistCamera set are
                // filled; the others keep the placeholder and BarBar texts. The IP/model combo is
                // set before compression because the selection handler rebuilds the compression
                // list.
                if (0 <= m_PropRec.GetRegistCamera(n, out regCamInfo) && regCamInfo.m_bRegistCamera)
                {
                    this.SetRegistCameraInfo(n, eCamInfos.IPAddrModel, regCamInfo);
                    this.SetRegistCameraInfo(n, eCamInfos.Compression, regCamInfo);
                    this.SetRegistCameraInfo(n, eCamInfos.ModelNo, regCamInfo);
                    this.SetRegistCameraInfo(n, eCamInfos.HttpPortNo, regCamInfo);
                }
            }
        }

        /// <summary>
        /// 行のひな形パネルと同じ位置・大きさ・見た目の空のパネルを作ります。
        /// </summary>
        private static Panel ClonePanel(Panel pnlTemplate)
        {
            // Only geometry and appearance are copied, not child controls, so callers add their
            // own.
            Panel pnl = new Panel();
            pnl.Location = pnlTemplate.Location;
            pnl.Size = pnlTemplate.Size;
            pnl.BackColor = pnlTemplate.BackColor;
            pnl.BorderStyle = pnlTemplate.BorderStyle;
            pnl.Font = pnlTemplate.Font;
            return pnl;
        }

        /// <summary>
        /// Fills one port's four boxes from a packed address by formatting it with
        /// ConvertIp.ToString and splitting on dots. Boxes without a matching part keep their text,
        /// and a port type other than CAMERAPORT or PCPORT changes nothing.
        /// </summary>
        private void SetIPAddrSplitByOctet(int nPortType, int nIPv4Addr)
        {
            string strIpAddr = AcCommon.ConvertIp.ToString(nIPv4Addr);
            string[] sets = strIpAddr.Split('.');
            if (nPortType == (int)PORT_TYPE.CAMERAPORT)
            {
                if (0 < sets.Length)
                {
                    this.txtCamIp1.Text = sets[0];
                }
                if (1 < sets.Length)
                {
                    this.txtCamIp2.Text = sets[1];
                }
                if (2 < sets.Length)
                {
                    this.txtCamIp3.Text = sets[2];
                }
                if (3 < sets.Length)
                {
                    this.txtCamIp4.Text = sets[3];
                }
            }
            else if (PORT_TYPE.PCPORT == (PORT_TYPE)nPortType)
            {
                if (0 < sets.Length)
                {
                    this.txtPcIp1.Text = sets[0];
                }
                if (1 < sets.Length)
                {
                    this.txtPcIp2.Text = sets[1];
                }
                if (2 < sets.Length)
                {
                    this.txtPcIp3.Text = sets[2];
                }
                if (3 < sets.Length)
                {
                    this.txtPcIp4.Text = sets[3];
                }
            
            }
        }

        private void ClearTabInfo(int nRecModelNo, int nPageNo)
        {
            // The first row is 0 for page NO1 and NO_OF_LINE_PER_PAGE for NO2. The loop stops at
            // NO_OF_LINE_PER_PAGE and passes null info for each column.
            int nStart = 0;
            if (ePageNo.NO2 == (ePageNo)nPageNo)
            {
                nStart = (int)eParm.NO_OF_LINE_PER_PAGE;
            }

            for (int n = nStart; n < (int)eParm.NO_OF_LINE_PER_PAGE; n++)
            {
                SetRegistCameraInfo(n, eCamInfos.IPAddrModel, null);
                SetRegistCameraInfo(n, eCamInfos.Compression, null);
                SetRegistCameraInfo(n, eCamInfos.ModelNo, null);
                SetRegistCameraInfo(n, eCamInfos.HttpPortNo, null);
            }
        }

        /// <summary>
        /// Fills the shared camera and compression lists on the hidden templates. It then adds tab
        /// pages until there is one per NO_OF_LINE_PER_PAGE channels and clones a full row of
        /// controls for each channel into m_camInfos.
        /// </summary>
        private void CreateRegistCameraInfoControls(int nMaxChCnt)
        {
            // カメラ一覧の生成
            //登録カメラとして選択可能なカメラの取得
            AcDocument.PropCamera propCam = null;

            this.m_camInfos = new List<Control[]>();
            // Integer division: 32 channels give 2 pages, and rows are built only for whole pages.
            int nPageCnt = nMaxChCnt / (int)eParm.NO_OF_LINE_PER_PAGE;

            Dictionary<string, int> ipItems = new Dictionary<string, int>();
            cmbIPAddr.Clear();
            // Index 0 is always the placeholder with no camera. SetRegistCameraInfo falls back to
            // it, and the selection handler treats it as empty.
            cmbIPAddr.Items.Add(new CmbIPAddrItem(null));

            int nIndex = 0;
            int nPropCnt = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(AcCommon.SystemAdmin.eSaDeviceKinds.Camera);
            for (int n = 0; n < nPropCnt; n++)
            {
                propCam = MainApp.DevicePropertyCtrl.GetDependencyCameraProperty(n);
                if (null == propCam)
                {
                    continue;
                }
                if (false == PropRec.CanRegistCamera(propCam, true) )
                {
                    continue;
                }

                // 機種名とIPアドレスが全部一致しているもの以外は重複登録可能である
                string strKey = string.Format("{0:d}{1:d}", propCam.ModelNo, propCam.IpAddrInfo.IpAddr);
                // The key joins model number and address with no separator, e.g. model 12 at
                // address 345 gives "12345". Encoders are listed even when their key repeats,
                // other cameras only once. The dictionary keeps the first combo index for each
                // key.
                if (MainApp.DeviceControl.IsEncoder(propCam.ModelNo)
                    || !ipItems.ContainsKey(strKey)
                    )
                {
                    nIndex = cmbIPAddr.Items.Add(new CmbIPAddrItem(propCam));
                    if (!ipItems.ContainsKey(strKey))
                    {
                        ipItems.Add(strKey, nIndex);
                    }
                }
            }
            cmbIPAddr.SelectedIndex = 0;
            // The key-to-index map is kept on the template's Tag, and SetRegistCameraInfo reads it
            // from there, because each row combo's Tag holds its channel instead.
            cmbIPAddr.Tag = ipItems;

            cmbCompress.Clear();
            // The template compression list offers H.264 and MJPEG, with H.264 selected. Choosing
            // a camera replaces a row's list with that camera's own options.
            cmbCompress.Add((int)AcCommon.SystemAdmin.eSaImageCompressionKinds.H264, PropRec.GetValueToString((int)AcCommon.SystemAdmin.ePropRecCommonIndex.REGIST_CAMERA_COMPRESS, AcCommon.SystemAdmin.eSaImageCompressionKinds.H264)); //H.264
            cmbCompress.Add((int)AcCommon.SystemAdmin.eSaImageCompressionKinds.MJPEG, PropRec.GetValueToString((int)AcCommon.SystemAdmin.ePropRecCommonIndex.REGIST_CAMERA_COMPRESS, AcCommon.SystemAdmin.eSaImageCompressionKinds.MJPEG)); //MJPEG
            cmbCompress.SetInternalVal((int)AcCommon.SystemAdmin.eSaImageCompressionKinds.H264);

            int nTabCnt = tabCameraList.TabPages.Count;
            // New pages copy the first page's background, or blue if there is no page; pages are
            // added until the count reaches nPageCnt.
            Color cTabBgColor = Color.Blue;
            if (0 < nTabCnt)
            {
                cTabBgColor = tabCameraList.TabPages[0].BackColor;
            }
            for (int n = 0; n < nPageCnt - nTabCnt; n++)
            {
                tabCameraList.TabPages.Add(string.Empty);
                tabCameraList.TabPages[tabCameraList.TabPages.Count - 1].BackColor = cTabBgColor;
            }

            for (int n = 0; n < nPageCnt; n++)
            {
                // nStart is the 1-based first channel on page n, e.g. 17 for page 1.
                int nStart = n * (int)eParm.NO_OF_LINE_PER_PAGE + 1;
                int nEnd = nStart + (int)eParm.NO_OF_LINE_PER_PAGE;

                tabCameraList.TabPages[n].Text = string.Format(CmnApp.WordCtrl.GetWord((int)eWordID.CAMERA_TAB), nStart, nEnd);

                tabCameraList.TabPages[n].Controls.Add(lblHdrCh.Clone());
                tabCameraList.TabPages[n].Controls.Add(lblHdrIPAddr.Clone());
                tabCameraList.TabPages[n].Controls.Add(lblHdrCompress.Clone());
                tabCameraList.TabPages[n].Controls.Add(lblHdrModel.Clone());
                tabCameraList.TabPages[n].Controls.Add(lblHdrHttpPortNo.Clone());


                Control[] ctrlCamInfos = null;
                Panel pnlParent = null;
                for (int i = 0; i < (int)eParm.NO_OF_LINE_PER_PAGE; i++)
                {
                    ctrlCamInfos = new Control[(int)eCamInfos.Max];

                    Panel pnl = ClonePanel(pnlItems);
                    // Rows stack from the template's position, one template height apart: row 2
                    // sits at 32 + 30*2 = 92.
                    pnl.Location = new System.Drawing.Point((pnlItems.Location.X + 0), (pnlItems.Location.Y + pnlItems.Height * i));

                    ctrlCamInfos[(int)eCamInfos.SeqNo] = lblChNo.Clone();
                    ctrlCamInfos[(int)eCamInfos.SeqNo].Text = (nStart + i).ToString();
                    pnl.Controls.Add(ctrlCamInfos[(int)eCamInfos.SeqNo]);


                    pnlParent = ClonePanel(pnlIPAddr);
                    ctrlCamInfos[(int)eCamInfos.IPAddrModel] = cmbIPAddr.Clone();
                    ((ComboBoxExt)ctrlCamInfos[(int)eCamInfos.IPAddrModel]).SelectedIndexChanged += new System.EventHandler(this.cmbIPAddrSelectedIndexChanged);
                    // Tag holds the zero-based channel, nStart + i - 1, e.g. 16 for the first row
                    // of page 1; cmbIPAddrSelectedIndexChanged uses it to find the row.
                    ctrlCamInfos[(int)eCamInfos.IPAddrModel].Tag = nStart + i - 1;
                    pnlParent.Controls.Add(ctrlCamInfos[(int)eCamInfos.IPAddrModel]);
                    pnl.Controls.Add(pnlParent);


                    pnlParent = ClonePanel(pnlCompress);
                    ctrlCamInfos[(int)eCamInfos.Compression] = cmbCompress.Clone();
                    pnlParent.Controls.Add(ctrlCamInfos[(int)eCamInfos.Compression]);
                    pnl.Controls.Add(pnlParent);


                    ctrlCamInfos[(int)eCamInfos.ModelNo] = lblModelName.Clone();
                    pnl.Controls.Add(ctrlCamInfos[(int)eCamInfos.ModelNo]);

                    ctrlCamInfos[(int)eCamInfos.HttpPortNo] = lblHttpPortNo.Clone();
                    pnl.Controls.Add(ctrlCamInfos[(int)eCamInfos.HttpPortNo]);

                    pnl.Show();

                    tabCameraList.TabPages[n].Controls.Add(pnl);

                    // Rows are appended in page-then-row order, so the list index stays equal to
                    // the channel.
                    this.m_camInfos.Add(ctrlCamInfos);
                }
            }
        }

        /// <summary>
        /// Reads an integer from channel nChNo's row: the chosen camera's address, or 0 for no
        /// selection or the placeholder, or the compression's internal value. Other column types
        /// leave nValue as it is and return false.
        /// </summary>
        private bool GetRegistCameraInfo(eCamInfos infType, int nChNo, ref int nValue)
        {
            bool bRet = false;

            if (eCamInfos.IPAddrModel == infType)
            {
                ComboBoxExt cmb = (ComboBoxExt)m_camInfos[nChNo][(int)eCamInfos.IPAddrModel];
                if (null == cmb.SelectedItem)
                {
                    nValue = 0;
                }
                else
                {
                    CmbIPAddrItem item = (CmbIPAddrItem)cmb.SelectedItem;
                    nValue = (null == item.PropCam) ? 0 : item.PropCam.IpAddrInfo.IpAddr;
                }
                bRet = true;
            }
            else if (eCamInfos.Compression == infType)
            {
                nValue = ((ComboBoxExt)this.m_camInfos[nChNo][(int)eCamInfos.Compression]).GetInternalVal();
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// String overload for the model and port labels. A channel at or above NO_OF_LINE_PER_PAGE
        /// is reduced modulo NO_OF_LINE_PER_PAGE, so channel 20 reads row 4; other column types
        /// return false.
        /// </summary>
        private bool GetRegistCameraInfo(eCamInfos infType, int nChNo, ref string strValue)
        {
            int nIndex = nChNo;
            if (nChNo >= (int)eParm.NO_OF_LINE_PER_PAGE)
            {
                nIndex = nChNo % (int)eParm.NO_OF_LINE_PER_PAGE;
            }
            bool bRet = false;

            if (eCamInfos.ModelNo == infType)
            {
                strValue = this.m_camInfos[nIndex][(int)eCamInfos.ModelNo].Text;
                bRet = true;
            }
            else if (eCamInfos.HttpPortNo == infType)
            {
                strValue = this.m_camInfos[nIndex][(int)eCamInfos.HttpPortNo].Text;
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// Shows one column of stored registration data in channel nChNo's row. For the IP/model
        /// column it looks up the model-and-address key in the template's map; an unknown camera
        /// selects index 0, the placeholder.
        /// </summary>
        private void SetRegistCameraInfo(int nChNo, eCamInfos infType, AcDocument.RegistCameraInfo regCamInfo)
        {
            if (eCamInfos.IPAddrModel == infType)
            {
                ComboBoxExt cmbIP = (ComboBoxExt)m_camInfos[nChNo][(int)eCamInfos.IPAddrModel];
                Dictionary<string, int> ipItems = (Dictionary<string, int>)cmbIPAddr.Tag;
                string strKey = string.Format("{0:d}{1:d}", regCamInfo.ModelNo, regCamInfo.IpAddrInfo.IpAddr);
                int nIndex = 0;

                if (ipItems.ContainsKey(strKey))
                {
                    nIndex = ipItems[strKey];
                }
                cmbIP.SelectedIndex = nIndex;
            }
            else if (eCamInfos.Compression == infType)
            {
                ((ComboBoxExt)this.m_camInfos[nChNo][(int)eCamInfos.Compression]).SetInternalVal(regCamInfo.ImageCompression);
            }
            else if (eCamInfos.ModelNo == infType)
            {
                string str = string.Empty;
                // A model number of -1 shows the BarBar word; any other value is turned into a
                // camera model name.
                if (-1 == regCamInfo.ModelNo)
                {
                    str = CmnApp.WordCtrl.GetWord((int)eWordID.BarBar);
                }
                else
                {
                    str = SADeviceProperty.GetModelName(AcCommon.SystemAdmin.eSaDeviceKinds.Camera, regCamInfo.ModelNo);
                }
                this.m_camInfos[nChNo][(int)eCamInfos.ModelNo].Text = str;
            }
            else if (eCamInfos.HttpPortNo == infType)
            {
                string str = string.Empty;
                // A null info shows BarBar; otherwise the label shows the stored HTTP port.
                if (regCamInfo == null)
                {
                    str = CmnApp.WordCtrl.GetWord((int)eWordID.BarBar);
                }
                else
                {
                    str = regCamInfo.IpAddrInfo.HttpPortNo.ToString();
                }
                this.m_camInfos[nChNo][(int)eCamInfos.HttpPortNo].Text = str;
            }
        }
        #endregion Fields
    }
}
