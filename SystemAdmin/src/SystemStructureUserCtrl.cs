/*
 * Builds a Windows Forms wizard page that lists recorders, the cameras registered on each
 * recorder, all known cameras and all decoders, lets the user tick devices, and returns the ticked
 * ones as DeviceInfo targets. The constructor sets up columns, colours and cloned camera lists;
 * the Load handler fills them from MainApp.DevicePropertyCtrl and picks a display mode, whose
 * radio handler moves and shows the matching group boxes. Double-clicking a row either edits the
 * device's admin credentials or opens its web page; for cameras it may also run
 * DownloadCameraInfos on a worker thread and push the result into every camera list through
 * UpdateCameraInfos. ItemCheck handlers keep devices in a non-uploadable state unticked, and
 * GetTargetInfoCollection and ChangeStyle re-run themselves on the UI thread when called from
 * another thread.
 */
#region Using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.AcForms.CmnApp;
#endregion

namespace SystemAdmin
{
    /// <summary>
    /// AA02001用のクライアントコントロールクラスです。
    /// 
    /// </summary>
    public class SystemStructureUserCtrl : CommonWizardUserControl
    {
        #region Designer generated code

        /// <summary>
        /// Holds components to release in Dispose; InitializeComponent here never assigns it, so it
        /// stays null and the null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed children are released only on an explicit Dispose, not from a finalizer; the
            // base call runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Windows フォーム デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            lstVwRecorder = new System.Windows.Forms.ListView();
            lstVwCamera = new CameraListView();
            grpRecorder = new System.Windows.Forms.GroupBox();
            grpCamera = new System.Windows.Forms.GroupBox();
            radioDispModeRecAndCam = new System.Windows.Forms.RadioButton();
            radioDispModeAllcameras = new System.Windows.Forms.RadioButton();
            radioDispModeDecoder = new System.Windows.Forms.RadioButton();
            grpDecoder = new System.Windows.Forms.GroupBox();
            lstVwDecoder = new System.Windows.Forms.ListView();
            grpRecorder.SuspendLayout();
            grpCamera.SuspendLayout();
            grpDecoder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstVwRecorder
            // 
            this.lstVwRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwRecorder.FullRowSelect = true;
            this.lstVwRecorder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwRecorder.HideSelection = false;
            this.lstVwRecorder.Location = new System.Drawing.Point(3, 15);
            this.lstVwRecorder.Name = "lstVwRecorder";
            this.lstVwRecorder.Size = new System.Drawing.Size(523, 213);
            this.lstVwRecorder.TabIndex = 0;
            this.lstVwRecorder.UseCompatibleStateImageBehavior = false;
            this.lstVwRecorder.View = System.Windows.Forms.View.Details;
            this.lstVwRecorder.SelectedIndexChanged += new System.EventHandler(this.lstVwRecorder_SelectedIndexChanged);
            this.lstVwRecorder.DoubleClick += new EventHandler(this.lstVwRecorder_DoubleClick);
            this.lstVwRecorder.ItemCheck += new ItemCheckEventHandler(this.lstVwRecorder_ItemCheck);

            // 
            // lstVwCamera
            // 
            this.lstVwCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwCamera.FullRowSelect = true;
            this.lstVwCamera.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwCamera.HideSelection = false;
            this.lstVwCamera.Location = new System.Drawing.Point(3, 15);
            this.lstVwCamera.Name = "lstVwCamera";
            this.lstVwCamera.Size = new System.Drawing.Size(985, 168);
            this.lstVwCamera.TabIndex = 0;
            this.lstVwCamera.UseCompatibleStateImageBehavior = false;
            this.lstVwCamera.View = System.Windows.Forms.View.Details;
            this.lstVwCamera.DoubleClick += new EventHandler(this.lstVwCamera_DoubleClick);
            // 
            // grpRecorder
            // 
            this.grpRecorder.Controls.Add(this.lstVwRecorder);
            this.grpRecorder.ForeColor = System.Drawing.Color.White;
            this.grpRecorder.Location = new System.Drawing.Point(15, 46);
            this.grpRecorder.Name = "grpRecorder";
            this.grpRecorder.Size = new System.Drawing.Size(529, 231);
            this.grpRecorder.TabIndex = 2;
            this.grpRecorder.TabStop = false;
            this.grpRecorder.Text = "ネットワークディスクレコーダー";
            // 
            // grpCamera
            // 
            this.grpCamera.Controls.Add(this.lstVwCamera);
            this.grpCamera.ForeColor = System.Drawing.Color.White;
            this.grpCamera.Location = new System.Drawing.Point(15, 283);
            this.grpCamera.Name = "grpCamera";
            this.grpCamera.Size = new System.Drawing.Size(991, 186);
            this.grpCamera.TabIndex = 4;
            this.grpCamera.TabStop = false;
            this.grpCamera.Text = "ネットワークカメラ";
            // 
            // radioDispModeRecAndCam
            // 
            this.radioDispModeRecAndCam.ForeColor = System.Drawing.Color.White;
            this.radioDispModeRecAndCam.Location = new System.Drawing.Point(15, 15);
            this.radioDispModeRecAndCam.Name = "radioDispModeRecAndCam";
            this.radioDispModeRecAndCam.Size = new System.Drawing.Size(200, 20);
            this.radioDispModeRecAndCam.TabIndex = 5;
            this.radioDispModeRecAndCam.TabStop = true;
            this.radioDispModeRecAndCam.Text = "レコーダーに登録したカメラ";
            this.radioDispModeRecAndCam.UseVisualStyleBackColor = true;
            // 
            // radioDispModeAllcameras
            // 
            this.radioDispModeAllcameras.ForeColor = System.Drawing.Color.White;
            this.radioDispModeAllcameras.Location = new System.Drawing.Point(406, 15);
            this.radioDispModeAllcameras.Name = "radioDispModeAllcameras";
            this.radioDispModeAllcameras.Size = new System.Drawing.Size(192, 20);
            this.radioDispModeAllcameras.TabIndex = 5;
            this.radioDispModeAllcameras.TabStop = true;
            this.radioDispModeAllcameras.Text = "All Cameras";
            this.radioDispModeAllcameras.UseVisualStyleBackColor = true;
            // 
            // radioDispModeDecoder
            // 
            this.radioDispModeDecoder.ForeColor = System.Drawing.Color.White;
            this.radioDispModeDecoder.Location = new System.Drawing.Point(207, 15);
            this.radioDispModeDecoder.Name = "radioDispModeDecoder";
            this.radioDispModeDecoder.Size = new System.Drawing.Size(192, 20);
            this.radioDispModeDecoder.TabIndex = 5;
            this.radioDispModeDecoder.TabStop = true;
            this.radioDispModeDecoder.Text = "All Decoders";
            this.radioDispModeDecoder.UseVisualStyleBackColor = true;
            // 
            // grpDecoder
            // 
            this.grpDecoder.Controls.Add(this.lstVwDecoder);
            this.grpDecoder.ForeColor = System.Drawing.Color.White;
            this.grpDecoder.Location = new System.Drawing.Point(15, 474);
            this.grpDecoder.Name = "grpDecoder";
            this.grpDecoder.Size = new System.Drawing.Size(991, 183);
            this.grpDecoder.TabIndex = 6;
            this.grpDecoder.TabStop = false;
            this.grpDecoder.Text = "Decoder";
            // 
            // lstVwDecoder
            // 
            this.lstVwDecoder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVwDecoder.FullRowSelect = true;
            this.lstVwDecoder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwDecoder.HideSelection = false;
            this.lstVwDecoder.Location = new System.Drawing.Point(3, 15);
            this.lstVwDecoder.Name = "lstVwDecoder";
            this.lstVwDecoder.Size = new System.Drawing.Size(985, 165);
            this.lstVwDecoder.TabIndex = 0;
            this.lstVwDecoder.UseCompatibleStateImageBehavior = false;
            this.lstVwDecoder.View = System.Windows.Forms.View.Details;
            // 
            // SystemStructureUserCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.grpDecoder);
            this.Controls.Add(radioDispModeDecoder);
            this.Controls.Add(radioDispModeAllcameras);
            this.Controls.Add(radioDispModeRecAndCam);
            this.Controls.Add(this.grpCamera);
            this.Controls.Add(this.grpRecorder);
            this.Name = "SystemStructureUserCtrl";
            this.Size = new System.Drawing.Size(1019, 665);
            this.Load += new System.EventHandler(this.SystemStructureUserCtrl_Load);
            this.grpRecorder.ResumeLayout(false);
            this.grpCamera.ResumeLayout(false);
            this.grpDecoder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region メンバー変数(定数)
        //リスト項目...録画機器
        private enum eRecCols
        {
            /// <summary>
            /// Column positions of the recorder list, in the order the constructor adds its
            /// headers: Model is 0 and Version is 4, with MaxCols giving the count of 5.
            /// </summary>
            Model,
            IPv4Addr,
            MacAddr,
            DeviceState,
            Version,
            MaxCols
        }

        //リスト項目...ネットワークカメラ
        private enum eCamCols
        {
            /// <summary>
            /// ChNo and SeqNo are both 0 because column 0 shows the channel number in per-recorder
            /// lists and a running number in the all-camera list; the members after them continue
            /// from 1, so DeviceState is 5, Version 6 and SerialNo 7, the indexes UpdateCameraInfos
            /// writes to.
            /// </summary>
            ChNo    = 0,
            SeqNo   = 0,
            CamTitle,
            Model,
            IPv4Addr,
            MacAddr,
            DeviceState,
            Version,
            SerialNo,
            MaxCols
        }

