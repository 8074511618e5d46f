/*
 * Edits one camera's MPEG-4 or H.264 streaming settings on a tab page of the manual registration
 * form. The constructor localizes the labels, fills the combo lists, reads each value from
 * CameraProperty through the m_PropertyTypes key map, and registers every copy checkbox with the
 * parent form. Radio and combo handlers then enable or disable rows as streaming, mode, bit rate
 * and delivery type change, and the mode handler rebuilds the delivery-type list from the model's
 * options. SaveValues converts text boxes without checks of its own, so CheckValues has to pass
 * first; it writes both radio pairs every time and other rows only while they are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// One camera's MPEG-4 streaming tab. It loads values from CameraProperty in the constructor,
    /// checks them in CheckValues and writes them back in SaveValues. Every property ID is looked
    /// up through m_PropertyTypes, so a subclass can point the same controls at other properties.
    /// </summary>
    public class ManualRegistCamTabPageMpeg : ManualRegistCamTabPage
    {
        #region 固有WordID
        /// <summary>
        /// Each member is cast to int at its GetWord call, so the numbers must match the IDs
        /// GetWord looks up, not anything in PropCamera.DeviceProperty.
        /// </summary>
        private enum eWordID
        {
            /// <summary>
            /// The values are word IDs passed to MainApp.GetWord for localized text. They are not
            /// property IDs.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// RadioON and RadioOFF also label the RTSP and CGI mode radios, so changing either
            /// word changes both radio pairs.
            /// </summary>
            RadioON = 10200003,
            RadioOFF = 10200004,
            /// <summary>
            /// The constructor starts the streaming row with this word, and AdjustCameraProperty
            /// later chooses between it and LblMpegDeliveryH264.
            /// </summary>
            LblMpegDeliveryMpeg = 200395,
            /// <summary>
            /// Used only when the parent form's VideoEncodingFormat is H264.
            /// </summary>
            LblMpegDeliveryH264 = 200396,
            /// <summary>
            /// Labels the row that holds the RTSP and CGI mode radios.
            /// </summary>
            LblMpegDeliveryMode = 200376,
            /// <summary>
            /// Looked up only while MainApp.EnableMpegRtspPort is set, because the RTSP row is
            /// hidden otherwise.
            /// </summary>
            LblRtspPortNo = 200378,
            LblMpegResolution = 200379,
            LblMpegQuality = 200380,
            LblMpegRefreshCycle = 200381,
            LblMpegDeliveryType = 200382,
            LblMpegUniImagePortNo1 = 200383,
            LblMpegUniAudioPortNo2 = 200384,
            LblMultAddr = 200385,
            LblMultPortNo = 200386,
            LblMultTTL = 200387,
            /// <summary>
            /// Labels the bit-rate row, whose selection decides whether the quality row is usable.
            /// </summary>
            LblMpeg4BitRate = 200346,
            /// <summary>
            /// Text of the multicast auto-assign button, whose Click handler is wired in
            /// InitializeComponent.
            /// </summary>
            ButtonMulticastAutoSet = 200312,
            /// <summary>
            /// The same tooltip text is put on both the RTSP and the CGI radio.
            /// </summary>
            TipHelpMpegDeliveryModeDes = 200377,
        }
        #endregion

        #region 固有変数
        /// <summary>MPEG-4配信プロパティの項目情報</summary>
        protected Dictionary<PropCamera.DeviceProperty, PropCamera.DeviceProperty> m_PropertyTypes =
                                                            new Dictionary<PropCamera.DeviceProperty, PropCamera.DeviceProperty>();

        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region ビットレート・RTSP・配信モード・マルチキャスト関連
        // RTSPインクルードポート番号用 固有変数 ----------
        /// <summary>MPEG-4 1クライアントあたりのビットレートパネル</summary>
        private Panel pnlMpeg4BitRate;
        /// <summary>MPEG-4 1クライアントあたりのビットレートパネルコントロール</summary>
        protected Panel pnlCtlsMpeg4BitRate;
        /// <summary>MPEG-4 1クライアントあたりのビットレートコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpeg4BitRate;

        /// <summary>RTSPポート番号</summary>
        protected TextBoxExt txtRtspPortNo;
        /// <summary>RTSPポート番号パネル</summary>
        private Panel pnlRtspPortNo;
        /// <summary>RTSPポート番号パネルコントローラ</summary>
        public Panel pnlCtlsRtspPortNo;
        /// <summary>RTSPポート番号範囲名称ラベル</summary>
        protected Label lblRtspPortRange;
        /// <summary>RTSPポート番号名称ラベル</summary>
        protected Label lblRtspPortNo;
        /// <summary>RTSPポート番号コピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyRtspPortNo;

        /// <summary> 配信モード - RTSP </summary>
        protected RadioButton radioMpegDeliveryModeRTSP;
        /// <summary> 配信モード - CGI </summary>
        protected RadioButton radioMpegDeliveryModeCGI;
        /// <summary>配信モードパネル</summary>
        private Panel pnlMpeg4Rtsp;
        /// <summary> 配信モード名称ラベル </summary>
        protected Label lblMpegDeliveryMode;
        /// <summary>配信モード表示切替名称ラベル</summary>
        protected Label lblMpegDelivery;
        /// <summary>配信モードコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegInternetMode;

        // HDR-270Tに対応 マルチキャスト自動割り当てボタン設定出力関連 ----------
        /// <summary> マルチキャスト自動割り当てボタン </summary>
        private System.Windows.Forms.Button btnMulcastAutoSet;

        // HDR-270Tに対応 MPEG-4IPv6関連 ----------
        /// <summary> マルチキャストTTL名称ラベル </summary>
        protected Label lblMpegMultcastTTL;
        /// <summary> 配信方式名称ラベル </summary>
        protected Label lblMpegDeliveryType;
        /// <summary> 解像度名称ラベル </summary>
        protected Label lblMpegResolution;
        /// <summary> 1クライアントあたりのビットレート名称ラベル </summary>
        protected Label lblMpeg4BitRate;
        /// <summary> ユニキャストポート番号２（音声）名称ラベル </summary>
        protected Label lblMpegUniAudioPortNo2;
        /// <summary> 画質名称ラベル </summary>
        protected Label lblMpegQuality;
        /// <summary> マルチキャスアドレス名称ラベル </summary>
        protected Label lblMultcastAddr;
        /// <summary> マルチキャストポート番号名称ラベル </summary>
        protected Label lblMultcastPortNo;
        /// <summary> ユニキャストポート番号１（画像）名称ラベル </summary>
        protected Label lblMpegUniImagePortNo1;
        /// <summary> リフレッシュ周期名称ラベル </summary>
        protected Label lblMpegRefreshCycle;

        /// <summary> マルチキャストTTLパネル </summary>
        private Panel pnlMultTTL;
        /// <summary> マルチキャストTTLテキストボックス </summary>
        protected TextBoxExt txtMultTTL;
        /// <summary> ユニキャストポート番号２（音声）テキストボックス </summary>
        protected TextBoxExt txtMpegUniAudioPortNo2;
        /// <summary> ユニキャストポート番号２（音声）パネル </summary>
        private Panel pnlMpegUniAudioPortNo2;
        /// <summary> 配信方式パネル </summary>
        protected Panel pnlMpegDeliveryType;
        /// <summary> 配信方式コンボボックス </summary>
        protected ComboBoxExt cmbMpegDeliveryType;
        /// <summary> 画質パネル </summary>
        private Panel pnlMpegQuality;
        /// <summary> 画質コンボボックス </summary>
        protected ComboBoxExt cmbMpegQuality;
        /// <summary> マルチキャスアドレスパネル </summary>
        private Panel pnlMultIP;
        /// <summary> マルチキャスアドレスIP2テキストボックス </summary>
        protected TextBoxExt txtMultIP2;
        /// <summary> マルチキャスアドレスIP1テキストボックス </summary>
        protected TextBoxExt txtMultIP1;
        /// <summary> マルチキャスアドレスIP3テキストボックス </summary>
        protected TextBoxExt txtMultIP3;
        /// <summary> マルチキャスアドレスIP4テキストボックス </summary>
        protected TextBoxExt txtMultIP4;
        /// <summary> マルチキャストポート番号パネル </summary>
        private Panel pnlMultPortNo;
        /// <summary> マルチキャストポート番号テキストボックス </summary>
        protected TextBoxExt txtMultPortNo;
        /// <summary> ユニキャストポート番号１（画像）パネル </summary>
        private Panel pnlMpegUniImagePortNo1;
        /// <summary> ユニキャストポート番号１（画像）テキストボックス </summary>
        protected TextBoxExt txtMpegUniImagePortNo1;
        /// <summary> リフレッシュ周期パネル </summary>
        private Panel pnlMpegRefreshCycle;
        /// <summary> リフレッシュ周期コンボボックス </summary>
        protected ComboBoxExt cmbMpegRefreshCycle;
        /// <summary> 解像度コンボボックス </summary>
        protected ComboBoxExt cmbMpegResolution;
        /// <summary> 1クライアントあたりのビットレートコンボボックス </summary>
        protected ComboBoxExt cmbMpeg4BitRate;

        /// <summary> MPEG-4解像度パネル </summary>
        private Panel pnlMpegResolution;
        /// <summary> MPEG-4解像度パネルコントローラ </summary>
        protected Panel pnlCtlsMpegResolution;
        /// <summary>MPEG-4解像度パネルコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegResolution;
        /// <summary>マルチキャストTTLコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMultcastTTL;
        /// <summary> マルチキャストTTLパネルコントローラ </summary>
        protected Panel pnlCtlsMpegMultTTL;
        /// <summary> ユニキャストポート番号２（音声）パネルコントローラ </summary>
        protected Panel pnlCtlsMpegUniAudioPortNo2;
        /// <summary>ユニキャストポート番号２（音声）コピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegUniAudioPortNo2;
        /// <summary> 配信方式パネルコントローラ </summary>
        protected Panel pnlCtlsMpegDeliveryType;
        /// <summary>配信方式パネルコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegDeliveryType;
        /// <summary> 画質パネルコントローラ </summary>
        protected Panel pnlCtlsMpegQuality;
        /// <summary>画質コピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegQuality;
        /// <summary> マルチキャスアドレスパネルコントローラ </summary>
        protected Panel pnlCtlsMultAddr;
        /// <summary>マルチキャスアドレスコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMultcastAddr;
        /// <summary> マルチキャストポート番号パネルコントローラ </summary>
        protected Panel pnlCtlsMultPortNo;
        /// <summary>マルチキャストポート番号コピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMultcastPortNo;
        /// <summary> ユニキャストポート番号１（画像）パネルコントローラ </summary>
        protected Panel pnlCtlsMpegUniImagePortNo1;
        /// <summary>ユニキャストポート番号１（画像）パネルコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegUniImagePortNo1;
        /// <summary> リフレッシュ周期パネルコントローラ </summary>
        protected Panel pnlCtlsMpegRefreshCycle;
        /// <summary>リフレッシュ周期パネルコピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegRefreshCycle;
        /// <summary> 配信モード表示切替パネル </summary>
        private Panel pnlMpegDelivery;
        /// <summary> 配信モード表示切替パネルコントローラ </summary>
        protected Panel pnlCtlsMpegDelivery;
        /// <summary> 配信OFF </summary>
        protected RadioButton radioMpegDeliveryOFF;
        /// <summary> 配信ON </summary>
        protected RadioButton radioMpegDeliveryON;
        /// <summary> 配信モードパネルコントローラ </summary>
        protected Panel pnlCtlsMpegDeliveryMode;
        /// <summary>配信コピー対象チェックボックス</summary>
        private CheckBox chkBoxCopyMpegDelivery;

        //---配信モードCGIの選択状態-------
        /// <summary>
        /// 配信モードCGIが選択されているか
        /// </summary>
        public bool EnableMpegDeliveryModeCGI
        {
            get
            {
                // This reads the radio state directly, so it reflects unsaved edits on the page.
                return this.radioMpegDeliveryModeCGI.Checked;
            }
        }


        // FHD-400対応
        /// <summary>
        /// マルチキャストアドレス生成の基本アドレス
        /// </summary>
        protected int m_basicMulticastAddress;

        /// <summary>
        /// マルチキャストアドレス生成の基本アドレス
        /// </summary>
        public int BasicMulticastAddress
        {
            // This starts at the value set in the constructor and is replaced whenever the
            // auto-assign dialog is confirmed.
            get { return m_basicMulticastAddress; }
        }
       
        #endregion

        #region 初期改修の為、共通と分離対応ため複製
        /// <summary>
        /// マニュアル登録カメラ　タブページ　MPEG-4系
        /// 親コンストラクタ呼び出しをしない
        /// </summary>
        public ManualRegistCamTabPageMpeg()
        {
            // This constructor skips the base constructor's setup, SetupPropertyType and all value
            // loading, so m_PropertyTypes stays empty. Calling any method that indexes it would
            // throw KeyNotFoundException.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 規定のコンストラクタ
        /// </summary>
        /// <param name="parentForm">親フォーム</param>
        /// <param name="propCamera">カメラプロパティ</param>
        public ManualRegistCamTabPageMpeg(ManualRegistCamForm parentForm, PropCamera propCamera)
            : base(parentForm, propCamera)
        {
            // InitializeComponent must come first, because every control field used below stays
            // null until it creates them.
            InitializeComponent();

            // This must run before any m_PropertyTypes lookup below. It is virtual, so a subclass
            // override runs here before the subclass constructor body has executed.
            SetupPropertyType();

            // The handlers are attached before the values are loaded. Setting Checked or a combo
            // value below therefore already runs the enable/disable logic.
            this.radioMpegDeliveryON.CheckedChanged += new System.EventHandler(RadioMpegDeliveryCheckedChanged);
            // Each radio pair shares one handler, so the handler tells the radios apart only
            // through sender.
            this.radioMpegDeliveryOFF.CheckedChanged += new System.EventHandler(RadioMpegDeliveryCheckedChanged);
            // The mode handler rebuilds the delivery-type list and sets whether the RTSP port box
            // and the delivery-type combo can be edited.
            this.radioMpegDeliveryModeCGI.CheckedChanged +=
                new System.EventHandler(RadioMpegDeliveryModeCheckedChanged);
            this.radioMpegDeliveryModeRTSP.CheckedChanged +=
                new System.EventHandler(RadioMpegDeliveryModeCheckedChanged);

            // The bit-rate handler only switches the quality row, from the selected internal
            // bit-rate value.
            this.cmbMpeg4BitRate.SelectedIndexChanged +=
                new EventHandler(CmbMpeg4BitRateSelectedIndexChanged);
            // The delivery-type handler decides which of the unicast and multicast rows can be
            // edited.
            this.cmbMpegDeliveryType.SelectedIndexChanged +=
                new EventHandler(CmbMpegDeliveryTypeSelectedIndexChanged);

            // The tooltip is set per control through TipHelp, so both mode radios need their own
            // call.
            TipHelp.SetToolTip(this.radioMpegDeliveryModeCGI, MainApp.GetWord((int)eWordID.TipHelpMpegDeliveryModeDes));
            TipHelp.SetToolTip(this.radioMpegDeliveryModeRTSP, MainApp.GetWord((int)eWordID.TipHelpMpegDeliveryModeDes));

            //----マルチ言語対応----
            this.radioMpegDeliveryON.Text = MainApp.GetWord((int)eWordID.RadioON);
            // The localized words replace the designer's On and Off text before the mode radios
            // copy them.
            this.radioMpegDeliveryOFF.Text = MainApp.GetWord((int)eWordID.RadioOFF);
            // The RTSP and CGI radios reuse the On and Off words, so RTSP reads as On and CGI as
            // Off.
            this.radioMpegDeliveryModeRTSP.Text = radioMpegDeliveryON.Text;
            this.radioMpegDeliveryModeCGI.Text = radioMpegDeliveryOFF.Text;
            // The RTSP port label is only localized when that row is in use. Otherwise its row is
            // hidden further down.
            if (MainApp.EnableMpegRtspPort)
            {
                this.lblRtspPortNo.Text = MainApp.GetWord((int)eWordID.LblRtspPortNo);
            }
            // The streaming row starts with the MPEG-4 wording. AdjustCameraProperty may switch it
            // to the H.264 wording once the encoding format is known.
            this.lblMpegDelivery.Text = MainApp.GetWord((int)eWordID.LblMpegDeliveryMpeg);
            // Each remaining label's designer text is replaced by its localized word, so the
            // designer strings only show if GetWord returns them unchanged.
            this.lblMpegDeliveryMode.Text = MainApp.GetWord((int)eWordID.LblMpegDeliveryMode);
            this.lblMpegResolution.Text = MainApp.GetWord((int)eWordID.LblMpegResolution);
            this.lblMpegQuality.Text = MainApp.GetWord((int)eWordID.LblMpegQuality);
            this.lblMpegRefreshCycle.Text = MainApp.GetWord((int)eWordID.LblMpegRefreshCycle);
            this.lblMpegDeliveryType.Text = MainApp.GetWord((int)eWordID.LblMpegDeliveryType);
            this.lblMpegUniImagePortNo1.Text = MainApp.GetWord((int)eWordID.LblMpegUniImagePortNo1);
            this.lblMpegUniAudioPortNo2.Text = MainApp.GetWord((int)eWordID.LblMpegUniAudioPortNo2);
            this.lblMultcastAddr.Text = MainApp.GetWord((int)eWordID.LblMultAddr);
            this.lblMultcastPortNo.Text = MainApp.GetWord((int)eWordID.LblMultPortNo);
            this.lblMpegMultcastTTL.Text = MainApp.GetWord((int)eWordID.LblMultTTL);
            this.lblMpeg4BitRate.Text = MainApp.GetWord((int)eWordID.LblMpeg4BitRate);
            // The auto-assign button is localized here too, although it sits inside the multicast
            // address panel.
            btnMulcastAutoSet.Text = MainApp.GetWord((int)eWordID.ButtonMulticastAutoSet);

            // Numeric mode and the five-digit limit are applied to the RTSP box only while its row
            // is in use, which is the same condition that shows the row further down.
            if (MainApp.EnableMpegRtspPort)
            {
                this.txtRtspPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
                // This overrides the designer MaxLength of 16. Five digits are enough for the
                // highest port number, 65535.
                this.txtRtspPortNo.MaxLength = 5;
            }
            // Unicast port boxes take digits only, at most five, so any typed value converts to
            // int without overflow. CheckValues then narrows them to even numbers from 1024 to
            // 50000.
            this.txtMpegUniImagePortNo1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMpegUniImagePortNo1.MaxLength = 5;
            this.txtMpegUniAudioPortNo2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMpegUniAudioPortNo2.MaxLength = 5;
            // Three digits are enough for 255, but a value such as 300 still fits. It is
            // CheckValues that has to reject it before Convert.ToByte in SaveValues sees it.
            this.txtMultIP1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMultIP1.MaxLength = 3;       //1～3桁入力可能
            this.txtMultIP2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMultIP2.MaxLength = 3;       //1～3桁入力可能
            this.txtMultIP3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMultIP3.MaxLength = 3;       //1～3桁入力可能
            this.txtMultIP4.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMultIP4.MaxLength = 3;       //1～3桁入力可能
            // The multicast port box gets the same digit-only, five-digit limits as the unicast
            // port boxes.
            this.txtMultPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtMultPortNo.MaxLength = 5;
            // The TTL box accepts digits only, so CheckValues can convert its text without a
            // format error.
            this.txtMultTTL.SetInputMode(TextBoxExt.InputMode.Numeric);
            // TTL is later limited to 1–254, so three digits would do. Five are allowed here and
            // the range check rejects the rest.
            this.txtMultTTL.MaxLength = 5;

            // This is reused as scratch for each integer property read below.
            int temp = 0;

            //----プロパティリストのセット----
            this.cmbMpeg4BitRate.Enabled = ParentForm.SetComboItems(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_bit_rate], this.cmbMpeg4BitRate);
            // Each combo is filled from its mapped property and stays enabled only if
            // SetComboItems returns true. SaveValues skips disabled combos, so a failed fill
            // leaves the stored value as it was.
            this.cmbMpegResolution.Enabled = ParentForm.SetComboItems(m_PropertyTypes[PropCamera.DeviceProperty.Resolution], this.cmbMpegResolution);
            this.cmbMpegQuality.Enabled = ParentForm.SetComboItems(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_quality], this.cmbMpegQuality);
            // QIndx is the property behind the refresh-cycle combo.
            this.cmbMpegRefreshCycle.Enabled = ParentForm.SetComboItems(m_PropertyTypes[PropCamera.DeviceProperty.QIndx], this.cmbMpegRefreshCycle);
            // The mode handler may later replace this delivery-type list with the model's options
            // for the chosen mode.
            this.cmbMpegDeliveryType.Enabled = ParentForm.SetComboItems(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type], this.cmbMpegDeliveryType);

            // Value 1 in IF_INTERNET_MODE means RTSP mode. Any other value selects CGI, and
            // SaveValues writes back only 1 or 0.
            if (1 == (int)CameraProperty.GetValue(
                (int)m_PropertyTypes[PropCamera.DeviceProperty.IF_INTERNET_MODE]))
            {
                // Checking this radio raises the mode handler attached above, so the delivery-type
                // list can already be rebuilt at this point.
                radioMpegDeliveryModeRTSP.Checked = true;
            }
            else
            {
                // CGI covers every stored mode value other than 1, including 0 and any unknown
                // value.
                radioMpegDeliveryModeCGI.Checked = true;
            }

            // When RTSP ports are turned off, the RTSP box is neither enabled nor filled, and its
            // row is hidden further down.
            if (MainApp.EnableMpegRtspPort)
            {
                // This copies the mode panel's current Enabled state. The mode handler later
                // narrows it to RTSP mode only.
                this.txtRtspPortNo.Enabled = pnlMpeg4Rtsp.Enabled;
                // The cast unboxes the object that GetValue returns, so the stored value must be a
                // boxed int. Any other type throws InvalidCastException.
                temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_RTSP_PORT]);
                // The port is shown as plain decimal text, for example 554 becomes "554".
                this.txtRtspPortNo.Text = temp.ToString();
            }

            // The lists were filled above, so SetInternalVal can now select the item whose
            // internal value matches the stored one.
            cmbMpeg4BitRate.SetInternalVal( (int)CameraProperty.GetValue( (int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_bit_rate] ) );
            cmbMpegResolution.SetInternalVal((int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.Resolution]));
            cmbMpegQuality.SetInternalVal((int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_quality]));
            // Refresh cycle and quality are selected the same way as bit rate and resolution.
            cmbMpegRefreshCycle.SetInternalVal((int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.QIndx]));
            // temp is overwritten for each integer property. Each result goes straight into its
            // box, so the order of these reads does not matter.
            temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_IMAGE_PORT_NO]);
            this.txtMpegUniImagePortNo1.Text = Convert.ToString(temp);
            temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_AUDIO_PORT_NO]);
            this.txtMpegUniAudioPortNo2.Text = Convert.ToString(temp);
            //マルチキャスアドレス
            System.Net.IPAddress x = (System.Net.IPAddress)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS]);
            // The address is turned into dotted text and split into up to four octet boxes. The
            // length guards leave a box unchanged if fewer parts come back.
            string ip = ConvertIp.ToString(x.GetAddressBytes());
            string[] sp = ip.Split('.');
            int len = sp.Length;
            // Each box is written only if its part exists, so a short result leaves the remaining
            // boxes with their previous text.
            if (0 < len) this.txtMultIP1.Text = sp[0];
            if (1 < len) this.txtMultIP2.Text = sp[1];
            if (2 < len) this.txtMultIP3.Text = sp[2];
            if (3 < len) this.txtMultIP4.Text = sp[3];
            // The multicast port and TTL are shown as decimal text in the same way as the unicast
            // ports.
            temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_PORTNO]);
            this.txtMultPortNo.Text = Convert.ToString(temp);
            temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_TTL]);
            this.txtMultTTL.Text = Convert.ToString(temp);

            // IF_INTERNET_MODE is read again and the RTSP radio is applied once more. When the
            // value is not 1, RTSP is only cleared, and CGI stays checked from the earlier branch.
            if (1 == (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.IF_INTERNET_MODE]))
            {
                radioMpegDeliveryModeRTSP.Checked = true;
            }
            else
            {
                radioMpegDeliveryModeRTSP.Checked = false;
            }
            // This runs after the mode radios, so the stored delivery type replaces whatever
            // selection the mode handler left in the rebuilt list.
            this.cmbMpegDeliveryType.SetInternalVal((int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type]));
            // MPEG4_DELIVERY is read through the map like every other value, so a subclass map can
            // point it at another property.
            temp = (int)CameraProperty.GetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_DELIVERY]);
            // Only value 1 turns streaming on. Any other stored value shows as Off.
            if (1 == temp)
            {
                // Checking ON raises the streaming handler, which enables the rows and then reruns
                // the narrower mode, bit-rate and delivery-type rules.
                radioMpegDeliveryON.Checked = true;
            }
            else
            {
                // Clearing ON fires the streaming handler with ON as sender. It therefore enables
                // the rows as well, and the explicit OFF line below settles them.
                radioMpegDeliveryON.Checked = false;
            }
            // Setting ON to false does not check the other radio, so OFF is set explicitly. This
            // keeps exactly one of the pair checked.
            radioMpegDeliveryOFF.Checked = (radioMpegDeliveryON.Checked == false);

            // When RTSP ports are disabled, the RTSP row is hidden and every row below it moves up
            // by the row height plus the 3-pixel gap. For example, with height 32 the bit-rate row
            // moves from Y=118 to 83, the hidden row's old position.
            this.pnlCtlsRtspPortNo.Visible = MainApp.EnableMpegRtspPort;
            // Only the ten rows below the RTSP row are moved. The streaming and mode rows sit
            // above it and keep their places.
            if (this.pnlCtlsRtspPortNo.Visible == false)
            {
                foreach (Control control in
                     new Control[]
                     {
                            pnlCtlsMpeg4BitRate, pnlCtlsMpegResolution,
                            pnlCtlsMpegQuality, pnlCtlsMpegRefreshCycle,
                            pnlCtlsMpegDeliveryType, pnlCtlsMpegUniImagePortNo1,
                            pnlCtlsMpegUniAudioPortNo2,  pnlCtlsMultAddr,
                            pnlCtlsMultPortNo, pnlCtlsMpegMultTTL
                     })
                {
                    // X stays at the designer's 10. For example, the TTL row moves from Y=433 to
                    // Y=398, with the usual 35-pixel step between rows kept.
                    control.Location = new System.Drawing.Point(control.Location.X,
                                   control.Location.Y - this.pnlCtlsRtspPortNo.Height - 3);
                }
            }
            else
            {
                // The RTSP copy checkbox is registered only when its row is visible, so a hidden
                // field cannot be marked for copying.
                parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.MPEG_UNI_RTSP_PORT, chkBoxCopyRtspPortNo);
            }
            // Each copy checkbox is registered under its mapped property, so the parent form knows
            // which property to copy to other cameras when the box is ticked.
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_DELIVERY], chkBoxCopyMpegDelivery);
            // The mode copy checkbox is registered even when the mode panel is disabled for
            // cameras that lack IF_INTERNET_MODE.
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.IF_INTERNET_MODE], chkBoxCopyMpegInternetMode);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.Resolution], chkBoxCopyMpegResolution);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_bit_rate], chkBoxCopyMpeg4BitRate);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_quality], chkBoxCopyMpegQuality);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type], chkBoxCopyMpegDeliveryType);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.QIndx], chkBoxCopyMpegRefreshCycle);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_IMAGE_PORT_NO], chkBoxCopyMpegUniImagePortNo1);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_AUDIO_PORT_NO], chkBoxCopyMpegUniAudioPortNo2);
            // The address checkbox copies the whole four-octet address as one property, not the
            // separate boxes.
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS], chkBoxCopyMultcastAddr);
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_PORTNO], chkBoxCopyMultcastPortNo);
            // The TTL is the last row registered. Every copy checkbox on this tab except the RTSP
            // one is registered unconditionally.
            parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_TTL], chkBoxCopyMultcastTTL);


            //---マルチキャストアドレス生成の基本アドレス-------
            m_basicMulticastAddress = ConvertIp.ToInt("239.0.0.0");
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <param name="errorControl">入力値エラーコントロール</param>
        /// <returns>true:エラーなし、false:エラーあり</returns>
        public override bool CheckValues(ref Control errorControl)
        {
            // The RTSP port is checked only while its box is enabled, which is only in RTSP mode
            // with RTSP ports turned on. The null test covers subclasses or paths where the
            // control is not created.
            if (MainApp.EnableMpegRtspPort &&
                this.txtRtspPortNo != null && this.txtRtspPortNo.Enabled)
            {
                // An empty box fails before conversion, because Convert.ToInt32 throws
                // FormatException on an empty string.
                if (string.IsNullOrEmpty(this.txtRtspPortNo.Text) == true)
                {
                    errorControl = this.txtRtspPortNo;
                    // Checks stop at the first failure. errorControl names the control to report,
                    // and later rows are not examined.
                    return false;
                }
                // A nonzero result from ProtocolPortNum means the port is rejected, including
                // ports in the reserved RTSP list. Numeric mode and five digits keep
                // Convert.ToInt32 within int range.
                if (CheckParam.ProtocolPortNum(
                     Convert.ToInt32(this.txtRtspPortNo.Text),
                                 SaCommonDefine.GetReservedRtspPorts()) != 0)
                {
                    // The RTSP range shown in the designer label is not used here; the accepted
                    // range comes only from ProtocolPortNum.
                    errorControl = this.txtRtspPortNo;
                    return false;
                }
            }

            //ポート番号の入力チェック
            if (txtMpegUniImagePortNo1.Enabled)
            {
                // Enabled reads false when a parent panel is disabled. This row is therefore
                // checked only while the delivery-type handler has enabled it for UDP unicast and
                // streaming is On.
                if (string.IsNullOrEmpty(this.txtMpegUniImagePortNo1.Text) == true)
                {
                    errorControl = this.txtMpegUniImagePortNo1;
                    return false;
                }
                // Numeric-only input of at most five digits cannot overflow int. For example,
                // 99999 converts and is then rejected by the range test.
                int port = System.Convert.ToInt32(this.txtMpegUniImagePortNo1.Text);
                // Unicast ports must be even and in 1024–50000. For example, 5000 passes, while
                // 5001 and 80 fail.
                if (1024 > port || 50000 < port || (port % 2) != 0)
                {
                    // The failing box is reported whether the port is out of range or odd.
                    errorControl = this.txtMpegUniImagePortNo1;
                    return false;
                }
            }
            // The audio port follows the image-port rules, so it is required, even and between
            // 1024 and 50000. For example, 5002 passes.
            if (txtMpegUniAudioPortNo2.Enabled)
            {
                if (string.IsNullOrEmpty(this.txtMpegUniAudioPortNo2.Text) == true)
                {
                    errorControl = this.txtMpegUniAudioPortNo2;
                    return false;
                }
                int port = System.Convert.ToInt32(this.txtMpegUniAudioPortNo2.Text);
                // The range test is the same as for the image port, so 50001 fails as too high
                // even though it is odd.
                if (1024 > port || 50000 < port || (port % 2) != 0)
                {
                    errorControl = this.txtMpegUniAudioPortNo2;
                    return false;
                }
            }
            //アドレスの入力チェック
            if (this.txtMultIP1.Enabled)
            {
                // All four octets are required. The focus goes to the first octet box whichever
                // one is empty.
                if (string.IsNullOrEmpty(this.txtMultIP1.Text) == true
                    || string.IsNullOrEmpty(this.txtMultIP2.Text) == true
                    || string.IsNullOrEmpty(this.txtMultIP3.Text) == true
                    || string.IsNullOrEmpty(this.txtMultIP4.Text) == true)
                {
                    // Blank octets are rejected before the four boxes are joined for the format
                    // test.
                    errorControl = this.txtMultIP1;
                    return false;
                }
                int retVal = CheckParam.IpFormat(this.txtMultIP1.Text + "." + this.txtMultIP2.Text + "."
                                                        + this.txtMultIP3.Text + "." + this.txtMultIP4.Text);
                // The address is accepted when the IpFormat result contains all bits of 5 or all
                // bits of 6. For example, 7 passes and 4 fails.
                if (5 != (retVal & 5) && 6 != (retVal & 6))
                {
                    // Every address-format failure is reported on the first octet box.
                    errorControl = this.txtMultIP1;
                    return false;
                }

                //自カメラアドレスはNG
                int address = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtMultIP1.Text, this.txtMultIP2.Text, this.txtMultIP3.Text, this.txtMultIP4.Text);

                // The multicast address may not equal this console's own IP address.
                if ((MainApp.MyIpAddr).IpAddr == address)
                {
                    // The address is compared as an int produced by ConvertIPAddress, so both
                    // sides must use the same byte order for the test to match.
                    errorControl = this.txtMultIP1;
                    return false;
                }

                // Only octets one, two and four are parsed for the range tests below.
                int w1 = 0;
                int w2 = 0;
                int w4 = 0;

                // TryParse leaves 0 when parsing fails. A bad fourth octet therefore fails the "at
                // least 1" test below.
                int.TryParse(this.txtMultIP1.Text, out w1);
                // Each TryParse overwrites its variable, so the initial zeros matter only when the
                // value cannot be parsed.
                int.TryParse(this.txtMultIP2.Text, out w2);
                int.TryParse(this.txtMultIP4.Text, out w4);

                if ((224 > w1) || (w1 > 239))
                {
                    errorControl = this.txtMultIP1;
                    return false;
                }
                else if (255 < w2)
                {
                    // The second octet fails only above 255, so 0 is allowed.
                    errorControl = this.txtMultIP2;
                    return false;
                }
                else if (1 > w4)
                {
                    errorControl = this.txtMultIP4;
                    return false;
                }
            }

            //マルチキャストポート番号の入力チェック
            if (this.txtMultPortNo.Enabled)
            {
                // The multicast row is checked only while the delivery-type handler has enabled
                // its panel for multicast.
                if (string.IsNullOrEmpty(this.txtMultPortNo.Text) == true)
                {
                    errorControl = this.txtMultPortNo;
                    return false;
                }
                // The text is at most five digits, so it converts without overflow before the
                // range test.
                int port = System.Convert.ToInt32(this.txtMultPortNo.Text);
                // The multicast port has the same 1024–50000 range as the unicast ports, but odd
                // numbers are allowed.
                if (1024 > port || 50000 < port)
                {
                    // For example, 5001 passes here although it would fail the even-number test
                    // for the unicast ports.
                    errorControl = this.txtMultPortNo;
                    return false;
                }
            }
            //マルチキャストTTLの入力チェック
            if (this.txtMultTTL.Enabled)
            {
                // The TTL is required whenever its row is enabled.
                if (string.IsNullOrEmpty(this.txtMultTTL.Text) == true)
                {
                    errorControl = this.txtMultTTL;
                    return false;
                }
                // At most five digits means values such as 99999 convert cleanly and are then
                // rejected.
                int ttl = System.Convert.ToInt32(this.txtMultTTL.Text);
                // TTL must be between 1 and 254. Zero and 255 are both rejected.
                if (1 > ttl || 254 < ttl)
                {
                    // For example, 64 passes, while 0 and 255 are reported.
                    errorControl = this.txtMultTTL;
                    return false;
                }
            }

            // Disabled rows were skipped, so their text may still be invalid. SaveValues skips the
            // same rows.
            return true;
        }


        /// <summary>
        /// 指定したカメラプロパティレコードに入力値の保存
        /// </summary>
        /// <param name="cameraProperty">カメラプロパティ</param>
        public override void SaveValues(PropCamera cameraProperty)
        {
            // The base class saves its fields first, and this tab's values are then written on top
            // of them.
            base.SaveValues(cameraProperty);

            // controlVal is reused for the two radio pairs, which are written as 1 or 0.
            int controlVal;

            // Streaming and mode are always written as 1 or 0, even when their controls are
            // disabled.
            if (this.radioMpegDeliveryON.Checked == true)
            {
                // ON maps to 1, and any state where ON is not checked maps to 0.
                controlVal = 1;
            }
            else
            {
                controlVal = 0;
            }
            // This is written even while the streaming radios are disabled, so the saved value
            // always matches the radio pair.
            cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_DELIVERY],
                                                                        controlVal);

            // RTSP maps to 1 and CGI to 0, the same values the constructor reads back.
            if (this.radioMpegDeliveryModeRTSP.Checked == true)
            {
                controlVal = 1;
            }
            else
            {
                controlVal = 0;
            }

            // The mode is saved even when the camera lacks IF_INTERNET_MODE and the mode panel is
            // disabled.
            cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.IF_INTERNET_MODE],
                                                                        controlVal);

            // The RTSP port is saved only under the same conditions CheckValues used to validate
            // it. This keeps Convert.ToInt32 from seeing an unchecked value.
            if (MainApp.EnableMpegRtspPort &&
                this.txtRtspPortNo != null && this.txtRtspPortNo.Enabled)
            {
                // The text was validated by CheckValues under the same condition, so the
                // conversion sees a checked number.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_RTSP_PORT],
                                        Convert.ToInt32(this.txtRtspPortNo.Text));
            }

            // A disabled control leaves the stored property untouched instead of overwriting it
            // with what the screen shows.
            if (this.cmbMpegResolution.Enabled)
            {
                // Enabled also reads false when a parent panel is disabled, so none of the combo
                // or text rows below are written while streaming is Off.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.Resolution],
                                                  this.cmbMpegResolution.GetInternalVal());
            }
            if (this.cmbMpeg4BitRate.Enabled)
            {
                // GetInternalVal returns the selected item's internal value, the same kind of
                // value SetInternalVal received when loading.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_bit_rate],
                                                  this.cmbMpeg4BitRate.GetInternalVal());
            }
            if (this.cmbMpegQuality.Enabled)
            {
                // Quality is not written while bit-rate value 15 has disabled pnlMpegQuality,
                // because the combo then reads as disabled.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_quality],
                                                  this.cmbMpegQuality.GetInternalVal());
            }
            if (this.cmbMpegDeliveryType.Enabled)
            {
                // When the camera supports IF_INTERNET_MODE, this combo is disabled in RTSP mode,
                // so the stored delivery type is left unchanged there.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type],
                                                  this.cmbMpegDeliveryType.GetInternalVal());
            }
            if (this.cmbMpegRefreshCycle.Enabled)
            {
                // The refresh cycle is written through the QIndx key, which a subclass map may
                // redirect.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.QIndx],
                                                  this.cmbMpegRefreshCycle.GetInternalVal());
            }
            if (this.txtMpegUniImagePortNo1.Enabled)
            {
                // The image port is written only in UDP unicast with streaming on, which is when
                // its panel is enabled.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_IMAGE_PORT_NO],
                                        System.Convert.ToInt32(this.txtMpegUniImagePortNo1.Text));
            }
            if (this.txtMpegUniAudioPortNo2.Enabled)
            {
                // The audio port is skipped when property 55 is unsupported, because its panel
                // then stays disabled.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_UNI_AUDIO_PORT_NO],
                                        System.Convert.ToInt32(this.txtMpegUniAudioPortNo2.Text));
            }
            if (this.txtMultIP1.Enabled)
            {
                // The octets are stored in box order, so the boxes 239, 1, 2 and 3 become the
                // address 239.1.2.3.
                byte[] addr = new byte[4];
                // Convert.ToByte throws OverflowException for values over 255 and FormatException
                // for non-digits. Saving therefore relies on CheckValues having passed first.
                addr[0] = System.Convert.ToByte(this.txtMultIP1.Text);
                addr[1] = System.Convert.ToByte(this.txtMultIP2.Text);
                addr[2] = System.Convert.ToByte(this.txtMultIP3.Text);
                addr[3] = System.Convert.ToByte(this.txtMultIP4.Text);
                // The value is stored as an IPAddress object, the same type the constructor casts
                // it back to when loading.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS],
                                                  new System.Net.IPAddress(addr));
            }
            if (this.txtMultPortNo.Enabled)
            {
                // The multicast port and TTL are written only while the multicast rows are
                // enabled.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_PORTNO],
                                        System.Convert.ToInt32(this.txtMultPortNo.Text));
            }
            if (this.txtMultTTL.Enabled)
            {
                // The TTL is saved as an int, for example the text "64" is stored as 64.
                cameraProperty.SetValue((int)m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_TTL],
                                        System.Convert.ToInt32(this.txtMultTTL.Text));
            }
        }

        #region 圧縮方式に合わせた表示文言の調整
        /// <summary>
        /// カメラプロパティに合わせて表示文言を調整する仮想メソッド
        /// </summary>
        public override void AdjustCameraProperty()
        {
            // The row label switches between the H.264 and MPEG-4 wording to match the parent
            // form's current encoding format.
            MpegVideoEncodingFormat format = this.ParentForm.VideoEncodingFormat;

            int deliveryID;

            // Any encoding format other than H264 falls through to the MPEG-4 wording.
            if (format == MpegVideoEncodingFormat.H264)
            {
                // H.264モードの場合
                deliveryID = (int)eWordID.LblMpegDeliveryH264;
            }
            else
            {
                // MPEG-4モードの場合
                deliveryID = (int)eWordID.LblMpegDeliveryMpeg;
            }

            // Only the streaming row's label changes here. The bit-rate label keeps the text set
            // in the constructor.
            this.lblMpegDelivery.Text = MainApp.GetWord(deliveryID);

        }
        #endregion

        #region  プロパティの設定
        /// <summary>
        /// MPEG-4配信プロパティの項目定義生成
        /// </summary>
        /// <remarks>子クラスでは必ず上書きすること</remarks>
        protected virtual void SetupPropertyType()
        {
            //----プロパティID----//
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_DELIVERY,
                                                    PropCamera.DeviceProperty.MPEG4_DELIVERY);
            // In this class every key maps to itself. A subclass override can map these keys to
            // different properties, and all loads, saves and copy registrations will follow that
            // map. Adding the same key twice throws ArgumentException.
            m_PropertyTypes.Add(PropCamera.DeviceProperty.IF_INTERNET_MODE,
                                                    PropCamera.DeviceProperty.IF_INTERNET_MODE);
            // Every key that the constructor, CheckValues, SaveValues or the handlers index must
            // be added here. An override that leaves one out makes that lookup throw
            // KeyNotFoundException.
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_UNI_RTSP_PORT,
                                                    PropCamera.DeviceProperty.MPEG_UNI_RTSP_PORT);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.Resolution,
                                                    PropCamera.DeviceProperty.Resolution);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_bit_rate,
                                                    PropCamera.DeviceProperty.MPEG4_bit_rate);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_quality,
                                                    PropCamera.DeviceProperty.MPEG4_quality);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_bit_rate_unit,
                                                    PropCamera.DeviceProperty.MPEG4_bit_rate_unit);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_bit_rate_unit_other,
                                                    PropCamera.DeviceProperty.MPEG4_bit_rate_unit_other);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.QIndx,
                                                    PropCamera.DeviceProperty.QIndx);
            // The mode handler also uses this mapped ID to fetch the model's delivery-type options
            // and their display text.
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG4_Delivery_Type,
                                                    PropCamera.DeviceProperty.MPEG4_Delivery_Type);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_UNI_IMAGE_PORT_NO,
                                                    PropCamera.DeviceProperty.MPEG_UNI_IMAGE_PORT_NO);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_UNI_AUDIO_PORT_NO,
                                                    PropCamera.DeviceProperty.MPEG_UNI_AUDIO_PORT_NO);
            // The auto-assign handler passes this mapped ID on when it asks for a multicast
            // address.
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS,
                                                    PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_MULTCAST_PORTNO,
                                                    PropCamera.DeviceProperty.MPEG_MULTCAST_PORTNO);
            m_PropertyTypes.Add(PropCamera.DeviceProperty.MPEG_MULTCAST_TTL,
                                                    PropCamera.DeviceProperty.MPEG_MULTCAST_TTL);
        }
        #endregion

        #region 内部からのイベントハンドラ

        /// <summary>
        /// 配信チェック時イベントハンドラ
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>子クラスは適宜上書きして子独自の内容を実装すること</remarks>
        protected virtual void RadioMpegDeliveryCheckedChanged(object sender, EventArgs e)
        {

            // Only the On radio enables the rows. Every other sender disables them.
            bool enableFlag = false;
            // Equals compares against the ON radio itself, so any other sender, including null,
            // disables the rows.
            if (this.radioMpegDeliveryON.Equals(sender))
            {
                enableFlag = true;
            }

            // The whole block is switched together, including the RTSP mode and port rows.
            foreach (Control control in new Control[] {
                                        this.pnlMpeg4Rtsp, this.pnlRtspPortNo,
                                        this.pnlMpeg4BitRate, this.pnlMpegResolution,
                                        this.pnlMpegQuality, this.pnlMpegRefreshCycle,
                                        this.pnlMpegDeliveryType, this.pnlMpegUniImagePortNo1,
                                        this.pnlMpegUniAudioPortNo2, this.pnlMultIP,
                                        this.pnlMultPortNo, this.pnlMultTTL
                                        })
            {
                // Only the inner value panels are switched, so labels and copy checkboxes in the
                // outer pnlCtls rows stay usable. Disabling a panel also disables its children,
                // such as the octet boxes and the auto-assign button in pnlMultIP.
                control.Enabled = enableFlag;
            }

            // Enabling every panel above undoes the narrower rules. The mode, bit-rate and
            // delivery-type handlers are rerun here to restore them, and they must run after the
            // blanket enable.
            if (enableFlag == true)
            {
                // The checked mode radio is passed as sender so the mode handler treats this call
                // like a real selection.
                Control selectedRadio = null;
                if (this.radioMpegDeliveryModeRTSP.Checked == true)
                {
                    selectedRadio = this.radioMpegDeliveryModeRTSP;
                }
                else
                {
                    selectedRadio = this.radioMpegDeliveryModeCGI;
                }

                // With RTSP as sender the RTSP box is enabled. With CGI as sender it is disabled.
                RadioMpegDeliveryModeCheckedChanged(selectedRadio, null);
                // Passing null is acceptable because the bit-rate and delivery-type handlers read
                // neither sender nor e.
                CmbMpeg4BitRateSelectedIndexChanged(null, null);
                // The delivery-type handler runs last among these, so the unicast and multicast
                // rows end up matching the current delivery type.
                CmbMpegDeliveryTypeSelectedIndexChanged(null, null);
            }

            // This is set again after the handlers ran. The mode panel stays disabled when the
            // camera does not support IF_INTERNET_MODE, even while streaming is on.
            pnlMpeg4Rtsp.Enabled = enableFlag;
            // Support is checked on this tab's CameraProperty through the mapped ID.
            if (this.CameraProperty.IsSupportProperty(
                   (int)m_PropertyTypes[PropCamera.DeviceProperty.IF_INTERNET_MODE]) == false)
            {
                // This runs after the blanket enable and the reruns, so an unsupported mode
                // setting keeps the mode radios disabled in every case.
                pnlMpeg4Rtsp.Enabled = false;
            }
        }

        /// <summary>
        /// 配信モードチェック時切替処理
        /// </summary>
        /// <param name="sender">ラジオボタン</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>ラジオボタンの切替で発生する内部処理。2010モデルで挿入</remarks>
        private void RadioMpegDeliveryModeCheckedChanged(object sender, EventArgs e)
        {
            // Without a working copy there is nothing to query, so the delivery-type list and the
            // RTSP box are left as they are.
            if (this.ParentForm.WorkCameraProperty == null) return;
            // The whole form is saved into the working copy first, so the model's option lookup
            // sees the mode the user just picked.
            this.ParentForm.SaveValues(this.ParentForm.WorkCameraProperty);
            // ParentForm.SaveValues above also calls the SaveValues of this tab, so the working
            // copy holds the radio states as they are at this moment.
            System.Collections.ObjectModel.ReadOnlyCollection<int> valueCollection = null;
            // GetOption fills valueCollection with the delivery-type values allowed for the
            // working copy's model number, and its result is tested with
            // SADeviceProperty.IsSuccess.
            int result = this.ParentForm.WorkCameraProperty.GetOption(
                                this.ParentForm.WorkCameraProperty.ModelNo,
                                (int)this.m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type],
                                ref valueCollection);

            // On a failed lookup or an empty result, the current list is kept rather than cleared.
            if (!SADeviceProperty.IsSuccess(result)) return;
            if (valueCollection == null) return;

            // The selection is captured before Clear so it can be restored if the new list still
            // contains it.
            int currentvalue = this.cmbMpegDeliveryType.GetInternalVal();

            // Clear runs only after a successful lookup, so a failed lookup never leaves the combo
            // empty.
            this.cmbMpegDeliveryType.Clear();

            int size = valueCollection.Count;
            // Each option is added with its int value and the text GetValueToString returns for
            // it, so the list order follows valueCollection.
            for (int i = 0; i < size; i++)
            {
                this.cmbMpegDeliveryType.Add((int)valueCollection[i],
                    this.ParentForm.WorkCameraProperty.GetValueToString(
                    (int)this.m_PropertyTypes[PropCamera.DeviceProperty.MPEG4_Delivery_Type],
                    valueCollection[i]));
            }
            // If the previous delivery type is not offered for this mode, internal value 0 is
            // selected instead.
            if (this.cmbMpegDeliveryType.SetInternalVal(currentvalue) == false)
            {
                this.cmbMpegDeliveryType.SetInternalVal(0);
            }

            // The null test covers the case where the RTSP box was never created.
            if (this.txtRtspPortNo != null && MainApp.EnableMpegRtspPort)
            {
                // The RTSP port can be edited only while the RTSP radio is the sender, meaning
                // RTSP mode was just chosen or reapplied.
                this.txtRtspPortNo.Enabled = sender.Equals(this.radioMpegDeliveryModeRTSP);
            }
            // Support is checked here on the working copy using the IF_INTERNET_MODE ID directly.
            if (this.ParentForm.WorkCameraProperty.IsSupportProperty((int)PropCamera.DeviceProperty.IF_INTERNET_MODE))
            {
                // When the camera supports the mode setting, delivery type can be chosen only in
                // CGI mode. In RTSP mode it is locked.
                this.cmbMpegDeliveryType.Enabled = !radioMpegDeliveryModeRTSP.Checked;
            }
        }

        /// <summary>
        /// 1クライアントあたりのビットレートチェック時切替処理
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        /// <param name="e">イベント引数</param>
        protected virtual void CmbMpeg4BitRateSelectedIndexChanged(object sender, EventArgs e)
        {
            // The quality row starts disabled and is enabled for every bit-rate value except 15.
            bool enableMode = false;
            // Internal bit-rate value 15 disables the quality row. Any other value enables it.
            if (15 != this.cmbMpeg4BitRate.GetInternalVal())
            {
                enableMode = true;
            }

            // Only the inner quality panel is switched. Its label and copy checkbox stay enabled.
            this.pnlMpegQuality.Enabled = enableMode;
        }

        /// <summary>
        /// 配信方式チェック時切替処理
        /// </summary>
        /// <param name="sender">コンボボックス</param>
        /// <param name="e">イベント引数</param>
        protected virtual void CmbMpegDeliveryTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            // For example, UDP_UNICAST gives enableUnicast true and enableMulticast false. The
            // image-port row and, if supported, the audio row are then enabled, and the address,
            // port and TTL rows are disabled.
            bool enableUnicast = false;
            bool enableMulticast = false;

            // TCP unicast enables neither port group. UDP unicast enables the unicast ports,
            // multicast enables the address, auto-assign button, port and TTL, and any other value
            // disables both groups.
            if (this.cmbMpegDeliveryType.GetInternalVal() != (int)MpegDeliveryType.TCP_UNICAST)
            {
                // GetInternalVal is compared with the MpegDeliveryType values cast to int, so the
                // combo's internal values must use the same numbering.
                if ((int)MpegDeliveryType.UDP_UNICAST == this.cmbMpegDeliveryType.GetInternalVal())
                {
                    enableUnicast = true;
                }
                else if ((int)MpegDeliveryType.MULTICAST == this.cmbMpegDeliveryType.GetInternalVal())
                {
                    // Multicast turns the unicast rows off explicitly, even though both flags
                    // already start as false.
                    enableUnicast = false;
                    enableMulticast = true;
                }
            }

            // The image-port row follows enableUnicast directly, while the audio row below also
            // depends on camera support.
            this.pnlMpegUniImagePortNo1.Enabled = enableUnicast;
            this.pnlMultIP.Enabled = enableMulticast;
            //マルチキャスト自動割り当てボタンにも使用フラグ
            this.btnMulcastAutoSet.Enabled = enableMulticast;
            // The multicast port and TTL rows switch together with the address panel and the
            // auto-assign button.
            this.pnlMultPortNo.Enabled = enableMulticast;
            this.pnlMultTTL.Enabled = enableMulticast;

            // The audio port row stays disabled whenever property 55 is unsupported, even for UDP
            // unicast.
            if (this.CameraProperty.IsSupportProperty(55) == false)
            {
                // Property 55 is checked on CameraProperty directly rather than through
                // m_PropertyTypes, so a subclass map does not change this test.
                this.pnlMpegUniAudioPortNo2.Enabled = false;
            }
            else
            {
                // With support present, the audio row matches the image-port row.
                this.pnlMpegUniAudioPortNo2.Enabled = enableUnicast;
            }
        }

        //---マルチキャスト自動割り当て-------
        /// <summary>
        /// マルチキャスト自動割り当てボタン押下時のイベント
        /// </summary>
        /// <param name="sender">発生元のオブジェクト</param>
        /// <param name="e">発生元のイベント</param>
        private void btnMulcastAutoSet_Click(object sender, EventArgs e)
        {
            //マルチキャストダイアログへ IPv4Adressの基本アドレスを設定
            MulticastForm mlForm = new MulticastForm(this.ParentForm.CameraProperty);

            //戻り値でキャンセルの場合、離脱
            if (System.Windows.Forms.DialogResult.Cancel == mlForm.ShowDialog())
            {
                // On Cancel, the base address and the octet boxes are left unchanged.
                mlForm.Dispose();
                // Returning here leaves m_basicMulticastAddress at its previous value.
                return;
            }
            //入力基本IPアドレス値取得
            m_basicMulticastAddress = mlForm.BasicMulticastIPv4Address;

            //自動割り当てIPアドレスを取得
            System.Net.IPAddress tmpIpAddress = null;
            // The assigned address comes from the camera's stored properties and the chosen base.
            // It fills the boxes only and is not saved until SaveValues runs.
            MainApp.DevicePropertyCtrl.AutomaticallySetMulticastIPv4Address(
                                m_basicMulticastAddress,
                                m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS],
                                    ParentForm.CameraProperty, out tmpIpAddress);

            //取得アドレスを画面に表示
            string ip = ConvertIp.ToString(tmpIpAddress.GetAddressBytes());
            // As in the constructor, the dotted text is split into up to four parts for the octet
            // boxes.
            string[] sp = ip.Split('.');
            int len = sp.Length;
            // The new address only fills the boxes. CheckValues still has to pass before
            // SaveValues stores it.
            if (0 < len) this.txtMultIP1.Text = sp[0];
            if (1 < len) this.txtMultIP2.Text = sp[1];
            if (2 < len) this.txtMultIP3.Text = sp[2];
            if (3 < len) this.txtMultIP4.Text = sp[3];
        }
        #endregion

        #region デザイナ生成コード
        /// <summary>
        /// コンポーネントの後始末
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は<c>false</c>。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. Child controls are disposed through
            // base.Dispose.
            if (disposing && (components != null))
            {
                // components holds designer-created non-control components, and it is disposed
                // only on the disposing path.
                components.Dispose();
            }
            // The base call runs on both paths, so the base class can release its own resources
            // whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.pnlCtlsMpegResolution = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegResolution = new System.Windows.Forms.CheckBox();
			this.pnlMpegResolution = new System.Windows.Forms.Panel();
			this.cmbMpegResolution = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblMpegResolution = new System.Windows.Forms.Label();
			this.pnlCtlsMpeg4BitRate = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpeg4BitRate = new System.Windows.Forms.CheckBox();
			this.pnlMpeg4BitRate = new System.Windows.Forms.Panel();
			this.cmbMpeg4BitRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblMpeg4BitRate = new System.Windows.Forms.Label();
			this.pnlCtlsMpegMultTTL = new System.Windows.Forms.Panel();
			this.chkBoxCopyMultcastTTL = new System.Windows.Forms.CheckBox();
			this.lblMpegMultcastTTL = new System.Windows.Forms.Label();
			this.pnlMultTTL = new System.Windows.Forms.Panel();
			this.txtMultTTL = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.pnlCtlsMpegUniAudioPortNo2 = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegUniAudioPortNo2 = new System.Windows.Forms.CheckBox();
			this.pnlMpegUniAudioPortNo2 = new System.Windows.Forms.Panel();
			this.txtMpegUniAudioPortNo2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblMpegUniAudioPortNo2 = new System.Windows.Forms.Label();
			this.pnlCtlsMpegDeliveryType = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegDeliveryType = new System.Windows.Forms.CheckBox();
			this.pnlMpegDeliveryType = new System.Windows.Forms.Panel();
			this.cmbMpegDeliveryType = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblMpegDeliveryType = new System.Windows.Forms.Label();
			this.pnlCtlsMpegQuality = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegQuality = new System.Windows.Forms.CheckBox();
			this.pnlMpegQuality = new System.Windows.Forms.Panel();
			this.cmbMpegQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblMpegQuality = new System.Windows.Forms.Label();
			this.pnlCtlsRtspPortNo = new System.Windows.Forms.Panel();
			this.chkBoxCopyRtspPortNo = new System.Windows.Forms.CheckBox();
			this.pnlRtspPortNo = new System.Windows.Forms.Panel();
			this.lblRtspPortRange = new System.Windows.Forms.Label();
			this.txtRtspPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblRtspPortNo = new System.Windows.Forms.Label();
			this.pnlCtlsMultAddr = new System.Windows.Forms.Panel();
			this.btnMulcastAutoSet = new System.Windows.Forms.Button();
			this.chkBoxCopyMultcastAddr = new System.Windows.Forms.CheckBox();
			this.pnlMultIP = new System.Windows.Forms.Panel();
			this.txtMultIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtMultIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtMultIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.txtMultIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblMultcastAddr = new System.Windows.Forms.Label();
			this.pnlCtlsMultPortNo = new System.Windows.Forms.Panel();
			this.chkBoxCopyMultcastPortNo = new System.Windows.Forms.CheckBox();
			this.pnlMultPortNo = new System.Windows.Forms.Panel();
			this.txtMultPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblMultcastPortNo = new System.Windows.Forms.Label();
			this.pnlCtlsMpegUniImagePortNo1 = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegUniImagePortNo1 = new System.Windows.Forms.CheckBox();
			this.pnlMpegUniImagePortNo1 = new System.Windows.Forms.Panel();
			this.txtMpegUniImagePortNo1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblMpegUniImagePortNo1 = new System.Windows.Forms.Label();
			this.pnlCtlsMpegRefreshCycle = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegRefreshCycle = new System.Windows.Forms.CheckBox();
			this.pnlMpegRefreshCycle = new System.Windows.Forms.Panel();
			this.cmbMpegRefreshCycle = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblMpegRefreshCycle = new System.Windows.Forms.Label();
			this.pnlCtlsMpegDeliveryMode = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegInternetMode = new System.Windows.Forms.CheckBox();
			this.pnlMpeg4Rtsp = new System.Windows.Forms.Panel();
			this.radioMpegDeliveryModeCGI = new System.Windows.Forms.RadioButton();
			this.radioMpegDeliveryModeRTSP = new System.Windows.Forms.RadioButton();
			this.lblMpegDeliveryMode = new System.Windows.Forms.Label();
			this.pnlCtlsMpegDelivery = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegDelivery = new System.Windows.Forms.CheckBox();
			this.pnlMpegDelivery = new System.Windows.Forms.Panel();
			this.radioMpegDeliveryOFF = new System.Windows.Forms.RadioButton();
			this.radioMpegDeliveryON = new System.Windows.Forms.RadioButton();
			this.lblMpegDelivery = new System.Windows.Forms.Label();
			this.pnlCtlsMpegResolution.SuspendLayout();
			this.pnlMpegResolution.SuspendLayout();
			this.pnlCtlsMpeg4BitRate.SuspendLayout();
			this.pnlMpeg4BitRate.SuspendLayout();
			this.pnlCtlsMpegMultTTL.SuspendLayout();
			this.pnlMultTTL.SuspendLayout();
			this.pnlCtlsMpegUniAudioPortNo2.SuspendLayout();
			this.pnlMpegUniAudioPortNo2.SuspendLayout();
			this.pnlCtlsMpegDeliveryType.SuspendLayout();
			this.pnlMpegDeliveryType.SuspendLayout();
			this.pnlCtlsMpegQuality.SuspendLayout();
			this.pnlMpegQuality.SuspendLayout();
			this.pnlCtlsRtspPortNo.SuspendLayout();
			this.pnlRtspPortNo.SuspendLayout();
			this.pnlCtlsMultAddr.SuspendLayout();
			this.pnlMultIP.SuspendLayout();
			this.pnlCtlsMultPortNo.SuspendLayout();
			this.pnlMultPortNo.SuspendLayout();
			this.pnlCtlsMpegUniImagePortNo1.SuspendLayout();
			this.pnlMpegUniImagePortNo1.SuspendLayout();
			this.pnlCtlsMpegRefreshCycle.SuspendLayout();
			this.pnlMpegRefreshCycle.SuspendLayout();
			this.pnlCtlsMpegDeliveryMode.SuspendLayout();
			this.pnlMpeg4Rtsp.SuspendLayout();
			this.pnlCtlsMpegDelivery.SuspendLayout();
			this.pnlMpegDelivery.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCtlsMpegResolution
			// 
			this.pnlCtlsMpegResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegResolution.Controls.Add(this.chkBoxCopyMpegResolution);
			this.pnlCtlsMpegResolution.Controls.Add(this.pnlMpegResolution);
			this.pnlCtlsMpegResolution.Controls.Add(this.lblMpegResolution);
			this.pnlCtlsMpegResolution.Location = new System.Drawing.Point(10, 153);
			this.pnlCtlsMpegResolution.Name = "pnlCtlsMpegResolution";
			this.pnlCtlsMpegResolution.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegResolution.TabIndex = 17;
			// 
			// chkBoxCopyMpegResolution
			// 
			this.chkBoxCopyMpegResolution.AutoSize = true;
			this.chkBoxCopyMpegResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegResolution.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegResolution.Name = "chkBoxCopyMpegResolution";
			this.chkBoxCopyMpegResolution.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegResolution.TabIndex = 4;
			this.chkBoxCopyMpegResolution.UseVisualStyleBackColor = false;
			// 
			// pnlMpegResolution
			// 
			this.pnlMpegResolution.Controls.Add(this.cmbMpegResolution);
			this.pnlMpegResolution.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegResolution.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegResolution.Name = "pnlMpegResolution";
			this.pnlMpegResolution.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegResolution.TabIndex = 4;
			// 
			// cmbMpegResolution
			// 
			this.cmbMpegResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpegResolution.FormattingEnabled = true;
			this.cmbMpegResolution.Location = new System.Drawing.Point(10, 5);
			this.cmbMpegResolution.Name = "cmbMpegResolution";
			this.cmbMpegResolution.Size = new System.Drawing.Size(244, 22);
			this.cmbMpegResolution.TabIndex = 0;
			// 
			// lblMpegResolution
			// 
			this.lblMpegResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegResolution.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegResolution.ForeColor = System.Drawing.Color.White;
			this.lblMpegResolution.Location = new System.Drawing.Point(0, 0);
			this.lblMpegResolution.Name = "lblMpegResolution";
			this.lblMpegResolution.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegResolution.Size = new System.Drawing.Size(235, 32);
			this.lblMpegResolution.TabIndex = 0;
			this.lblMpegResolution.Text = "解像度";
			this.lblMpegResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpeg4BitRate
			// 
			this.pnlCtlsMpeg4BitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpeg4BitRate.Controls.Add(this.chkBoxCopyMpeg4BitRate);
			this.pnlCtlsMpeg4BitRate.Controls.Add(this.pnlMpeg4BitRate);
			this.pnlCtlsMpeg4BitRate.Controls.Add(this.lblMpeg4BitRate);
			this.pnlCtlsMpeg4BitRate.Location = new System.Drawing.Point(10, 118);
			this.pnlCtlsMpeg4BitRate.Name = "pnlCtlsMpeg4BitRate";
			this.pnlCtlsMpeg4BitRate.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpeg4BitRate.TabIndex = 16;
			// 
			// chkBoxCopyMpeg4BitRate
			// 
			this.chkBoxCopyMpeg4BitRate.AutoSize = true;
			this.chkBoxCopyMpeg4BitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpeg4BitRate.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpeg4BitRate.Name = "chkBoxCopyMpeg4BitRate";
			this.chkBoxCopyMpeg4BitRate.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpeg4BitRate.TabIndex = 4;
			this.chkBoxCopyMpeg4BitRate.UseVisualStyleBackColor = false;
			// 
			// pnlMpeg4BitRate
			// 
			this.pnlMpeg4BitRate.Controls.Add(this.cmbMpeg4BitRate);
			this.pnlMpeg4BitRate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpeg4BitRate.Location = new System.Drawing.Point(235, 0);
			this.pnlMpeg4BitRate.Name = "pnlMpeg4BitRate";
			this.pnlMpeg4BitRate.Size = new System.Drawing.Size(263, 32);
			this.pnlMpeg4BitRate.TabIndex = 3;
			// 
			// cmbMpeg4BitRate
			// 
			this.cmbMpeg4BitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpeg4BitRate.FormattingEnabled = true;
			this.cmbMpeg4BitRate.Location = new System.Drawing.Point(10, 5);
			this.cmbMpeg4BitRate.Name = "cmbMpeg4BitRate";
			this.cmbMpeg4BitRate.Size = new System.Drawing.Size(244, 22);
			this.cmbMpeg4BitRate.TabIndex = 0;
			// 
			// lblMpeg4BitRate
			// 
			this.lblMpeg4BitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpeg4BitRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpeg4BitRate.ForeColor = System.Drawing.Color.White;
			this.lblMpeg4BitRate.Location = new System.Drawing.Point(0, 0);
			this.lblMpeg4BitRate.Name = "lblMpeg4BitRate";
			this.lblMpeg4BitRate.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.lblMpeg4BitRate.Size = new System.Drawing.Size(235, 32);
			this.lblMpeg4BitRate.TabIndex = 0;
			this.lblMpeg4BitRate.Text = "MPEG-4　1クライアントあたりのビットレート *";
			this.lblMpeg4BitRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegMultTTL
			// 
			this.pnlCtlsMpegMultTTL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegMultTTL.Controls.Add(this.chkBoxCopyMultcastTTL);
			this.pnlCtlsMpegMultTTL.Controls.Add(this.lblMpegMultcastTTL);
			this.pnlCtlsMpegMultTTL.Controls.Add(this.pnlMultTTL);
			this.pnlCtlsMpegMultTTL.Location = new System.Drawing.Point(10, 433);
			this.pnlCtlsMpegMultTTL.Name = "pnlCtlsMpegMultTTL";
			this.pnlCtlsMpegMultTTL.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegMultTTL.TabIndex = 25;
			// 
			// chkBoxCopyMultcastTTL
			// 
			this.chkBoxCopyMultcastTTL.AutoSize = true;
			this.chkBoxCopyMultcastTTL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMultcastTTL.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMultcastTTL.Name = "chkBoxCopyMultcastTTL";
			this.chkBoxCopyMultcastTTL.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMultcastTTL.TabIndex = 4;
			this.chkBoxCopyMultcastTTL.UseVisualStyleBackColor = false;
			// 
			// lblMpegMultcastTTL
			// 
			this.lblMpegMultcastTTL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegMultcastTTL.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegMultcastTTL.ForeColor = System.Drawing.Color.White;
			this.lblMpegMultcastTTL.Location = new System.Drawing.Point(0, 0);
			this.lblMpegMultcastTTL.Name = "lblMpegMultcastTTL";
			this.lblMpegMultcastTTL.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegMultcastTTL.Size = new System.Drawing.Size(235, 32);
			this.lblMpegMultcastTTL.TabIndex = 0;
			this.lblMpegMultcastTTL.Text = "マルチキャストTTL";
			this.lblMpegMultcastTTL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlMultTTL
			// 
			this.pnlMultTTL.Controls.Add(this.txtMultTTL);
			this.pnlMultTTL.Location = new System.Drawing.Point(242, 3);
			this.pnlMultTTL.Name = "pnlMultTTL";
			this.pnlMultTTL.Size = new System.Drawing.Size(250, 26);
			this.pnlMultTTL.TabIndex = 0;
			// 
			// txtMultTTL
			// 
			this.txtMultTTL.EnableCopyPaste = true;
			this.txtMultTTL.Location = new System.Drawing.Point(3, 3);
			this.txtMultTTL.LimitedMode = true;
			this.txtMultTTL.MaxLength = 16;
			this.txtMultTTL.Name = "txtMultTTL";
			this.txtMultTTL.Size = new System.Drawing.Size(244, 20);
			this.txtMultTTL.TabIndex = 0;
			this.txtMultTTL.ValidCharcters = "";
			// 
			// pnlCtlsMpegUniAudioPortNo2
			// 
			this.pnlCtlsMpegUniAudioPortNo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegUniAudioPortNo2.Controls.Add(this.chkBoxCopyMpegUniAudioPortNo2);
			this.pnlCtlsMpegUniAudioPortNo2.Controls.Add(this.pnlMpegUniAudioPortNo2);
			this.pnlCtlsMpegUniAudioPortNo2.Controls.Add(this.lblMpegUniAudioPortNo2);
			this.pnlCtlsMpegUniAudioPortNo2.Location = new System.Drawing.Point(10, 328);
			this.pnlCtlsMpegUniAudioPortNo2.Name = "pnlCtlsMpegUniAudioPortNo2";
			this.pnlCtlsMpegUniAudioPortNo2.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegUniAudioPortNo2.TabIndex = 22;
			// 
			// chkBoxCopyMpegUniAudioPortNo2
			// 
			this.chkBoxCopyMpegUniAudioPortNo2.AutoSize = true;
			this.chkBoxCopyMpegUniAudioPortNo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegUniAudioPortNo2.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegUniAudioPortNo2.Name = "chkBoxCopyMpegUniAudioPortNo2";
			this.chkBoxCopyMpegUniAudioPortNo2.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegUniAudioPortNo2.TabIndex = 4;
			this.chkBoxCopyMpegUniAudioPortNo2.UseVisualStyleBackColor = false;
			// 
			// pnlMpegUniAudioPortNo2
			// 
			this.pnlMpegUniAudioPortNo2.Controls.Add(this.txtMpegUniAudioPortNo2);
			this.pnlMpegUniAudioPortNo2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegUniAudioPortNo2.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegUniAudioPortNo2.Name = "pnlMpegUniAudioPortNo2";
			this.pnlMpegUniAudioPortNo2.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegUniAudioPortNo2.TabIndex = 9;
			// 
			// txtMpegUniAudioPortNo2
			// 
			this.txtMpegUniAudioPortNo2.EnableCopyPaste = true;
			this.txtMpegUniAudioPortNo2.Location = new System.Drawing.Point(10, 6);
			this.txtMpegUniAudioPortNo2.LimitedMode = true;
			this.txtMpegUniAudioPortNo2.MaxLength = 16;
			this.txtMpegUniAudioPortNo2.Name = "txtMpegUniAudioPortNo2";
			this.txtMpegUniAudioPortNo2.Size = new System.Drawing.Size(244, 20);
			this.txtMpegUniAudioPortNo2.TabIndex = 0;
			this.txtMpegUniAudioPortNo2.ValidCharcters = "";
			// 
			// lblMpegUniAudioPortNo2
			// 
			this.lblMpegUniAudioPortNo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegUniAudioPortNo2.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegUniAudioPortNo2.ForeColor = System.Drawing.Color.White;
			this.lblMpegUniAudioPortNo2.Location = new System.Drawing.Point(0, 0);
			this.lblMpegUniAudioPortNo2.Name = "lblMpegUniAudioPortNo2";
			this.lblMpegUniAudioPortNo2.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegUniAudioPortNo2.Size = new System.Drawing.Size(235, 32);
			this.lblMpegUniAudioPortNo2.TabIndex = 0;
			this.lblMpegUniAudioPortNo2.Text = "ユニキャストポート番号２（音声）";
			this.lblMpegUniAudioPortNo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegDeliveryType
			// 
			this.pnlCtlsMpegDeliveryType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegDeliveryType.Controls.Add(this.chkBoxCopyMpegDeliveryType);
			this.pnlCtlsMpegDeliveryType.Controls.Add(this.pnlMpegDeliveryType);
			this.pnlCtlsMpegDeliveryType.Controls.Add(this.lblMpegDeliveryType);
			this.pnlCtlsMpegDeliveryType.Location = new System.Drawing.Point(10, 258);
			this.pnlCtlsMpegDeliveryType.Name = "pnlCtlsMpegDeliveryType";
			this.pnlCtlsMpegDeliveryType.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegDeliveryType.TabIndex = 20;
			// 
			// chkBoxCopyMpegDeliveryType
			// 
			this.chkBoxCopyMpegDeliveryType.AutoSize = true;
			this.chkBoxCopyMpegDeliveryType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegDeliveryType.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegDeliveryType.Name = "chkBoxCopyMpegDeliveryType";
			this.chkBoxCopyMpegDeliveryType.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegDeliveryType.TabIndex = 4;
			this.chkBoxCopyMpegDeliveryType.UseVisualStyleBackColor = false;
			// 
			// pnlMpegDeliveryType
			// 
			this.pnlMpegDeliveryType.Controls.Add(this.cmbMpegDeliveryType);
			this.pnlMpegDeliveryType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegDeliveryType.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegDeliveryType.Name = "pnlMpegDeliveryType";
			this.pnlMpegDeliveryType.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegDeliveryType.TabIndex = 7;
			// 
			// cmbMpegDeliveryType
			// 
			this.cmbMpegDeliveryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpegDeliveryType.FormattingEnabled = true;
			this.cmbMpegDeliveryType.Location = new System.Drawing.Point(10, 6);
			this.cmbMpegDeliveryType.Name = "cmbMpegDeliveryType";
			this.cmbMpegDeliveryType.Size = new System.Drawing.Size(244, 22);
			this.cmbMpegDeliveryType.TabIndex = 0;
			// 
			// lblMpegDeliveryType
			// 
			this.lblMpegDeliveryType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegDeliveryType.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegDeliveryType.ForeColor = System.Drawing.Color.White;
			this.lblMpegDeliveryType.Location = new System.Drawing.Point(0, 0);
			this.lblMpegDeliveryType.Name = "lblMpegDeliveryType";
			this.lblMpegDeliveryType.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegDeliveryType.Size = new System.Drawing.Size(235, 32);
			this.lblMpegDeliveryType.TabIndex = 0;
			this.lblMpegDeliveryType.Text = "配信方式";
			this.lblMpegDeliveryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegQuality
			// 
			this.pnlCtlsMpegQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegQuality.Controls.Add(this.chkBoxCopyMpegQuality);
			this.pnlCtlsMpegQuality.Controls.Add(this.pnlMpegQuality);
			this.pnlCtlsMpegQuality.Controls.Add(this.lblMpegQuality);
			this.pnlCtlsMpegQuality.Location = new System.Drawing.Point(10, 188);
			this.pnlCtlsMpegQuality.Name = "pnlCtlsMpegQuality";
			this.pnlCtlsMpegQuality.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegQuality.TabIndex = 18;
			// 
			// chkBoxCopyMpegQuality
			// 
			this.chkBoxCopyMpegQuality.AutoSize = true;
			this.chkBoxCopyMpegQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegQuality.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegQuality.Name = "chkBoxCopyMpegQuality";
			this.chkBoxCopyMpegQuality.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegQuality.TabIndex = 4;
			this.chkBoxCopyMpegQuality.UseVisualStyleBackColor = false;
			// 
			// pnlMpegQuality
			// 
			this.pnlMpegQuality.Controls.Add(this.cmbMpegQuality);
			this.pnlMpegQuality.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegQuality.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegQuality.Name = "pnlMpegQuality";
			this.pnlMpegQuality.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegQuality.TabIndex = 5;
			// 
			// cmbMpegQuality
			// 
			this.cmbMpegQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpegQuality.FormattingEnabled = true;
			this.cmbMpegQuality.Location = new System.Drawing.Point(10, 5);
			this.cmbMpegQuality.Name = "cmbMpegQuality";
			this.cmbMpegQuality.Size = new System.Drawing.Size(244, 22);
			this.cmbMpegQuality.TabIndex = 0;
			// 
			// lblMpegQuality
			// 
			this.lblMpegQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegQuality.ForeColor = System.Drawing.Color.White;
			this.lblMpegQuality.Location = new System.Drawing.Point(0, 0);
			this.lblMpegQuality.Name = "lblMpegQuality";
			this.lblMpegQuality.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegQuality.Size = new System.Drawing.Size(235, 32);
			this.lblMpegQuality.TabIndex = 0;
			this.lblMpegQuality.Text = "画質";
			this.lblMpegQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsRtspPortNo
			// 
			this.pnlCtlsRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsRtspPortNo.Controls.Add(this.chkBoxCopyRtspPortNo);
			this.pnlCtlsRtspPortNo.Controls.Add(this.pnlRtspPortNo);
			this.pnlCtlsRtspPortNo.Controls.Add(this.lblRtspPortNo);
			this.pnlCtlsRtspPortNo.Location = new System.Drawing.Point(10, 83);
			this.pnlCtlsRtspPortNo.Name = "pnlCtlsRtspPortNo";
			this.pnlCtlsRtspPortNo.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsRtspPortNo.TabIndex = 15;
			// 
			// chkBoxCopyRtspPortNo
			// 
			this.chkBoxCopyRtspPortNo.AutoSize = true;
			this.chkBoxCopyRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyRtspPortNo.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyRtspPortNo.Name = "chkBoxCopyRtspPortNo";
			this.chkBoxCopyRtspPortNo.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyRtspPortNo.TabIndex = 4;
			this.chkBoxCopyRtspPortNo.UseVisualStyleBackColor = false;
			// 
			// pnlRtspPortNo
			// 
			this.pnlRtspPortNo.Controls.Add(this.lblRtspPortRange);
			this.pnlRtspPortNo.Controls.Add(this.txtRtspPortNo);
			this.pnlRtspPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRtspPortNo.Location = new System.Drawing.Point(235, 0);
			this.pnlRtspPortNo.Name = "pnlRtspPortNo";
			this.pnlRtspPortNo.Size = new System.Drawing.Size(263, 32);
			this.pnlRtspPortNo.TabIndex = 2;
			// 
			// lblRtspPortRange
			// 
			this.lblRtspPortRange.AutoSize = true;
			this.lblRtspPortRange.Location = new System.Drawing.Point(94, 10);
			this.lblRtspPortRange.Name = "lblRtspPortRange";
			this.lblRtspPortRange.Size = new System.Drawing.Size(47, 14);
			this.lblRtspPortRange.TabIndex = 1;
			this.lblRtspPortRange.Text = "1-65535";
			// 
			// txtRtspPortNo
			// 
			this.txtRtspPortNo.EnableCopyPaste = true;
			this.txtRtspPortNo.Location = new System.Drawing.Point(10, 6);
			this.txtRtspPortNo.LimitedMode = true;
			this.txtRtspPortNo.MaxLength = 16;
			this.txtRtspPortNo.Name = "txtRtspPortNo";
			this.txtRtspPortNo.Size = new System.Drawing.Size(64, 20);
			this.txtRtspPortNo.TabIndex = 0;
			this.txtRtspPortNo.ValidCharcters = "";
			// 
			// lblRtspPortNo
			// 
			this.lblRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblRtspPortNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblRtspPortNo.ForeColor = System.Drawing.Color.White;
			this.lblRtspPortNo.Location = new System.Drawing.Point(0, 0);
			this.lblRtspPortNo.Name = "lblRtspPortNo";
			this.lblRtspPortNo.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblRtspPortNo.Size = new System.Drawing.Size(235, 32);
			this.lblRtspPortNo.TabIndex = 0;
			this.lblRtspPortNo.Text = "RTSPポート番号";
			this.lblRtspPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMultAddr
			// 
			this.pnlCtlsMultAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMultAddr.Controls.Add(this.chkBoxCopyMultcastAddr);
			this.pnlCtlsMultAddr.Controls.Add(this.pnlMultIP);
			this.pnlCtlsMultAddr.Controls.Add(this.lblMultcastAddr);
			this.pnlCtlsMultAddr.Location = new System.Drawing.Point(10, 363);
			this.pnlCtlsMultAddr.Name = "pnlCtlsMultAddr";
			this.pnlCtlsMultAddr.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMultAddr.TabIndex = 23;
			// 
			// btnMulcastAutoSet
			// 
			this.btnMulcastAutoSet.Location = new System.Drawing.Point(142, 2);
			this.btnMulcastAutoSet.Name = "btnMulcastAutoSet";
			this.btnMulcastAutoSet.Size = new System.Drawing.Size(106, 23);
			this.btnMulcastAutoSet.TabIndex = 5;
			this.btnMulcastAutoSet.Text = "自動付与設定";
			this.btnMulcastAutoSet.UseVisualStyleBackColor = true;
			this.btnMulcastAutoSet.Click += new System.EventHandler(this.btnMulcastAutoSet_Click);
			// 
			// chkBoxCopyMultcastAddr
			// 
			this.chkBoxCopyMultcastAddr.AutoSize = true;
			this.chkBoxCopyMultcastAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMultcastAddr.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMultcastAddr.Name = "chkBoxCopyMultcastAddr";
			this.chkBoxCopyMultcastAddr.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMultcastAddr.TabIndex = 4;
			this.chkBoxCopyMultcastAddr.UseVisualStyleBackColor = false;
			// 
			// pnlMultIP
			// 
			this.pnlMultIP.Controls.Add(this.btnMulcastAutoSet);
			this.pnlMultIP.Controls.Add(this.txtMultIP2);
			this.pnlMultIP.Controls.Add(this.txtMultIP1);
			this.pnlMultIP.Controls.Add(this.txtMultIP4);
			this.pnlMultIP.Controls.Add(this.txtMultIP3);
			this.pnlMultIP.Location = new System.Drawing.Point(241, 3);
			this.pnlMultIP.Name = "pnlMultIP";
			this.pnlMultIP.Size = new System.Drawing.Size(254, 27);
			this.pnlMultIP.TabIndex = 0;
			// 
			// txtMultIP2
			// 
			this.txtMultIP2.EnableCopyPaste = true;
			this.txtMultIP2.Location = new System.Drawing.Point(39, 4);
			this.txtMultIP2.LimitedMode = true;
			this.txtMultIP2.Name = "txtMultIP2";
			this.txtMultIP2.Size = new System.Drawing.Size(28, 20);
			this.txtMultIP2.TabIndex = 1;
			this.txtMultIP2.ValidCharcters = "";
			// 
			// txtMultIP1
			// 
			this.txtMultIP1.EnableCopyPaste = true;
			this.txtMultIP1.Location = new System.Drawing.Point(5, 4);
			this.txtMultIP1.LimitedMode = true;
			this.txtMultIP1.Name = "txtMultIP1";
			this.txtMultIP1.Size = new System.Drawing.Size(28, 20);
			this.txtMultIP1.TabIndex = 0;
			this.txtMultIP1.ValidCharcters = "";
			// 
			// txtMultIP4
			// 
			this.txtMultIP4.EnableCopyPaste = true;
			this.txtMultIP4.Location = new System.Drawing.Point(107, 4);
			this.txtMultIP4.LimitedMode = true;
			this.txtMultIP4.Name = "txtMultIP4";
			this.txtMultIP4.Size = new System.Drawing.Size(28, 20);
			this.txtMultIP4.TabIndex = 3;
			this.txtMultIP4.ValidCharcters = "";
			// 
			// txtMultIP3
			// 
			this.txtMultIP3.EnableCopyPaste = true;
			this.txtMultIP3.Location = new System.Drawing.Point(73, 4);
			this.txtMultIP3.LimitedMode = true;
			this.txtMultIP3.Name = "txtMultIP3";
			this.txtMultIP3.Size = new System.Drawing.Size(28, 20);
			this.txtMultIP3.TabIndex = 2;
			this.txtMultIP3.ValidCharcters = "";
			// 
			// lblMultcastAddr
			// 
			this.lblMultcastAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMultcastAddr.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMultcastAddr.ForeColor = System.Drawing.Color.White;
			this.lblMultcastAddr.Location = new System.Drawing.Point(0, 0);
			this.lblMultcastAddr.Name = "lblMultcastAddr";
			this.lblMultcastAddr.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMultcastAddr.Size = new System.Drawing.Size(235, 32);
			this.lblMultcastAddr.TabIndex = 0;
			this.lblMultcastAddr.Text = "マルチキャスアドレス";
			this.lblMultcastAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMultPortNo
			// 
			this.pnlCtlsMultPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMultPortNo.Controls.Add(this.chkBoxCopyMultcastPortNo);
			this.pnlCtlsMultPortNo.Controls.Add(this.pnlMultPortNo);
			this.pnlCtlsMultPortNo.Controls.Add(this.lblMultcastPortNo);
			this.pnlCtlsMultPortNo.Location = new System.Drawing.Point(10, 398);
			this.pnlCtlsMultPortNo.Name = "pnlCtlsMultPortNo";
			this.pnlCtlsMultPortNo.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMultPortNo.TabIndex = 24;
			// 
			// chkBoxCopyMultcastPortNo
			// 
			this.chkBoxCopyMultcastPortNo.AutoSize = true;
			this.chkBoxCopyMultcastPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMultcastPortNo.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMultcastPortNo.Name = "chkBoxCopyMultcastPortNo";
			this.chkBoxCopyMultcastPortNo.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMultcastPortNo.TabIndex = 4;
			this.chkBoxCopyMultcastPortNo.UseVisualStyleBackColor = false;
			// 
			// pnlMultPortNo
			// 
			this.pnlMultPortNo.Controls.Add(this.txtMultPortNo);
			this.pnlMultPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMultPortNo.Location = new System.Drawing.Point(235, 0);
			this.pnlMultPortNo.Name = "pnlMultPortNo";
			this.pnlMultPortNo.Size = new System.Drawing.Size(263, 32);
			this.pnlMultPortNo.TabIndex = 11;
			// 
			// txtMultPortNo
			// 
			this.txtMultPortNo.EnableCopyPaste = true;
			this.txtMultPortNo.Location = new System.Drawing.Point(10, 6);
			this.txtMultPortNo.LimitedMode = true;
			this.txtMultPortNo.MaxLength = 16;
			this.txtMultPortNo.Name = "txtMultPortNo";
			this.txtMultPortNo.Size = new System.Drawing.Size(244, 20);
			this.txtMultPortNo.TabIndex = 0;
			this.txtMultPortNo.ValidCharcters = "";
			// 
			// lblMultcastPortNo
			// 
			this.lblMultcastPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMultcastPortNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMultcastPortNo.ForeColor = System.Drawing.Color.White;
			this.lblMultcastPortNo.Location = new System.Drawing.Point(0, 0);
			this.lblMultcastPortNo.Name = "lblMultcastPortNo";
			this.lblMultcastPortNo.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMultcastPortNo.Size = new System.Drawing.Size(235, 32);
			this.lblMultcastPortNo.TabIndex = 0;
			this.lblMultcastPortNo.Text = "マルチキャストポート番号";
			this.lblMultcastPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegUniImagePortNo1
			// 
			this.pnlCtlsMpegUniImagePortNo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegUniImagePortNo1.Controls.Add(this.chkBoxCopyMpegUniImagePortNo1);
			this.pnlCtlsMpegUniImagePortNo1.Controls.Add(this.pnlMpegUniImagePortNo1);
			this.pnlCtlsMpegUniImagePortNo1.Controls.Add(this.lblMpegUniImagePortNo1);
			this.pnlCtlsMpegUniImagePortNo1.Location = new System.Drawing.Point(10, 293);
			this.pnlCtlsMpegUniImagePortNo1.Name = "pnlCtlsMpegUniImagePortNo1";
			this.pnlCtlsMpegUniImagePortNo1.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegUniImagePortNo1.TabIndex = 21;
			// 
			// chkBoxCopyMpegUniImagePortNo1
			// 
			this.chkBoxCopyMpegUniImagePortNo1.AutoSize = true;
			this.chkBoxCopyMpegUniImagePortNo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegUniImagePortNo1.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegUniImagePortNo1.Name = "chkBoxCopyMpegUniImagePortNo1";
			this.chkBoxCopyMpegUniImagePortNo1.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegUniImagePortNo1.TabIndex = 4;
			this.chkBoxCopyMpegUniImagePortNo1.UseVisualStyleBackColor = false;
			// 
			// pnlMpegUniImagePortNo1
			// 
			this.pnlMpegUniImagePortNo1.Controls.Add(this.txtMpegUniImagePortNo1);
			this.pnlMpegUniImagePortNo1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegUniImagePortNo1.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegUniImagePortNo1.Name = "pnlMpegUniImagePortNo1";
			this.pnlMpegUniImagePortNo1.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegUniImagePortNo1.TabIndex = 8;
			// 
			// txtMpegUniImagePortNo1
			// 
			this.txtMpegUniImagePortNo1.EnableCopyPaste = true;
			this.txtMpegUniImagePortNo1.Location = new System.Drawing.Point(10, 6);
			this.txtMpegUniImagePortNo1.LimitedMode = true;
			this.txtMpegUniImagePortNo1.MaxLength = 16;
			this.txtMpegUniImagePortNo1.Name = "txtMpegUniImagePortNo1";
			this.txtMpegUniImagePortNo1.Size = new System.Drawing.Size(244, 20);
			this.txtMpegUniImagePortNo1.TabIndex = 0;
			this.txtMpegUniImagePortNo1.ValidCharcters = "";
			// 
			// lblMpegUniImagePortNo1
			// 
			this.lblMpegUniImagePortNo1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegUniImagePortNo1.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegUniImagePortNo1.ForeColor = System.Drawing.Color.White;
			this.lblMpegUniImagePortNo1.Location = new System.Drawing.Point(0, 0);
			this.lblMpegUniImagePortNo1.Name = "lblMpegUniImagePortNo1";
			this.lblMpegUniImagePortNo1.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegUniImagePortNo1.Size = new System.Drawing.Size(235, 32);
			this.lblMpegUniImagePortNo1.TabIndex = 0;
			this.lblMpegUniImagePortNo1.Text = "ユニキャストポート番号１（画像）";
			this.lblMpegUniImagePortNo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegRefreshCycle
			// 
			this.pnlCtlsMpegRefreshCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegRefreshCycle.Controls.Add(this.chkBoxCopyMpegRefreshCycle);
			this.pnlCtlsMpegRefreshCycle.Controls.Add(this.pnlMpegRefreshCycle);
			this.pnlCtlsMpegRefreshCycle.Controls.Add(this.lblMpegRefreshCycle);
			this.pnlCtlsMpegRefreshCycle.Location = new System.Drawing.Point(10, 223);
			this.pnlCtlsMpegRefreshCycle.Name = "pnlCtlsMpegRefreshCycle";
			this.pnlCtlsMpegRefreshCycle.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegRefreshCycle.TabIndex = 19;
			// 
			// chkBoxCopyMpegRefreshCycle
			// 
			this.chkBoxCopyMpegRefreshCycle.AutoSize = true;
			this.chkBoxCopyMpegRefreshCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegRefreshCycle.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegRefreshCycle.Name = "chkBoxCopyMpegRefreshCycle";
			this.chkBoxCopyMpegRefreshCycle.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegRefreshCycle.TabIndex = 4;
			this.chkBoxCopyMpegRefreshCycle.UseVisualStyleBackColor = false;
			// 
			// pnlMpegRefreshCycle
			// 
			this.pnlMpegRefreshCycle.Controls.Add(this.cmbMpegRefreshCycle);
			this.pnlMpegRefreshCycle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegRefreshCycle.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegRefreshCycle.Name = "pnlMpegRefreshCycle";
			this.pnlMpegRefreshCycle.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegRefreshCycle.TabIndex = 6;
			// 
			// cmbMpegRefreshCycle
			// 
			this.cmbMpegRefreshCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpegRefreshCycle.FormattingEnabled = true;
			this.cmbMpegRefreshCycle.Location = new System.Drawing.Point(10, 5);
			this.cmbMpegRefreshCycle.Name = "cmbMpegRefreshCycle";
			this.cmbMpegRefreshCycle.Size = new System.Drawing.Size(244, 22);
			this.cmbMpegRefreshCycle.TabIndex = 0;
			// 
			// lblMpegRefreshCycle
			// 
			this.lblMpegRefreshCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegRefreshCycle.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegRefreshCycle.ForeColor = System.Drawing.Color.White;
			this.lblMpegRefreshCycle.Location = new System.Drawing.Point(0, 0);
			this.lblMpegRefreshCycle.Name = "lblMpegRefreshCycle";
			this.lblMpegRefreshCycle.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegRefreshCycle.Size = new System.Drawing.Size(235, 32);
			this.lblMpegRefreshCycle.TabIndex = 0;
			this.lblMpegRefreshCycle.Text = "リフレッシュ周期";
			this.lblMpegRefreshCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegDeliveryMode
			// 
			this.pnlCtlsMpegDeliveryMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegDeliveryMode.Controls.Add(this.chkBoxCopyMpegInternetMode);
			this.pnlCtlsMpegDeliveryMode.Controls.Add(this.pnlMpeg4Rtsp);
			this.pnlCtlsMpegDeliveryMode.Controls.Add(this.lblMpegDeliveryMode);
			this.pnlCtlsMpegDeliveryMode.Location = new System.Drawing.Point(10, 48);
			this.pnlCtlsMpegDeliveryMode.Name = "pnlCtlsMpegDeliveryMode";
			this.pnlCtlsMpegDeliveryMode.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegDeliveryMode.TabIndex = 14;
			// 
			// chkBoxCopyMpegInternetMode
			// 
			this.chkBoxCopyMpegInternetMode.AutoSize = true;
			this.chkBoxCopyMpegInternetMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegInternetMode.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegInternetMode.Name = "chkBoxCopyMpegInternetMode";
			this.chkBoxCopyMpegInternetMode.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegInternetMode.TabIndex = 4;
			this.chkBoxCopyMpegInternetMode.UseVisualStyleBackColor = false;
			// 
			// pnlMpeg4Rtsp
			// 
			this.pnlMpeg4Rtsp.Controls.Add(this.radioMpegDeliveryModeCGI);
			this.pnlMpeg4Rtsp.Controls.Add(this.radioMpegDeliveryModeRTSP);
			this.pnlMpeg4Rtsp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpeg4Rtsp.Location = new System.Drawing.Point(235, 0);
			this.pnlMpeg4Rtsp.Name = "pnlMpeg4Rtsp";
			this.pnlMpeg4Rtsp.Size = new System.Drawing.Size(263, 32);
			this.pnlMpeg4Rtsp.TabIndex = 1;
			// 
			// radioMpegDeliveryModeCGI
			// 
			this.radioMpegDeliveryModeCGI.AutoSize = true;
			this.radioMpegDeliveryModeCGI.Location = new System.Drawing.Point(111, 8);
			this.radioMpegDeliveryModeCGI.Name = "radioMpegDeliveryModeCGI";
			this.radioMpegDeliveryModeCGI.Size = new System.Drawing.Size(42, 18);
			this.radioMpegDeliveryModeCGI.TabIndex = 1;
			this.radioMpegDeliveryModeCGI.TabStop = true;
			this.radioMpegDeliveryModeCGI.Text = "CGI";
			this.radioMpegDeliveryModeCGI.UseVisualStyleBackColor = true;
			// 
			// radioMpegDeliveryModeRTSP
			// 
			this.radioMpegDeliveryModeRTSP.AutoSize = true;
			this.radioMpegDeliveryModeRTSP.Location = new System.Drawing.Point(13, 8);
			this.radioMpegDeliveryModeRTSP.Name = "radioMpegDeliveryModeRTSP";
			this.radioMpegDeliveryModeRTSP.Size = new System.Drawing.Size(51, 18);
			this.radioMpegDeliveryModeRTSP.TabIndex = 0;
			this.radioMpegDeliveryModeRTSP.TabStop = true;
			this.radioMpegDeliveryModeRTSP.Text = "RTSP";
			this.radioMpegDeliveryModeRTSP.UseVisualStyleBackColor = true;
			// 
			// lblMpegDeliveryMode
			// 
			this.lblMpegDeliveryMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegDeliveryMode.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegDeliveryMode.ForeColor = System.Drawing.Color.White;
			this.lblMpegDeliveryMode.Location = new System.Drawing.Point(0, 0);
			this.lblMpegDeliveryMode.Name = "lblMpegDeliveryMode";
			this.lblMpegDeliveryMode.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegDeliveryMode.Size = new System.Drawing.Size(235, 32);
			this.lblMpegDeliveryMode.TabIndex = 0;
			this.lblMpegDeliveryMode.Text = "インターネットモード";
			this.lblMpegDeliveryMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsMpegDelivery
			// 
			this.pnlCtlsMpegDelivery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsMpegDelivery.Controls.Add(this.chkBoxCopyMpegDelivery);
			this.pnlCtlsMpegDelivery.Controls.Add(this.pnlMpegDelivery);
			this.pnlCtlsMpegDelivery.Controls.Add(this.lblMpegDelivery);
			this.pnlCtlsMpegDelivery.Location = new System.Drawing.Point(10, 13);
			this.pnlCtlsMpegDelivery.Name = "pnlCtlsMpegDelivery";
			this.pnlCtlsMpegDelivery.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsMpegDelivery.TabIndex = 13;
			// 
			// chkBoxCopyMpegDelivery
			// 
			this.chkBoxCopyMpegDelivery.AutoSize = true;
			this.chkBoxCopyMpegDelivery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegDelivery.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegDelivery.Name = "chkBoxCopyMpegDelivery";
			this.chkBoxCopyMpegDelivery.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegDelivery.TabIndex = 4;
			this.chkBoxCopyMpegDelivery.UseVisualStyleBackColor = false;
			// 
			// pnlMpegDelivery
			// 
			this.pnlMpegDelivery.Controls.Add(this.radioMpegDeliveryOFF);
			this.pnlMpegDelivery.Controls.Add(this.radioMpegDeliveryON);
			this.pnlMpegDelivery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMpegDelivery.Location = new System.Drawing.Point(235, 0);
			this.pnlMpegDelivery.Name = "pnlMpegDelivery";
			this.pnlMpegDelivery.Size = new System.Drawing.Size(263, 32);
			this.pnlMpegDelivery.TabIndex = 0;
			// 
			// radioMpegDeliveryOFF
			// 
			this.radioMpegDeliveryOFF.AutoSize = true;
			this.radioMpegDeliveryOFF.Location = new System.Drawing.Point(111, 8);
			this.radioMpegDeliveryOFF.Name = "radioMpegDeliveryOFF";
			this.radioMpegDeliveryOFF.Size = new System.Drawing.Size(41, 18);
			this.radioMpegDeliveryOFF.TabIndex = 1;
			this.radioMpegDeliveryOFF.TabStop = true;
			this.radioMpegDeliveryOFF.Text = "Off";
			this.radioMpegDeliveryOFF.UseVisualStyleBackColor = true;
			// 
			// radioMpegDeliveryON
			// 
			this.radioMpegDeliveryON.AutoSize = true;
			this.radioMpegDeliveryON.Location = new System.Drawing.Point(13, 8);
			this.radioMpegDeliveryON.Name = "radioMpegDeliveryON";
			this.radioMpegDeliveryON.Size = new System.Drawing.Size(39, 18);
			this.radioMpegDeliveryON.TabIndex = 0;
			this.radioMpegDeliveryON.TabStop = true;
			this.radioMpegDeliveryON.Text = "On";
			this.radioMpegDeliveryON.UseVisualStyleBackColor = true;
			// 
			// lblMpegDelivery
			// 
			this.lblMpegDelivery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegDelivery.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegDelivery.ForeColor = System.Drawing.Color.White;
			this.lblMpegDelivery.Location = new System.Drawing.Point(0, 0);
			this.lblMpegDelivery.Name = "lblMpegDelivery";
			this.lblMpegDelivery.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegDelivery.Size = new System.Drawing.Size(235, 32);
			this.lblMpegDelivery.TabIndex = 0;
			this.lblMpegDelivery.Text = "MPEG-4配信";
			this.lblMpegDelivery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ManualRegistCamTabPageMpeg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.Controls.Add(this.pnlCtlsMpegResolution);
			this.Controls.Add(this.pnlCtlsMpeg4BitRate);
			this.Controls.Add(this.pnlCtlsMpegMultTTL);
			this.Controls.Add(this.pnlCtlsMpegUniAudioPortNo2);
			this.Controls.Add(this.pnlCtlsMpegDeliveryType);
			this.Controls.Add(this.pnlCtlsMpegQuality);
			this.Controls.Add(this.pnlCtlsRtspPortNo);
			this.Controls.Add(this.pnlCtlsMultAddr);
			this.Controls.Add(this.pnlCtlsMultPortNo);
			this.Controls.Add(this.pnlCtlsMpegUniImagePortNo1);
			this.Controls.Add(this.pnlCtlsMpegRefreshCycle);
			this.Controls.Add(this.pnlCtlsMpegDeliveryMode);
			this.Controls.Add(this.pnlCtlsMpegDelivery);
			this.Font = new System.Drawing.Font("Arial", 8F);
			this.Name = "ManualRegistCamTabPageMpeg";
			this.Size = new System.Drawing.Size(515, 510);
			this.pnlCtlsMpegResolution.ResumeLayout(false);
			this.pnlCtlsMpegResolution.PerformLayout();
			this.pnlMpegResolution.ResumeLayout(false);
			this.pnlCtlsMpeg4BitRate.ResumeLayout(false);
			this.pnlCtlsMpeg4BitRate.PerformLayout();
			this.pnlMpeg4BitRate.ResumeLayout(false);
			this.pnlCtlsMpegMultTTL.ResumeLayout(false);
			this.pnlCtlsMpegMultTTL.PerformLayout();
			this.pnlMultTTL.ResumeLayout(false);
			this.pnlMultTTL.PerformLayout();
			this.pnlCtlsMpegUniAudioPortNo2.ResumeLayout(false);
			this.pnlCtlsMpegUniAudioPortNo2.PerformLayout();
			this.pnlMpegUniAudioPortNo2.ResumeLayout(false);
			this.pnlMpegUniAudioPortNo2.PerformLayout();
			this.pnlCtlsMpegDeliveryType.ResumeLayout(false);
			this.pnlCtlsMpegDeliveryType.PerformLayout();
			this.pnlMpegDeliveryType.ResumeLayout(false);
			this.pnlCtlsMpegQuality.ResumeLayout(false);
			this.pnlCtlsMpegQuality.PerformLayout();
			this.pnlMpegQuality.ResumeLayout(false);
			this.pnlCtlsRtspPortNo.ResumeLayout(false);
			this.pnlCtlsRtspPortNo.PerformLayout();
			this.pnlRtspPortNo.ResumeLayout(false);
			this.pnlRtspPortNo.PerformLayout();
			this.pnlCtlsMultAddr.ResumeLayout(false);
			this.pnlCtlsMultAddr.PerformLayout();
			this.pnlMultIP.ResumeLayout(false);
			this.pnlMultIP.PerformLayout();
			this.pnlCtlsMultPortNo.ResumeLayout(false);
			this.pnlCtlsMultPortNo.PerformLayout();
			this.pnlMultPortNo.ResumeLayout(false);
			this.pnlMultPortNo.PerformLayout();
			this.pnlCtlsMpegUniImagePortNo1.ResumeLayout(false);
			this.pnlCtlsMpegUniImagePortNo1.PerformLayout();
			this.pnlMpegUniImagePortNo1.ResumeLayout(false);
			this.pnlMpegUniImagePortNo1.PerformLayout();
			this.pnlCtlsMpegRefreshCycle.ResumeLayout(false);
			this.pnlCtlsMpegRefreshCycle.PerformLayout();
			this.pnlMpegRefreshCycle.ResumeLayout(false);
			this.pnlCtlsMpegDeliveryMode.ResumeLayout(false);
			this.pnlCtlsMpegDeliveryMode.PerformLayout();
			this.pnlMpeg4Rtsp.ResumeLayout(false);
			this.pnlMpeg4Rtsp.PerformLayout();
			this.pnlCtlsMpegDelivery.ResumeLayout(false);
			this.pnlCtlsMpegDelivery.PerformLayout();
			this.pnlMpegDelivery.ResumeLayout(false);
			this.pnlMpegDelivery.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

    }
}