        //文字列ID
        private enum eWordID
        {
            /// <summary>
            /// IDs passed to WordCtrl.GetWord for localized text; several members share a value
            /// (ColRecModel and ColModel, for example), so those headers show the same word.
            /// </summary>
            ColRecModel                 = 30000122,
            ColRecIPv4Addr              = 200071,
            ColRecMacAddr               = 30000124,
            ColRecDeviceState           = 200072,
            ColRecVersion               = 10230014,
            ColAllCamSeqNo              = 30000121,
            ColCamCh                    = 200036,
            ColTitle                    = 200037,
            ColModel                    = 30000122,
            ColIPv4ADDR                 = 200071,
            ColMacAddr                  = 30000124,
            ColDeviceState              = 200072,
            ColVersion                  = 10230014,
            ColSerialNo                 = 30000116,
            DEVSTAT_OK                  = 30000117,
            DEVSTAT_NG                  = 30000118,
            BARBAR                      = 10000002,
            GRPNETWORK                  = 200038,
            GRPCAMERA                   = 200035,
            rdioViewRecAndCam           = 200703,
            rdioViewAllCameras          = 200352,
            rdioViewDecoder             = 200354,

            PRGRSS_TITLE_DN_SUMMARY     = 200100,   // アップロード(計算中)(Uploading Camera(Calculating)
            PRGRSS_MSG_DN_SUMMARY       = 200101,   // ネットワークカメラ情報をダウンロードしています。
            ErrorMessageCouldNotDownloadDeviceInformation = 40000206,   //ネットワークカメラの情報をダウンロードできません。

            /// <summary>
            /// Title and message IDs for the popups shown through CmnForm.ShowErrMsg when a device
            /// web page cannot be opened or device information cannot be read.
            /// </summary>
            ErrPopupTitle = 10212002,
            ErrPopupMsgDevWebBrowser = 40000107
        }

        //マージン
        private enum eMargins
        {
            grpCamLeft      = 5,
            grpCamRight     = 5,
            grpCamTop       = 5,
            grpCamBottom    = 15
        }

        /// <summary>
        /// Check-box layouts passed to the constructor and ChangeStyle as an int: 0 gives no check
        /// boxes, 1 check boxes on camera lists only, 2 on every list; any other value is handled
        /// like 0.
        /// </summary>
        public enum eDisplyStyle : int
        {
            NoChkBoxBoth = 0,
            ChkBoxOnlyCamera = 1,

            CHK_BOX = 2
        }

        //アップロード情報ダウンロード戻り値
        private enum eDownloadDeviceRets
        {
            /// <summary>
            /// Outcome of DownloadCameraInfos, written to m_nDownloadRet by the worker thread and
            /// read by the camera double-click handler after Join.
            /// </summary>
            OK          = 0,    //正常
            ERR_NETWORK = 1,    //通信エラー
            ERR_USERACCT= 2,    //認証エラー
            ERR_VER     = 3,    //バージョンの取得に失敗
            ERR_SERIAL  = 4,    //製番取得に失敗
        }

        #endregion

        #region メンバー変数(変数)
        private System.Windows.Forms.ListView lstVwRecorder;
        private CameraListView lstVwCamera;
        private System.Windows.Forms.GroupBox grpRecorder;
        private System.Windows.Forms.GroupBox grpCamera;
        /// <summary>
        /// One camera list per recorder, created in the Load handler at the recorder's position; it
        /// stays null when the recorder collection is empty or is not a List&lt;PropRecorder&gt;,
        /// which the selection, check, update and style code tests before use.
        /// </summary>
        private CameraListView[] m_CamLists = null;

        /// <summary>
        /// Copy of lstVwCamera listing every camera known to DevicePropertyCtrl; column 0 is
        /// renamed to a sequence number, and it has its own ItemCheck handler that does not mirror
        /// ticks into other lists.
        /// </summary>
        private CameraListView m_AllCamList = null;

        private RadioButton radioDispModeRecAndCam;
        private RadioButton radioDispModeAllcameras;
        private RadioButton radioDispModeDecoder;
        private GroupBox grpDecoder;
        private ListView lstVwDecoder;
        #endregion

        /// <summary>
        /// Collection passed to the constructor; the Load handler uses it only for a null test, an
        /// exact-type test against List&lt;PropRecorder&gt; and its count, while row data come from
        /// MainApp.DevicePropertyCtrl.
        /// </summary>
        object m_DispDevDataCollection = null;
        #region 色
        /// <summary>
        /// Background colours as [display kind][colour index]; only the NORMAL and NIPPOU rows are
        /// filled, each with 10 slots indexed by eColorOfList or by a device status cast to int,
        /// and slots never assigned hold Color.Empty.
        /// </summary>
        private System.Drawing.Color[][] m_StateBkColor = null;

        protected System.Drawing.Color[][] StateBkColor
        {
            get { return m_StateBkColor; }
            set { m_StateBkColor = value; }
        }
        #endregion

        /// <summary>
        /// デリゲート
        /// 
        /// </summary>
        public delegate DeviceInfo[] GetTargetInfoCollectionDelegate();

        /// <summary>
        /// デリゲート
        /// 
        /// </summary>
        public delegate void ChangeStyleDelegate(int nNewStyle);

        /// <summary>
        /// Text for empty cells; it is read from WordCtrl only in the recorder branch of the Load
        /// handler and is an empty string until then.
        /// </summary>
        private string m_strBarBar = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// 
        /// </summary>
        /// <param name="nDisplayStyle"></param>
        /// <param name="DispDevDataCollection"></param>
        public SystemStructureUserCtrl(int nDisplayStyle,
                                       object DispDevDataCollection)
        {
            // Set before anything else because DownloadCameraInfos writes its result through
            // m_ThisPtr.
            m_ThisPtr = this;

            InitializeComponent();

            // Localized titles replace the literal texts set in InitializeComponent.
            grpRecorder.Text    = WordCtrl.GetWord((int)eWordID.GRPNETWORK);
            grpCamera.Text      = WordCtrl.GetWord((int)eWordID.GRPCAMERA);

            radioDispModeRecAndCam.Text = WordCtrl.GetWord((int)eWordID.rdioViewRecAndCam);
            radioDispModeAllcameras.Text = WordCtrl.GetWord((int)eWordID.rdioViewAllCameras);
            radioDispModeDecoder.Text = WordCtrl.GetWord((int)eWordID.rdioViewDecoder);

            m_DispDevDataCollection = DispDevDataCollection;

            //表示モード
            if (eDisplyStyle.CHK_BOX == (eDisplyStyle)nDisplayStyle)
            {
                // Style 2 puts check boxes on all three lists; the clones made further down copy
                // lstVwCamera's setting, so this step must come before MakeClone.
                lstVwRecorder.CheckBoxes    = true;
                lstVwCamera.CheckBoxes      = true;
                lstVwDecoder.CheckBoxes     = true;
            }
            else
                if (eDisplyStyle.ChkBoxOnlyCamera == (eDisplyStyle)nDisplayStyle)
            {
                // Style 1 lets only camera rows be ticked.
                lstVwRecorder.CheckBoxes    = false;
                lstVwCamera.CheckBoxes      = true;
                lstVwDecoder.CheckBoxes     = false;
            }
            else
            {
                // Any other value, including 0, hides all check boxes.
                lstVwRecorder.CheckBoxes    = false;
                lstVwCamera.CheckBoxes      = false;
                lstVwDecoder.CheckBoxes     = false;
            }

            //レコーダー リスト
            lstVwRecorder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecModel),		            110);
            // Headers follow the eRecCols order, so SubItems indexes of recorder rows match those
            // enum values; widths are in pixels.
            lstVwRecorder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecIPv4Addr),		        120);
            lstVwRecorder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecMacAddr),		            250);
            lstVwRecorder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecDeviceState),		        80);
            lstVwRecorder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecVersion),		            75);

            //カメラ情報
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColCamCh),                        45);
            // Headers follow the eCamCols order, and the whole set is copied into every clone made
            // from lstVwCamera, so a change here reaches all camera lists.
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColTitle),		                130);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColModel),		                90);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColIPv4ADDR),		                120);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColMacAddr),		                150);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColDeviceState),		            80);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColVersion),		                75);
            lstVwCamera.Columns.Add(WordCtrl.GetWord((int)eWordID.ColSerialNo),		                90);

            //デコーダー リスト
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecModel), 90);
            // Decoder headers match the six sub-items AddToDecoderList adds: model, IPv4, MAC,
            // state, version and serial number.
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecIPv4Addr), 120);
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecMacAddr), 150);
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecDeviceState), 80);
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColRecVersion), 75);
            lstVwDecoder.Columns.Add(WordCtrl.GetWord((int)eWordID.ColSerialNo), 90);

            #region 色
            // The outer size of 5 must exceed the eDISP_KIND values used as indexes, and the inner
            // size of 10 must exceed every status value used for a colour lookup, or indexing
            // throws IndexOutOfRangeException.
            m_StateBkColor = new Color[5][];

            //モード通常
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL] = new System.Drawing.Color[10];
            // NORMAL row, used for recorder rows in the Load handler.
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.WHITE]    = System.Drawing.Color.White;   //DS_INIT
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.WHITE2]   = System.Drawing.Color.White;   //DS_INIT

            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.YELLOW]   = System.Drawing.Color.Yellow;  //DS_SEARCHED_OLD
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.YELLOW2]  = System.Drawing.Color.Yellow;  //DS_BUSY
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.GREEN]    = System.Drawing.Color.LightGreen; //DS_OK
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.ORANGE]   = System.Drawing.Color.SandyBrown;    //DS_VERERR
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.BURGUNDY] = System.Drawing.Color.FromArgb(0x867BA9); //DS_PROCERR
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)eColorOfList.PALE_RED] = System.Drawing.Color.Pink; //DS_COMERR

            //モード日報
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU] = new System.Drawing.Color[10];
            // NIPPOU row, used by GetCameraBackColor for camera and decoder rows; its colours
            // equal those of the NORMAL row.
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.WHITE]    = System.Drawing.Color.White;                //DS_INIT
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.WHITE2]   = System.Drawing.Color.White;                //DS_INIT

            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.YELLOW]   = System.Drawing.Color.Yellow;              //DS_SEARCHED_OLD
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.YELLOW2]  = System.Drawing.Color.Yellow;              //DS_BUSY
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.GREEN]    = System.Drawing.Color.LightGreen;         //DS_OK
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.ORANGE]   = System.Drawing.Color.SandyBrown;           //DS_VERERR
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.BURGUNDY] = System.Drawing.Color.FromArgb(0x867BA9);  //DS_PROCERR
            m_StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][(int)eColorOfList.PALE_RED] = System.Drawing.Color.Pink;                //DS_COMERR

            #endregion

            // Cloned after columns and check boxes are set so the copy carries both; the copy gets
            // its own headers, so renaming its column 0 leaves lstVwCamera unchanged.
            m_AllCamList = lstVwCamera.MakeClone();
            m_AllCamList.Columns[(int)eCamCols.ChNo].Text = WordCtrl.GetWord((int)eWordID.ColAllCamSeqNo);

            // Handlers are attached only now, and InitializeComponent checks no radio button, so
            // no layout runs before the Load handler picks a mode.
            this.radioDispModeRecAndCam.CheckedChanged += RadioDispModeRecCheckedChanged;
            this.radioDispModeAllcameras.CheckedChanged += RadioDispModeRecCheckedChanged;
            this.radioDispModeDecoder.CheckedChanged += RadioDispModeRecCheckedChanged;
        }

        /// <summary>
        /// ロードイベント
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SystemStructureUserCtrl_Load(object sender, System.EventArgs e)
        {
            // Without a collection nothing is listed and no display mode is picked.
            if (null == m_DispDevDataCollection)
                return;

            int nRecCnt = 0;
            int nMax  = 0;

            // Reused across the recorder, decoder and camera loops below.
            SADeviceProperty spGetDevPrp = null;
            PropCamera spPropCamera = null;

            //レコーダー情報収集
            if (typeof(System.Collections.Generic.List<PropRecorder>) == m_DispDevDataCollection.GetType())
            {
                // The exact-type test means any other collection type, a subclass included, skips
                // the recorder section; the list supplies only the count, and each recorder is
                // then fetched by index from DevicePropertyCtrl.
                System.Collections.Generic.List<PropRecorder> listRecorders = m_DispDevDataCollection as System.Collections.Generic.List<PropRecorder>;

                nMax = listRecorders.Count;
                // For an empty list m_CamLists stays null.
                if (0 < nMax)
                {
                    m_CamLists = new CameraListView[nMax];
                }

                // Must be set before any empty-slot row below is built.
                m_strBarBar = WordCtrl.GetWord((int)eWordID.BARBAR);

                ListViewItem spViewItem = null;
                PropRecorder spPropRecorder = null;
                RegistCameraInfo spRegistCameraInfo = null;
                // Recorder IP addresses seen so far; a repeat adds an entry to MainApp.ErrorInfo,
                // but the recorder is still listed.
                System.Collections.Hashtable htAddedCamera = new System.Collections.Hashtable();

                nRecCnt = 0;
                for (; nRecCnt < nMax; nRecCnt++)
                {
                    // Index nRecCnt is the recorder's position in DevicePropertyCtrl; a null
                    // result adds no row and leaves m_CamLists[nRecCnt] null.
                    spGetDevPrp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Recorder, nRecCnt);
                    if (null != spGetDevPrp)
                    {
                        spPropRecorder = spGetDevPrp as PropRecorder;

                        if (string.IsNullOrEmpty(spPropRecorder.ModelName))
                        {
                            // アップロード画面からSADeviceModelsのMODEL_NAMEを取得していないため、モデル名を記録
                            spViewItem = new ListViewItem(SharedInstance.GetModelName(eSaDeviceKinds.Recorder, spPropRecorder.ModelNo));
                        }
                        else
                        {
                            // アップロード画面ではSADeviceModelsのMODEL_NAMEを取得できるため、データベースから取得したModelNameを使用
                            spViewItem = new ListViewItem(spPropRecorder.ModelName);
                        }

                        // Without a valid PC port one address is shown; with one, entries 0 and 1
                        // of IpAddrInfo are joined, so the IP cell reads "A/ B" and the MAC cell
                        // "C/ D".
                        if (false == spPropRecorder.IsValidPCPort())
                        {
                            spViewItem.SubItems.Add(ConvertIp.ToString(spPropRecorder.IpAddrInfo[0].IpAddr));
                            spViewItem.SubItems.Add(MainApp.DevicePropertyCtrl.ConvertMacString(spPropRecorder.IpAddrInfo[0].MacAddr));
                        }
                        else
                        {
                            spViewItem.SubItems.Add(String.Format("{0:s}/ {1:s}", ConvertIp.ToString(spPropRecorder.IpAddrInfo[0].IpAddr), ConvertIp.ToString(spPropRecorder.IpAddrInfo[1].IpAddr)));
                            spViewItem.SubItems.Add(String.Format("{0:s}/ {1:s}", MainApp.DevicePropertyCtrl.ConvertMacString(spPropRecorder.IpAddrInfo[0].MacAddr), MainApp.DevicePropertyCtrl.ConvertMacString(spPropRecorder.IpAddrInfo[1].MacAddr)));
                        }
                        spViewItem.SubItems.Add(GetDeviceStateText((int)spPropRecorder.DeviceStatus));
                        if (string.IsNullOrEmpty(spPropRecorder.Version))
                        {
                            spViewItem.SubItems.Add(m_strBarBar);
                        }
                        else
                        {
                            spViewItem.SubItems.Add(spPropRecorder.Version);
                        }
                        // Recorders use the NORMAL colour row, indexed directly by the status
                        // value.
                        spViewItem.BackColor = StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NORMAL][(int)spPropRecorder.DeviceStatus];

                        //レコードのデータオブジェクト参照
                        spViewItem.Tag = spPropRecorder;
                        // A recorder starts ticked only if CanUploadState accepts its status; the
                        // item is not in the list yet, so no ItemCheck handler runs for this.
                        spViewItem.Checked = CanUploadState(spPropRecorder);

                        //レコーダー毎のリスト追加用に保持
                        lstVwRecorder.Items.Add(spViewItem);

                        //レコーダーのカメラ リスト
                        m_CamLists[nRecCnt] = lstVwCamera.MakeClone();

                        // Clones carry no event handlers, so double-click and check mirroring are
                        // wired here.
                        m_CamLists[nRecCnt].DoubleClick += lstVwCamera_DoubleClick;
                        m_CamLists[nRecCnt].ItemCheck += lstVwCamera_ItemCheck;

                        // Keyed by the SameSubnet address, the same one GetTargetInfoCollection
                        // sends for recorders.
                        if (!htAddedCamera.ContainsKey(spPropRecorder.SameSubnet.IpAddr))
                            htAddedCamera.Add(spPropRecorder.SameSubnet.IpAddr, 0);
                        else
                        {
                            MainApp.ErrorInfo.Add(9, 30013, spPropRecorder.SameSubnet.IpAddr);
                        }

                        //レコーダーの登録カメラ 追加
                        for (int nCameraSeq = 0; nCameraSeq < spPropRecorder.RegistCamera.Length; nCameraSeq++)
                        {
                            // A negative return means the slot has no readable registration; such
                            // slots and unregistered ones get a row numbered by slot (slot index 0
                            // shows "1") whose other cells hold the BARBAR text and whose Tag is
                            // null, which the check handlers and GetTargetInfoCollection skip.
                            if (0 > spPropRecorder.GetRegistCamera(nCameraSeq, out spRegistCameraInfo))
                            {
                                //レコーダーに未登録のカメラ項目
                                spViewItem = new ListViewItem((nCameraSeq + 1).ToString());
                                // Seven cells fill columns 1 to 7 of eCamCols.
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                spViewItem.SubItems.Add(m_strBarBar);
                                m_CamLists[nRecCnt].Items.Add(spViewItem);
                            }
                            else
                            {
                                if (false == spRegistCameraInfo.m_bRegistCamera)
                                {
                                    //レコーダーに未登録のカメラ項目
                                    spViewItem = new ListViewItem((nCameraSeq + 1).ToString());
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    spViewItem.SubItems.Add(m_strBarBar);
                                    m_CamLists[nRecCnt].Items.Add(spViewItem);
                                }
                                else
                                {
                                    // spPropCamera is passed by ref and reused across slots, so
                                    // only the return value decides whether it is listed; when a
                                    // camera is not found no row is added and AddToCameraList,
                                    // which numbers by row count, shifts later numbers: slots 0
                                    // and 1 empty, slot 2 not found and slot 3 found gives slot 3
                                    // the number 3.
                                    if (MainApp.DevicePropertyCtrl.FindPropertyCamera(spRegistCameraInfo.IpAddrInfo, spRegistCameraInfo.ModelNo, ref spPropCamera))
                                    {
                                        AddToCameraList(m_CamLists[nRecCnt], spPropCamera);
                                    }
                                }
                            }
                        }
                    }
                }

                // nRecCnt equals nMax here, so this runs for any non-empty recorder collection;
                // selecting the first row lets the selection handler show that recorder's cameras.
                if (0 < nRecCnt)
                {
                    lstVwRecorder.Items[0].Selected = true;
                    lstVwRecorder.Items[0].Focused = true;
                }
            } // if ((typeof(System.Collections.Generic.List<PropRecorder>) == m_DispDevDataCollection.GetType())

            //デコーダー情報収集
            nMax = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Decoder);
            // Decoders are collected whatever the collection type; entries with ModelNo -1 are
            // skipped.
            nRecCnt = 0;
            for (; nRecCnt < nMax; nRecCnt++)
            {
                spGetDevPrp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Decoder, nRecCnt);
                if (spGetDevPrp != null && spGetDevPrp.ModelNo != -1)
                {
                    AddToDecoderList(spGetDevPrp as PropDecoder);
                }
            }
            // Wired here on the single decoder list rather than in InitializeComponent.
            lstVwDecoder.DoubleClick += lstVwDecoder_DoubleClick;
            lstVwDecoder.ItemCheck += lstVwDecoder_ItemCheck;

            //カメラ情報収集
            nMax = MainApp.DevicePropertyCtrl.GetDevicePropertyCount(eSaDeviceKinds.Camera);
            // Every camera whose model number is not -1 goes into m_AllCamList, numbered 1, 2, 3
            // in property order.
            nRecCnt = 0;
            for (; nRecCnt < nMax; nRecCnt++)
            {
                spGetDevPrp = MainApp.DevicePropertyCtrl.GetDeviceProperty(eSaDeviceKinds.Camera, nRecCnt);
                if (spGetDevPrp != null && spGetDevPrp.ModelNo != -1)
                {
                    AddToCameraList(m_AllCamList, spGetDevPrp as PropCamera);
                }
            }

            // m_AllCamList uses lstVwAllCamera_ItemCheck, so ticking there does not mirror into
            // the per-recorder lists.
            m_AllCamList.DoubleClick += lstVwCamera_DoubleClick;
            m_AllCamList.ItemCheck += lstVwAllCamera_ItemCheck;

            // When recorder lists exist the empty lstVwCamera must not stay in grpCamera, since
            // ShowNwCameraList swaps only its first child; Remove has no effect if it is already
            // gone.
            if (0 < lstVwRecorder.Items.Count)
            {
                this.grpCamera.Controls.Remove(this.lstVwCamera);
            }

            // Modes with nothing to list are disabled.
            if (0 >= lstVwRecorder.Items.Count)
                radioDispModeRecAndCam.Enabled = false;
            if (0 >= m_AllCamList.Items.Count)
                radioDispModeAllcameras.Enabled = false;
            if (0 >= lstVwDecoder.Items.Count)
                radioDispModeDecoder.Enabled = false;

            // Preference is recorders, then decoders, then all cameras, the last being checked
            // even if disabled; setting Checked raises RadioDispModeRecCheckedChanged, which lays
            // out the groups.
            if (lstVwRecorder.Items.Count > 0)
                radioDispModeRecAndCam.Checked = true;
            else
            if (lstVwDecoder.Items.Count > 0)
                radioDispModeDecoder.Checked = true;
            else
                radioDispModeAllcameras.Checked = true;

        }

        /// <param name="propDecoder"></param>
        private void AddToDecoderList(PropDecoder propDecoder)
        {
            // A null argument, for example from a cast of a property that is not a PropDecoder,
            // adds nothing.
            if (null == propDecoder)
            {
                return;
            }

            // Sub-items follow the decoder headers: model, IPv4, MAC, state, version, serial
            // number.
            ListViewItem spViewItem = new ListViewItem(PropDecoder.GetModelName(eSaDeviceKinds.Decoder, propDecoder.ModelNo));

            spViewItem.SubItems.Add(ConvertIp.ToString(propDecoder.IpAddrInfo.IpAddr));
            spViewItem.SubItems.Add(MainApp.DevicePropertyCtrl.ConvertMacString(propDecoder.IpAddrInfo.MacAddr));
            spViewItem.SubItems.Add(GetDeviceStateText((int)propDecoder.DeviceStatus));

            if (string.IsNullOrEmpty(propDecoder.Version))
            {
                spViewItem.SubItems.Add(m_strBarBar);
            }
            else
            {
                spViewItem.SubItems.Add(propDecoder.Version);
            }

            if (string.IsNullOrEmpty(propDecoder.SerialNo))
            {
                spViewItem.SubItems.Add(m_strBarBar);
            }
            else
            {
                spViewItem.SubItems.Add(propDecoder.SerialNo);
            }

            // Decoders share the camera colour row and the same upload rule as cameras; the item
            // is not in the list yet, so setting Checked raises no ItemCheck.
            spViewItem.BackColor = GetCameraBackColor((int)propDecoder.DeviceStatus);
            spViewItem.Tag = propDecoder;
            spViewItem.Checked = CanUploadState(propDecoder);

            lstVwDecoder.Items.Add(spViewItem);
        }

        /// <param name="camList"></param>
        /// <param name="propCam"></param>
        private void AddToCameraList(CameraListView camList, PropCamera propCam)
        {
            // Either argument null adds nothing.
            if (null == camList || null == propCam)
            {
                return;
            }

            //レコーダーに登録のカメラ項目
            ListViewItem spViewItem = new ListViewItem((camList.Items.Count + 1).ToString());
            // Row number is the list's current count plus one, so it counts rows rather than
            // recorder slots; column 1 holds the camera's DESCRIPTION value.
            spViewItem.SubItems.Add((string)propCam.GetValue((int)PropCamera.eGetValueKind.DESCRIPTION));
            string strModelName = string.Empty;
            // With no stored ModelName the name comes from the model table; only a stored name
            // gets the family suffix below.
            if (string.IsNullOrEmpty(propCam.ModelName))
            {
                strModelName = PropCamera.GetModelName(eSaDeviceKinds.Camera, propCam.ModelNo);
            }
            else
            {
                strModelName = propCam.ModelName;

                // The suffix counts from the family's first model number: a ModelNo two above
                // NT304_V1 gives the suffix "-3".
                if (MainApp.DeviceControl.IsCameraNT304(propCam.ModelNo))
                {
                    strModelName += String.Format("-{0:d}", (propCam.ModelNo - (int)ModelCamera.NT304_V1) + 1);
                }
                else if (MainApp.DeviceControl.IsCameraNT314(propCam.ModelNo))
                {
                    strModelName += String.Format("-{0:d}", (propCam.ModelNo - (int)ModelCamera.NT314_V1) + 1);
                }
            }

            spViewItem.SubItems.Add(strModelName);

            spViewItem.SubItems.Add(ConvertIp.ToString(propCam.IpAddrInfo.IpAddr));
            spViewItem.SubItems.Add(MainApp.DevicePropertyCtrl.ConvertMacString(propCam.IpAddrInfo.MacAddr));
            spViewItem.SubItems.Add(GetDeviceStateText((int)propCam.DeviceStatus));

            if (string.IsNullOrEmpty(propCam.Version))
            {
                spViewItem.SubItems.Add(m_strBarBar);
            }
            else
            {
                spViewItem.SubItems.Add(propCam.Version);
            }

            if (string.IsNullOrEmpty(propCam.SerialNo))
            {
                spViewItem.SubItems.Add(m_strBarBar);
            }
            else
            {
                spViewItem.SubItems.Add(propCam.SerialNo);
            }

            // Colour comes from the NIPPOU row by status, and the Tag keeps the property object
            // for later updates, checks and target building.
            spViewItem.BackColor = GetCameraBackColor((int)propCam.DeviceStatus);
            spViewItem.Tag = propCam;
            // Starts ticked only when the status allows upload; the item is not in a list yet, so
            // no ItemCheck handler runs.
            spViewItem.Checked = CanUploadState(propCam);

            camList.Items.Add(spViewItem);
        }

        /// <summary>
        /// デバイス状態文字列取得
        /// </summary>
        /// <param name="nCamDeviceState"></param>
        /// <returns></returns>
        private string GetDeviceStateText(int nCamDeviceState)
        {
            string strRetVal = string.Empty;

            // Offline every device shows the BARBAR word; online only NG, COM_ERR and
            // NWPROFILE_ERR read as failed, and any other status, unknown values included, reads
            // as OK.
            if (MainApp.Online)
            {
                if ((int)Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty.DeviceStates.NG == nCamDeviceState ||
                    (int)Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty.DeviceStates.COM_ERR == nCamDeviceState ||
                    (int)Lorvolin.Bus.AdminConsole.AcDocument.SADeviceProperty.DeviceStates.NWPROFILE_ERR == nCamDeviceState)
                {
                    strRetVal = WordCtrl.GetWord((int)eWordID.DEVSTAT_NG);
                }
                else
                {
                    strRetVal = WordCtrl.GetWord((int)eWordID.DEVSTAT_OK);
                }
            }
            else
            {
                strRetVal = WordCtrl.GetWord((int)eWordID.BARBAR);
            }
            return strRetVal;
        }

        /// <summary>
        /// カメラ色取得
        /// </summary>
        /// <param name="nCamDeviceState"></param>
        /// <returns></returns>
        private System.Drawing.Color GetCameraBackColor(int nCamDeviceState)
        {
            // Always uses the NIPPOU row; a status value of 10 or more throws, and a status
            // without an assigned slot gives Color.Empty.
            return StateBkColor[(int)CtrlDisplay.eDISP_KIND.DISPLAY_MODE_NIPPOU][nCamDeviceState];
        }

        /// <summary>
        /// 選択変更
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwRecorder_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The event also fires when the selection is cleared; the shown camera list then stays
            // as it was.
            if (0 >= lstVwRecorder.SelectedItems.Count)
            {
                return;
            }

            if (null == m_CamLists)
            {
                return;
            }
            // Relies on the row index equalling the m_CamLists index, which holds when every
            // recorder property was found in the Load handler.
            ShowNwCameraList(eSaDeviceKinds.Recorder, lstVwRecorder.SelectedItems[0].Index);
            return;
        }

        /// <summary>
        /// ネットワークカメラリスト表示
        /// 
        /// </summary>
        private void ShowNwCameraList(eSaDeviceKinds devType)
        {
            // Shows the first recorder's list for Recorder, or the all-camera list for Camera.
            ShowNwCameraList(devType, 0);
        }

        /// <summary>
        /// ネットワークカメラリスト表示
        /// </summary>
        private void ShowNwCameraList(eSaDeviceKinds devType, int nRecIdx)
        {
            // grpCamera is expected to hold exactly one list, so its first child is removed before
            // the chosen one is added.
            if (1 <= grpCamera.Controls.Count)
            {
                grpCamera.Controls.RemoveAt(0);
            }

            CameraListView ctrlView = null;
            if (eSaDeviceKinds.Recorder == devType)
            {
                // An index outside the recorder rows falls back to the empty lstVwCamera.
                if (0 <= nRecIdx && lstVwRecorder.Items.Count > nRecIdx)
                {
                    ctrlView = m_CamLists[nRecIdx];
                }
                else
                {
                    ctrlView = lstVwCamera;
                }
            }
            else if (eSaDeviceKinds.Camera == devType)
            {
                ctrlView = m_AllCamList;
            }
            // Callers in this class pass only Recorder or Camera; SetChildIndex 0 puts the list at
            // the front so its Fill docking covers the group.
            grpCamera.Controls.Add(ctrlView);
            grpCamera.Controls.SetChildIndex(ctrlView, 0);
            return;
        }

        /// <summary>
        /// GetTargetInfoCollection
        /// </summary>
        /// <returns></returns>
        public DeviceInfo[] GetTargetInfoCollection()
        {
            // Called from another thread, the method re-runs itself on the UI thread and returns
            // that array, since the list views are read there.
            if (this.InvokeRequired)
            {
                return this.Invoke(new GetTargetInfoCollectionDelegate(GetTargetInfoCollection)) as DeviceInfo[];
            }

            // Keys are the Tag objects' hash codes, so a property object ticked in several lists
            // is returned once.
            System.Collections.Hashtable htAddedCamera = new System.Collections.Hashtable();

            System.Collections.Generic.List<DeviceInfo> listResults = new System.Collections.Generic.List<DeviceInfo>();
            listResults.Clear();

            DeviceInfo spSetTargetInfo = null;
            // Only the selected display mode contributes; with no mode checked the result is an
            // empty array.
            if (radioDispModeRecAndCam.Checked == true)
            {
                int nListMax = lstVwRecorder.Items.Count;

                for (int nPos = 0; nPos < nListMax; nPos++)
                {
                    // Ticked recorders come first, in row order, addressed by their SameSubnet
                    // entry.
                    if (true == lstVwRecorder.Items[nPos].Checked)
                    {
                        PropRecorder spPropRecorder = lstVwRecorder.Items[nPos].Tag as PropRecorder;
                        spSetTargetInfo = new DeviceInfo();
                        spSetTargetInfo.DeviceType = (int)eSaDeviceKinds.Recorder;
                        spSetTargetInfo.IpAddrInfo = spPropRecorder.SameSubnet;
                        spSetTargetInfo.ModelNo = spPropRecorder.ModelNo;
                        spSetTargetInfo.UserName = spPropRecorder.LoginAdminUserName;
                        spSetTargetInfo.Password = spPropRecorder.LoginAdminPassword;
                        spSetTargetInfo.Version = spPropRecorder.Version;
                        spSetTargetInfo.UserSetupProperty = spPropRecorder;
                        listResults.Add(spSetTargetInfo);
                    }
                }

                // Then ticked cameras from every per-recorder list, including lists not currently
                // shown; rows with a null Tag are skipped.
                if (null != m_CamLists)
                {
                    nListMax = m_CamLists.Length;
                    int nViewMax = 0;
                    for (int nPos = 0; nPos < nListMax; nPos++)
                    {
                        nViewMax = m_CamLists[nPos].Items.Count;
                        for (int nLoop = 0; nLoop < nViewMax; nLoop++)
                        {
                            if (true == m_CamLists[nPos].Items[nLoop].Checked)
                            {
                                if (null != m_CamLists[nPos].Items[nLoop].Tag && !htAddedCamera.ContainsKey(m_CamLists[nPos].Items[nLoop].Tag.GetHashCode()))
                                {
                                    PropCamera spPropCamera = m_CamLists[nPos].Items[nLoop].Tag as PropCamera;
                                    
                                    spSetTargetInfo = new DeviceInfo();
                                    spSetTargetInfo.DeviceType = (int)eSaDeviceKinds.Camera;
                                    spSetTargetInfo.IpAddrInfo = spPropCamera.IpAddrInfo;
                                    spSetTargetInfo.ModelNo = spPropCamera.ModelNo;
                                    spSetTargetInfo.UserName = spPropCamera.LoginAdminUserName;
                                    spSetTargetInfo.Password = spPropCamera.LoginAdminPassword;
                                    spSetTargetInfo.Version = spPropCamera.Version;

                                    spSetTargetInfo.UserSetupProperty = spPropCamera;

                                    listResults.Add(spSetTargetInfo);
                                    htAddedCamera.Add(m_CamLists[nPos].Items[nLoop].Tag.GetHashCode(), m_CamLists[nPos].Items[nLoop].Tag);
                                }
                            }
                        }
                    }
                }
            }
            else if (radioDispModeAllcameras.Checked == true)
            {
                // All-camera mode returns only the ticked rows of m_AllCamList.
                int nListMax = m_AllCamList.Items.Count;
                for (int nPos = 0; nPos < nListMax; nPos++)
                {
                    if (true == m_AllCamList.Items[nPos].Checked)
                    {
                        if (null != m_AllCamList.Items[nPos].Tag && !htAddedCamera.ContainsKey(m_AllCamList.Items[nPos].Tag.GetHashCode()))
                        {
                            PropCamera spPropCamera = m_AllCamList.Items[nPos].Tag as PropCamera;

                            spSetTargetInfo = new DeviceInfo();
                            spSetTargetInfo.DeviceType = (int)eSaDeviceKinds.Camera;
                            spSetTargetInfo.IpAddrInfo = spPropCamera.IpAddrInfo;
                            spSetTargetInfo.ModelNo = spPropCamera.ModelNo;
                            spSetTargetInfo.UserName = spPropCamera.LoginAdminUserName;
                            spSetTargetInfo.Password = spPropCamera.LoginAdminPassword;
                            spSetTargetInfo.Version = spPropCamera.Version;
                            
                            spSetTargetInfo.UserSetupProperty = spPropCamera;

                            listResults.Add(spSetTargetInfo);
                            htAddedCamera.Add(m_AllCamList.Items[nPos].Tag.GetHashCode(), m_AllCamList.Items[nPos].Tag);
                        }
                    }
                }
            }
            else if (radioDispModeDecoder.Checked == true)
            {
                // Decoder mode returns ticked decoders that have a Tag, deduplicated the same way.
                int nListMax = lstVwDecoder.Items.Count;
                for (int nPos = 0; nPos < nListMax; nPos++)
                {
                    if (true == lstVwDecoder.Items[nPos].Checked
                        && null != lstVwDecoder.Items[nPos].Tag
                        && !htAddedCamera.ContainsKey(lstVwDecoder.Items[nPos].Tag.GetHashCode()))
                    {
                        PropDecoder spPropDecoder = lstVwDecoder.Items[nPos].Tag as PropDecoder;
                        spSetTargetInfo = new DeviceInfo();
                        spSetTargetInfo.DeviceType = (int)eSaDeviceKinds.Decoder;
                        spSetTargetInfo.IpAddrInfo = spPropDecoder.IpAddrInfo;
                        spSetTargetInfo.ModelNo = spPropDecoder.ModelNo;
                        spSetTargetInfo.UserName = spPropDecoder.LoginAdminUserName;
                        spSetTargetInfo.Password = spPropDecoder.LoginAdminPassword;
                        spSetTargetInfo.Version = spPropDecoder.Version;
                        spSetTargetInfo.UserSetupProperty = spPropDecoder;
                        listResults.Add(spSetTargetInfo);
                        htAddedCamera.Add(lstVwDecoder.Items[nPos].Tag.GetHashCode(), lstVwDecoder.Items[nPos].Tag);
                    }
                }
            }
            // An empty array rather than null when nothing qualifies.
            return listResults.ToArray();
        }

        /// <param name="nNewStyle"></param>
        public void ChangeStyle(int nNewStyle)
        {
            // Re-run on the UI thread like GetTargetInfoCollection; the style travels in the
            // object array.
            if (this.InvokeRequired)
            {
                this.Invoke(new ChangeStyleDelegate(ChangeStyle), new object[] { nNewStyle });
                return;
            }

            bool bRec = false;
            bool bCam = false;
            bool bDec = false;

            // Same mapping as the constructor: 2 enables all lists, 1 camera lists only, anything
            // else none.
            if (eDisplyStyle.CHK_BOX == (eDisplyStyle)nNewStyle)
            {
                bRec = true;
                bCam = true;
                bDec = true;
            }
            else if (eDisplyStyle.ChkBoxOnlyCamera == (eDisplyStyle)nNewStyle)
            {
                bCam = true;
            }

            lstVwRecorder.CheckBoxes = bRec;
            lstVwCamera.CheckBoxes = bCam;
            lstVwDecoder.CheckBoxes = bDec;

            // Also applied to the per-recorder and all-camera copies, which do not follow
            // lstVwCamera once cloned.
            if (null != m_CamLists)
            {
                int nListMax = m_CamLists.Length;
                for (int nPos = 0; nPos < nListMax; nPos++)
                {
                    m_CamLists[nPos].CheckBoxes = bCam;
                }
            }

            m_AllCamList.CheckBoxes = bCam;
        }

        /// <summary>
        /// レコーダーリスト ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwRecorder_DoubleClick(object sender, System.EventArgs e)
        {
            if (0 >= lstVwRecorder.SelectedItems.Count)
            {
                return;
            }

            PropRecorder spPropRecorder = lstVwRecorder.SelectedItems[0].Tag as PropRecorder;
            if (null == spPropRecorder)
            {
                return;
            }

            // When DispMode is SETHWDATE, SETIPADDR, DEVFWWRITE or DOWNCAMSTATUS a double-click
            // edits the admin credentials; in any other mode it opens the recorder's web page.
            if(MainApp.MainForm.DispMode == (int)ConstDef.eDispMode.SETHWDATE || (int)ConstDef.eDispMode.SETIPADDR == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DEVFWWRITE == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DOWNCAMSTATUS == MainApp.MainForm.DispMode)
            {
                UserAccountForm dlgCall = new UserAccountForm();
                string strModelName = string.Empty;
                if (string.IsNullOrEmpty(spPropRecorder.ModelName))
                {
                    strModelName = SharedInstance.GetModelName(eSaDeviceKinds.Recorder, spPropRecorder.ModelNo);
                }
                else
                {
                    strModelName = spPropRecorder.ModelName;
                }
                dlgCall.Title = strModelName;
                dlgCall.UserName = spPropRecorder.LoginAdminUserName;
                dlgCall.Password = spPropRecorder.LoginAdminPassword;
                // Any result other than Cancel stores the edited name and password on the recorder
                // object, which GetTargetInfoCollection later copies into DeviceInfo.
                if (System.Windows.Forms.DialogResult.Cancel == dlgCall.ShowDialog())
                {
                    dlgCall.Dispose();
                    return;
                }
                spPropRecorder.LoginAdminUserName = dlgCall.UserName;
                spPropRecorder.LoginAdminPassword = dlgCall.Password;
                dlgCall.Dispose();
            }
            else
            {
                // Opens the page at the SameSubnet address without first checking MainApp.Online,
                // unlike the camera and decoder handlers; a false result shows an error popup.
                if (false == DeviceControl.ShowDeviceWebBrowser(spPropRecorder.SameSubnet))
                {
                    (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrPopupMsgDevWebBrowser, (int)eWordID.ErrPopupTitle );
                }
            }
        }

        /// <summary>
        /// ネットワークカメラリストビュー ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwCamera_DoubleClick(object sender, System.EventArgs e)
        {
            // Shared by every per-recorder list and m_AllCamList, so the list is taken from
            // sender.
            ListView lstView = sender as ListView;
            if (0 >= lstView.SelectedItems.Count)
            {
                return;
            }

            // Stored in a field because DownloadCameraInfos, running on a worker thread, reads it.
            m_propCamera = lstView.SelectedItems[0].Tag as PropCamera;
            if (null == m_propCamera)
            {
                return;
            }

            // The recorder's modes plus SOUNDTESTS edit credentials; the loop repeats the dialog
            // until the camera reports OK or FWWRITING, the status becomes COM_ERR, the user
            // cancels, or the program is offline.
            if (MainApp.MainForm.DispMode == (int)ConstDef.eDispMode.SETHWDATE || (int)ConstDef.eDispMode.SETIPADDR == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DEVFWWRITE == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DOWNCAMSTATUS == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.SOUNDTESTS == MainApp.MainForm.DispMode)
            {
                // Status before any download, kept so a DIFFERENT_MODEL mark can be restored
                // below.
                SADeviceProperty.DeviceStates nDevStat = m_propCamera.DeviceStatus;
                do
                {
                    UserAccountForm dlgCall = new UserAccountForm();
                    string strModelName = string.Empty;
                    if (string.IsNullOrEmpty(m_propCamera.ModelName))
                    {
                        strModelName = PropCamera.GetModelName(eSaDeviceKinds.Camera, m_propCamera.ModelNo);
                    }
                    else
                    {
                        strModelName = m_propCamera.ModelName;
                    }

                    dlgCall.Title = string.Format("{0:s} {1:S} {2:s}", strModelName, ConvertIp.ToString(m_propCamera.IpAddrInfo.IpAddr), m_propCamera.Version);
                    dlgCall.UserName = m_propCamera.LoginAdminUserName;
                    dlgCall.Password = m_propCamera.LoginAdminPassword;
                    // Cancel ends the whole handler, keeping any credentials saved in earlier
                    // rounds.
                    if (System.Windows.Forms.DialogResult.Cancel == dlgCall.ShowDialog(this))
                    {
                        dlgCall.Dispose();
                        return;
                    }
                    m_propCamera.LoginAdminUserName = dlgCall.UserName;
                    m_propCamera.LoginAdminPassword = dlgCall.Password;
                    dlgCall.Dispose();

                    // Offline the credentials are saved, but nothing is downloaded or copied to
                    // other rows.
                    if (false == MainApp.Online)
                    {
                        break;
                    }
                    #region 現在のデバイスの状態を収集:アップロード時の情報更新

                    // The UI thread blocks in Join until the download ends, so the result field is
                    // final below; every path of DownloadCameraInfos after its null check sets
                    // m_nDownloadRet.
                    Thread spDownload = new Thread(new ThreadStart(DownloadCameraInfos));
                    spDownload.Start();
                    Thread.Sleep(300);
                    spDownload.Join();

                    // All four failure codes show the same message; the loop then continues with
                    // whatever status the download left.
                    switch (m_nDownloadRet)
                    {
                        case (int)eDownloadDeviceRets.OK:
                            break;

                        case (int)eDownloadDeviceRets.ERR_NETWORK:
                            (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrorMessageCouldNotDownloadDeviceInformation, (int)eWordID.ErrPopupTitle);
                            break;

                        case (int)eDownloadDeviceRets.ERR_USERACCT:
                            (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrorMessageCouldNotDownloadDeviceInformation, (int)eWordID.ErrPopupTitle);
                            break;

                        case (int)eDownloadDeviceRets.ERR_VER:
                            (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrorMessageCouldNotDownloadDeviceInformation, (int)eWordID.ErrPopupTitle );
                            break;

                        case (int)eDownloadDeviceRets.ERR_SERIAL:
                            (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrorMessageCouldNotDownloadDeviceInformation, (int)eWordID.ErrPopupTitle );
                            break;

                        default:
                            //falling when Unexcepted result.
                            break;
                    }

                    // A camera marked DIFFERENT_MODEL before the download keeps that mark unless
                    // the download moved it to FWWRITING.
                    if (SADeviceProperty.DeviceStates.FWWRITING != m_propCamera.DeviceStatus &&
                        SADeviceProperty.DeviceStates.DIFFERENT_MODEL == nDevStat)
                    {
                        m_propCamera.DeviceStatus = nDevStat;
                    }


                    // Pushes credentials, status, version and serial number to every row showing
                    // this camera, then decides whether to ask again: USERACCT_ERR, for example,
                    // repeats the dialog, while COM_ERR ends the loop.
                    UpdateCameraInfos(m_propCamera);
                    if (SADeviceProperty.DeviceStates.OK == m_propCamera.DeviceStatus ||
                        SADeviceProperty.DeviceStates.FWWRITING == m_propCamera.DeviceStatus)
                    {
                        break;
                    }
                    #endregion
                } while (SADeviceProperty.DeviceStates.COM_ERR != m_propCamera.DeviceStatus);
            }
            else
            {
                // In other modes the camera's page opens only when online.
                if (MainApp.Online)
                {
                    if (false == DeviceControl.ShowDeviceWebBrowser(m_propCamera.IpAddrInfo))
                    {
                        (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrPopupMsgDevWebBrowser, (int)eWordID.ErrPopupTitle );
                    }
                }
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwDecoder_DoubleClick(object sender, System.EventArgs e)
        {
            ListView lstView = sender as ListView;
            if (0 >= lstView.SelectedItems.Count)
            {
                return;
            }

            PropDecoder spPropDecoder = lstView.SelectedItems[0].Tag as PropDecoder;
            if (null == spPropDecoder)
            {
                return;
            }

            // Same modes as the camera handler, but only the dialog runs: no download follows, and
            // only an OK result stores the credentials.
            if (MainApp.MainForm.DispMode == (int)ConstDef.eDispMode.SETHWDATE || (int)ConstDef.eDispMode.SETIPADDR == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DEVFWWRITE == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.DOWNCAMSTATUS == MainApp.MainForm.DispMode || (int)ConstDef.eDispMode.SOUNDTESTS == MainApp.MainForm.DispMode)
            {
                UserAccountForm dlgCall = new UserAccountForm();
                string strModelName = string.Empty;
                if (string.IsNullOrEmpty(spPropDecoder.ModelName))
                {
                    strModelName = PropDecoder.GetModelName(eSaDeviceKinds.Decoder, spPropDecoder.ModelNo);
                }
                else
                {
                    strModelName = spPropDecoder.ModelName;
                }

                dlgCall.Title = string.Format("{0:s} {1:S} {2:s}", strModelName, ConvertIp.ToString(spPropDecoder.IpAddrInfo.IpAddr), spPropDecoder.Version);
                dlgCall.UserName = spPropDecoder.LoginAdminUserName;
                dlgCall.Password = spPropDecoder.LoginAdminPassword;
                if (System.Windows.Forms.DialogResult.OK == dlgCall.ShowDialog(this))
                {
                    spPropDecoder.LoginAdminUserName = dlgCall.UserName;
                    spPropDecoder.LoginAdminPassword = dlgCall.Password;
                }
                dlgCall.Dispose();
            }
            else
            {
                if (MainApp.Online)
                {
                    if (false == DeviceControl.ShowDeviceWebBrowser(spPropDecoder.IpAddrInfo))
                    {
                        (MainApp.MainForm as CmnForm).ShowErrMsg((int)eWordID.ErrPopupMsgDevWebBrowser, (int)eWordID.ErrPopupTitle);
                    }
                }
            }
        }

        /// <summary>
        /// カメラリスト：更新メイン処理
        /// </summary>
        /// <param name="propCam"></param>
        private void UpdateCameraInfos(PropCamera propCam)
        {
            // Per-recorder lists are updated only when they exist; m_AllCamList always is.
            if (null != m_CamLists)
            {
                int nLen = m_CamLists.Length;
                for (int nRecNo = 0; nRecNo < nLen; nRecNo++ )
                {
                    UpdateCameraInfos(m_CamLists[nRecNo], propCam);
                }
            }
            UpdateCameraInfos(m_AllCamList, propCam);
            return;
        }

        /// <summary>
        /// カメラリスト：更新リスト
        /// </summary>
        /// <param name="camList"></param>
        /// <param name="propCam"></param>
        private void UpdateCameraInfos(CameraListView camList, PropCamera propCam)
        {
            PropCamera spTmpInfo = null;
            int nMax = camList.Items.Count;
            for (int nChNo = 0; nChNo < nMax; nChNo++)
            {
                // Rows with a null Tag are skipped; any other Tag is taken to be a PropCamera.
                if (null != camList.Items[nChNo].Tag)
                {
                    spTmpInfo = camList.Items[nChNo].Tag as PropCamera;
                    // A row matches on equal IP address and either an equal model number or both
                    // models in the same NT304 or NT314 family, so a different variant number
                    // still updates the row.
                    if (spTmpInfo.IpAddrInfo.IpAddr == propCam.IpAddrInfo.IpAddr)
                    {
                        if (spTmpInfo.ModelNo == propCam.ModelNo ||
                            (MainApp.DeviceControl.IsCameraNT304(propCam.ModelNo) && MainApp.DeviceControl.IsCameraNT304(spTmpInfo.ModelNo)) ||
                            (MainApp.DeviceControl.IsCameraNT314(propCam.ModelNo) && MainApp.DeviceControl.IsCameraNT314(spTmpInfo.ModelNo)))
                        {
                            // The row's own property object receives the values, so later
                            // GetTargetInfoCollection calls see them; cell indexes come from
                            // eCamCols: state 5, version 6, serial 7.
                            spTmpInfo.LoginAdminUserName = propCam.LoginAdminUserName;
                            spTmpInfo.LoginAdminPassword = propCam.LoginAdminPassword;

                            spTmpInfo.DeviceStatus = propCam.DeviceStatus;
                            camList.Items[nChNo].SubItems[(int)eCamCols.DeviceState].Text = GetDeviceStateText((int)spTmpInfo.DeviceStatus);
                            camList.Items[nChNo].BackColor = GetCameraBackColor((int)spTmpInfo.DeviceStatus);

                            spTmpInfo.Version = propCam.Version;
                            if (string.IsNullOrEmpty(propCam.Version))
                            {
                                camList.Items[nChNo].SubItems[(int)eCamCols.Version].Text = m_strBarBar;
                            }
                            else
                            {
                                camList.Items[nChNo].SubItems[(int)eCamCols.Version].Text = propCam.Version;
                            }

                            spTmpInfo.SerialNo = propCam.SerialNo;
                            if (string.IsNullOrEmpty(propCam.SerialNo))
                            {
                                camList.Items[nChNo].SubItems[(int)eCamCols.SerialNo].Text = m_strBarBar;
                            }
                            else
                            {
                                camList.Items[nChNo].SubItems[(int)eCamCols.SerialNo].Text = propCam.SerialNo;
                            }

                        }
                    }
                }
            }
            return;
        }

        /// <summary>
        /// レコーダーリスト チェック
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwRecorder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Rows without a Tag can never be ticked.
            if (null == lstVwRecorder.Items[e.Index].Tag)
            {
                e.NewValue = CheckState.Unchecked;
                return;
            }

            PropRecorder spPropRecorder = lstVwRecorder.Items[e.Index].Tag as PropRecorder;
            // A recorder whose status fails CanUploadState may be unticked but not ticked.
            if (false == CanUploadState(spPropRecorder) && e.NewValue == CheckState.Checked)
            {
                e.NewValue = CheckState.Unchecked;
            }
            return;
        }

        /// <summary>
        /// ネットワークカメラリストビュー チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwCamera_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Used by every per-recorder list; sender tells which one raised the event.
            ListView lstView = sender as ListView;
            if (0 >= lstView.Items.Count)
            {
                return;
            }
            // Rows with a null Tag keep the requested state; GetTargetInfoCollection ignores them
            // anyway.
            if (null == lstView.Items[e.Index].Tag)
            {
                return;
            }
            PropCamera spPropCam = lstView.Items[e.Index].Tag as PropCamera;
            if (null == spPropCam)
            {
                e.NewValue = CheckState.Unchecked;
                return;
            }

            // A status that fails CanUploadState forces the new state to unchecked, whether the
            // user ticked or unticked.
            if (false == CanUploadState(spPropCam))
            {
                e.NewValue = CheckState.Unchecked;
            }

            if (null == m_CamLists)
            {
                return;
            }

            // The final state, after the rule above, is what gets mirrored.
            bool bIsChecked = false;
            if (CheckState.Unchecked == e.NewValue)
            {
                bIsChecked = false;
            }
            else
            {
                bIsChecked = true;
            }

            //被ったらよろしくない。
            foreach (CameraListView ctrlView in m_CamLists)
            {
                // Setting Checked on a row raises ItemCheck again, so the handler is detached from
                // each list while it is updated and re-attached after, which stops the handler
                // calling itself without end.
                ctrlView.ItemCheck -= lstVwCamera_ItemCheck;

                //同個所で重複チェック・解除が行われます。
                int nMax = ctrlView.Items.Count;
                for (int nPos = 0; nPos < nMax; nPos++)
                {
                    if (null != ctrlView.Items[nPos].Tag)
                    {
                        PropCamera spPropCamTmp = ctrlView.Items[nPos].Tag as PropCamera;

                        // Rows match on equal IpAddrInfo and exactly the same model number;
                        // m_AllCamList is not in m_CamLists and is not touched.
                        if (spPropCamTmp.IpAddrInfo.Equals(spPropCam.IpAddrInfo))
                        {
                            if (spPropCamTmp.ModelNo == spPropCam.ModelNo)
                            {
                                ctrlView.Items[nPos].Checked = bIsChecked; 
                            }
                        }
                    }
                }

                ctrlView.ItemCheck += lstVwCamera_ItemCheck;

            }
            return;
        }

        void lstVwDecoder_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListView lstView = sender as ListView;
            if (0 >= lstView.Items.Count)
            {
                return;
            }

            // Rows without a Tag can never be ticked.
            if (null == lstView.Items[e.Index].Tag)
            {
                e.NewValue = CheckState.Unchecked;
                return;
            }

            // Cast to the common base type, so any device property is accepted; one that fails
            // CanUploadState always ends unchecked.
            SADeviceProperty spPropCam = lstView.Items[e.Index].Tag as SADeviceProperty;
            if (false == CanUploadState(spPropCam))
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 全カメラのCheckBox、バッティング禁止は行わない。
        /// </summary>
        private void lstVwAllCamera_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ListView lstView = sender as ListView;
            if (0 >= lstView.Items.Count)
            {
                return;
            }
            // Same rules as the decoder handler, with no mirroring to other lists.
            if (null == lstView.Items[e.Index].Tag)
            {
                e.NewValue = CheckState.Unchecked;
                return;
            }

            PropCamera spPropCam = lstView.Items[e.Index].Tag as PropCamera;
            if (false == CanUploadState(spPropCam))
            {
                e.NewValue = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// ネットワークカメラからダウンロードしたカメラ情報
        /// </summary>
        private void DownloadCameraInfos()
        {
            //リクエスト
            if (null == m_propCamera)
            {
                // With no camera set, m_nDownloadRet keeps its previous value.
                return;
            }

            // Runs on the worker thread started by the camera double-click handler, so the
            // progress form belongs to that thread; it is closed and disposed on every exit path.
            ProgressForm frmProgress = new ProgressForm();
            frmProgress.SetTitle(WordCtrl.GetWord((int)eWordID.PRGRSS_TITLE_DN_SUMMARY));
            frmProgress.SetMsgText(WordCtrl.GetWord((int)eWordID.PRGRSS_MSG_DN_SUMMARY));
            frmProgress.SetProgressBarRange(0, 10000);
            frmProgress.Show();

            // Each of the first two steps adds 3333 of 10000: 3333 after the account check, 6666
            // after the version check, then 10000 on success.
            int nUnit = 3333;

            // Cleared so error entries collected during this download start from none.
            MainApp.ErrorInfo.Clear();

            //管理者パスワード確認
            int nRet = MainApp.DeviceControl.ConfirmAdminUserAccount(m_propCamera, m_propCamera.LoginAdminUserName, m_propCamera.LoginAdminPassword);
            // A failure is reported as ERR_USERACCT only when the call left the status at
            // USERACCT_ERR; any other failure counts as a network error.
            if (0 != nRet)
            {
                if (SADeviceProperty.DeviceStates.USERACCT_ERR == m_propCamera.DeviceStatus)
                {
                    m_ThisPtr.m_nDownloadRet = (int)eDownloadDeviceRets.ERR_USERACCT;
                }
                else
                {
                    m_ThisPtr.m_nDownloadRet = (int)eDownloadDeviceRets.ERR_NETWORK;	//NG
                }
                frmProgress.Close();
                frmProgress.Dispose();
                return;
            }
            frmProgress.SetProgressBarPos(frmProgress.GetCurProressPercent() + nUnit);

            //バージョン
            nRet = MainApp.DeviceControl.ConfirmCameraVersion(ref m_propCamera, m_propCamera.LoginAdminUserName, m_propCamera.LoginAdminPassword);
            // ConfirmCameraVersion takes m_propCamera by ref, so the field may refer to another
            // object after the call, and the later steps and the double-click handler use that
            // one.
            if (0 != nRet)
            {
                m_ThisPtr.m_nDownloadRet = (int)eDownloadDeviceRets.ERR_VER;
                frmProgress.Close();
                frmProgress.Dispose();
                return;
            }
            frmProgress.SetProgressBarPos(frmProgress.GetCurProressPercent() + nUnit);

            //シリアル
            if (SADeviceProperty.DeviceStates.OK == m_propCamera.DeviceStatus)
            {
                // The serial number is read only when the status is OK after the version check;
                // otherwise the step is skipped and the run still reports OK.
                nRet = MainApp.DeviceControl.ConfirmCameraSerialNo(m_propCamera, m_propCamera.Version, m_propCamera.LoginAdminUserName, m_propCamera.LoginAdminPassword);
                if (0 != nRet)
                {
                    m_ThisPtr.m_nDownloadRet = (int)eDownloadDeviceRets.ERR_SERIAL;
                    frmProgress.Close();
                    frmProgress.Dispose();
                    return;
                }
            }

            m_ThisPtr.m_nDownloadRet = (int)eDownloadDeviceRets.OK;

            frmProgress.SetProgressBarPos(10000);
            frmProgress.Close();
            frmProgress.Dispose();
            return;
        }

        /// <summary>
        /// Camera being refreshed and the download result, written on either thread; Join in the
        /// double-click handler orders the worker's writes before the reads.
        /// </summary>
        private PropCamera m_propCamera = null;
        private int m_nDownloadRet = (int)eDownloadDeviceRets.OK;
        
        //this pointer
        private SystemStructureUserCtrl m_ThisPtr = null;

        /// <summary>
        /// レコーダー選択方式が変更されたときのイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioDispModeRecCheckedChanged(object sender, EventArgs e)
        {
            // Acts on which button raised the event without reading its Checked value; all three
            // radio buttons share this handler.
            if (radioDispModeRecAndCam.Equals(sender))
            {
                grpRecorder.Visible = true;
                grpDecoder.Visible = false; 
                // The camera group sits 15 px below the recorder group and fills the height less
                // 30: at the initial height of 665, with the recorder group spanning 46 to 277, it
                // starts at 292 and is 358 high.
                grpCamera.Location = new Point(grpRecorder.Location.X, grpRecorder.Bottom + 15);
                grpCamera.Height = this.Height - grpRecorder.Bottom - 30;
                m_AllCamList.Dock = System.Windows.Forms.DockStyle.Fill;

                // With no selected recorder the first recorder's list is shown, or the empty
                // lstVwCamera when there are no recorders.
                if (0 >= lstVwRecorder.SelectedItems.Count)
                    ShowNwCameraList(eSaDeviceKinds.Recorder, 0);
                else
                    ShowNwCameraList(eSaDeviceKinds.Recorder, lstVwRecorder.SelectedItems[0].Index);

                grpCamera.Visible = true;
                return;
            }
            if (radioDispModeAllcameras.Equals(sender))
            {
                grpRecorder.Visible = false;
                grpDecoder.Visible = false;
                // The camera group takes the recorder group's place: at height 665 and top 46 it
                // becomes 665 - 46 - 15 = 604 high.
                grpCamera.Location = grpRecorder.Location;
                grpCamera.Height = this.Height - grpRecorder.Location.Y - 15;
                m_AllCamList.Dock = System.Windows.Forms.DockStyle.Fill;

                ShowNwCameraList(eSaDeviceKinds.Camera);
                grpCamera.Visible = true;
                return;
            }
            if (radioDispModeDecoder.Equals(sender))
            {
                grpRecorder.Visible = false;
                grpCamera.Visible = false;
                // The decoder group moves into the same place with the same height, while the
                // camera and recorder groups are hidden.
                grpDecoder.Location = grpRecorder.Location;
                grpDecoder.Height = this.Height - grpRecorder.Location.Y - 15;
                grpDecoder.Visible = true;
            }
        }

        /// <summary>
        /// アップロード可能な状態かを判別します
        /// </summary>
        /// <param name="deviceProperty">判別対象</param>
        /// <returns>true:OK false:NG</returns>
        private bool CanUploadState(SADeviceProperty deviceProperty)
        {
            // Null is never uploadable.
            if (null == deviceProperty)
            {
                return false;
            }

            bool result = true;

            // Only OK, SEARCHED or a status whose int value is 0 pass; every other status returns
            // false.
            if (SADeviceProperty.DeviceStates.OK != deviceProperty.DeviceStatus &&
                SADeviceProperty.DeviceStates.SEARCHED != deviceProperty.DeviceStatus &&
                0 != (int)deviceProperty.DeviceStatus)
            {
                result = false;
            }
            return result;
        }

        #region クラス
        /// <summary>
        /// ListVeiewのクローンを作るためのクラスです。
        /// </summary>
        private class CameraListView : ListView
        {
            /// <summary>
            /// クローンを作成して返します。
            /// </summary>
            /// <returns>クローン</returns>
            public CameraListView MakeClone()
            {
                // Copies layout, columns, check-box setting and docking, but no items, event
                // handlers, name or parent; callers wire handlers and place the copy themselves.
                CameraListView camListView = new CameraListView();

                camListView.FullRowSelect   = this.FullRowSelect                ;
                camListView.View            = this.View                         ;
                camListView.Size            = this.Size                         ;
                camListView.HideSelection   = this.HideSelection                ;
                camListView.Location        = this.Location                     ;
                camListView.HeaderStyle     = this.HeaderStyle                  ;
                int maxColumns = this.Columns.Count;
                for (int cnt = 0; maxColumns > cnt; cnt++)
                {
                    // Each copy gets its own header objects, so renaming one list's header leaves
                    // the others unchanged.
                    camListView.Columns.Add((ColumnHeader)(this.Columns[cnt].Clone()));
                }
                camListView.CheckBoxes      = this.CheckBoxes                   ;
                // Dock Fill is copied, so the copy fills grpCamera once added.
                camListView.Dock            = this.Dock;
                return camListView;
            }
        }
        #endregion
    }
}
