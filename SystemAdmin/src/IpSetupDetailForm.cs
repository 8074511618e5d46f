/*
 * A modal dialog that edits one device's IPv4 network mode, IPv4 addresses, HTTP port and IPv6
 * settings, held in an InfoIpAddr passed to the constructor. The constructors localize every
 * caption, set the input limits of the boxes, and decide from the device kind and model whether
 * the AUTO and advanced DHCP options may be offered. Load then narrows those options by
 * IntegrateModel, picks the mode radio and fills the octet boxes. The radio handlers enable or
 * disable the address panels to match. Save validates a clone of the info, compares it with the
 * original, writes accepted values back into m_IpAddrInfo and sets DialogResult, after which the
 * caller reads IpAddrInfo and the four copy-to-all flags.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;     //For CommonControl
using AcForms = Lorvolin.Bus.AdminConsole.AcForms;
using eSaDeviceKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds;
using eSaOnOffKinds = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaOnOffKinds;
using ModelCamera = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.ModelCamera;


namespace SystemAdmin
{
    /// <summary>
    /// The form keeps one InfoIpAddr in m_IpAddrInfo. The constructor stores it, Load reads it, and
    /// the save handler both clones it for checking and writes into it on success.
    /// </summary>
    public class IpSetupDetailForm : CommonForm
    {
        #region const and enum

        // 2013(H25) enable locale --->
        // Add const or enum.
        public enum eWordIDs : int
        {
            /// <summary>
            /// Dummy is the zero member. Every other member is a word ID cast to int and passed to
            /// CmnApp.WordCtrl.GetWord or to ShowErrMsg.
            /// </summary>
            Dummy = 0,
            SLBLMAC = 30000124,//ﾏｸ<Mac address>ｱﾄﾞﾚｽ
            SLBLDHCP = 200218,//ﾈｯﾄﾜｰｸ設定
            SLBLIP = 10230003,//IPｱﾄﾞﾚｽ
            LabelSubnetMask = 12610300,//ｻﾌﾞﾈｯﾄﾏｽｸ
            LabelGateway = 12610400,//ﾃﾞﾌｫﾙﾄｹﾞｰﾄｳｪｲ
            LabelHttpPort = 10230004,//HTTPﾎﾟｰﾄ番号
            LabelSetupManual = 200222,//手動設定
            LabelIPv6Addr = 200220,//<IPv6>IPｱﾄﾞﾚｽ
            RDIODHCPON = 101028,//<ON>
            RDIODHCPOFF = 101027,//<OFF>
            RDIODHCPAUTO = 101029,//<AUTO>	
            RDIODHCPADVANCED = 101030,//<おまかせ>
            RdioSetupManualON = 10200003,// ON
            RdioSetupManualOFF = 10200004,// OFF
            /// <summary>
            /// A single word ID supplies the caption of all four copy-to-all check boxes.
            /// </summary>
            ChkBoxApplyToAllDevices = 200224,//<機能マップに登録されている全ての機器へ反映する>全機器へコピーする
            ButtonSave = 30000110,//設定保存
            ButtonCancel = 30000111,//ｷｬﾝｾﾙ
            /// <summary>
            /// ErrorTitle and ErrorText are always passed as a pair, text first, to
            /// MainApp.MainForm.ShowErrMsg for every input failure except the duplicate-IP case.
            /// </summary>
            ErrorTitle = 40000002,//入力エラー。
            ErrorText = 40000003,//設定内容を確認してください。
            /// <summary>
            /// This pair is shown when the address equals MainApp.MyIpAddr or equals its own
            /// gateway.
            /// </summary>
            ErrorTitleDuplicateIP = 40000000,//エラー。
            ErrorTextDuplicateIP = 12700009,//他の機器と重複したIPアドレスは設定できません。
        }

        // check bits passed to CheckParam.IpValid
        private const int CHECK_BITS_ALL = 63;
        /// <summary>
        /// Recorder saves clear these bits from CHECK_BITS_ALL when the gateway is all zeros, so
        /// IpValid gets 63 &amp; ~52 = 11 instead of 63.
        /// </summary>
        private const int CHECK_BITS_GATEWAY = 52;
        // error bits returned by CheckParam.IpValid
        private const int ERROR_BIT_IPADDR = 0x01000000;
        /// <summary>
        /// The save handler tests these bits in the order IP, subnet, gateway, so when several are
        /// set only the first one chooses the focused box.
        /// </summary>
        private const int ERROR_BIT_SUBNET = 0x04000000;
        private const int ERROR_BIT_GATEWAY = 0x08000000;
        #endregion

        /// <summary>
        /// Dispose frees this container only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Port box. The constructor makes it numeric and limits it to five characters.
        /// </summary>
        private AcForms.TextBoxExt txtHttpPortNo;
        /// <summary>
        /// Gateway octet boxes. txtGwIP1 holds the first octet, which is the lowest byte of
        /// GatewayIpAddr.
        /// </summary>
        private AcForms.TextBoxExt txtGwIP4;
        private AcForms.TextBoxExt txtGwIP3;
        private AcForms.TextBoxExt txtGwIP2;
        private AcForms.TextBoxExt txtGwIP1;
        private Label lblGateway;
        private Label lblHTTP;
        private Button btnCancel;
        private Button btnSaveProperty;
        private Label lblSubNet;
        private RadioButton rdioDhcpOff;
        private RadioButton rdioDhcpOn;
        private Label slblDHCP;
        /// <summary>
        /// Subnet octet boxes, split and joined in the same byte order as the IP boxes.
        /// </summary>
        private AcForms.TextBoxExt txtSubIP4;
        private AcForms.TextBoxExt txtSubIP3;
        private AcForms.TextBoxExt txtSubIP2;
        private AcForms.TextBoxExt txtSubIP1;
        private Label slblMAC;
        /// <summary>
        /// IP octet boxes. txtIP1 is the first octet and the focus target for most IPv4 errors.
        /// </summary>
        private AcForms.TextBoxExt txtIP4;
        private AcForms.TextBoxExt txtIP3;
        private AcForms.TextBoxExt txtIP2;
        private AcForms.TextBoxExt txtIP1;
        private Label lblMAC;
        private Panel pnlGateway;
        private Panel pnlSubnet;
        private Panel pnlIP;
        private Label slblIP;
        private RadioButton radioSetupManualOFF;
        private Label lblSetupManual;
        private RadioButton radioSetupManualON;
        private AcForms.TextBoxExt txtIPv6Addr;
        /// <summary>
        /// The four copy-to-all check boxes are exposed through the IsApplyAll properties. Ticking
        /// any of them keeps the save from returning Cancel when nothing changed.
        /// </summary>
        private CheckBox chkBxApplyAllHttpPort;
        private CheckBox chkBxApplyAllDhcp;
        private CheckBox chkBxApplyAllDefGw;
        private CheckBox chkBxApplyAllSubnetMask;
        private Label lblIPv6;
        private Panel pnlIPv6SetupManual;
        private Panel pnlIPv6Addr;
        /// <summary>
        /// The AUTO and advanced radios are the only mode radios whose Enabled state the
        /// constructor and Load change.
        /// </summary>
        private RadioButton rdioDhcpAuto;
        private RadioButton rdioDhcpAdvanced;
        private Panel pnlHttp;

        /// <summary>
        /// This holds the values shown on load and is also where a successful save writes them. The
        /// caller reads it back through IpAddrInfo.
        /// </summary>
        private InfoIpAddr m_IpAddrInfo;
        /// <summary>
        /// This stays Unknown when the parameterless constructor is used. The save handler compares
        /// it with Recorder to allow an all-zero gateway.
        /// </summary>
        private eSaDeviceKinds m_deviceType = eSaDeviceKinds.Unknown;
        /// <summary>
        /// This is set in the constructor from the model name. It lets AUTO stay available in Load
        /// and exempts the model from the all-zero gateway rejection on save.
        /// </summary>
        private bool m_ModelCameraBB;

        /// <summary>
        /// The standard form Dispose pattern releases the component container before the base
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMAC = new System.Windows.Forms.Label();
            this.slblMAC = new System.Windows.Forms.Label();
            this.rdioDhcpAdvanced = new System.Windows.Forms.RadioButton();
            this.rdioDhcpAuto = new System.Windows.Forms.RadioButton();
            this.chkBxApplyAllDhcp = new System.Windows.Forms.CheckBox();
            this.rdioDhcpOff = new System.Windows.Forms.RadioButton();
            this.rdioDhcpOn = new System.Windows.Forms.RadioButton();
            this.slblDHCP = new System.Windows.Forms.Label();
            this.pnlHttp = new System.Windows.Forms.Panel();
            this.chkBxApplyAllHttpPort = new System.Windows.Forms.CheckBox();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblHTTP = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlGateway = new System.Windows.Forms.Panel();
            this.chkBxApplyAllDefGw = new System.Windows.Forms.CheckBox();
            this.txtGwIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGwIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGwIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGwIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.btnSaveProperty = new System.Windows.Forms.Button();
            this.slblIP = new System.Windows.Forms.Label();
            this.lblGateway = new System.Windows.Forms.Label();
            this.lblSubNet = new System.Windows.Forms.Label();
            this.pnlIPv6Addr = new System.Windows.Forms.Panel();
            this.txtIPv6Addr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv6 = new System.Windows.Forms.Label();
            this.pnlIPv6SetupManual = new System.Windows.Forms.Panel();
            this.radioSetupManualOFF = new System.Windows.Forms.RadioButton();
            this.lblSetupManual = new System.Windows.Forms.Label();
            this.radioSetupManualON = new System.Windows.Forms.RadioButton();
            this.pnlIP = new System.Windows.Forms.Panel();
            this.txtIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.pnlSubnet = new System.Windows.Forms.Panel();
            this.chkBxApplyAllSubnetMask = new System.Windows.Forms.CheckBox();
            this.txtSubIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSubIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSubIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtSubIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            System.Windows.Forms.Panel panel5 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();
            panel5.SuspendLayout();
            panel1.SuspendLayout();
            this.pnlHttp.SuspendLayout();
            this.pnlGateway.SuspendLayout();
            this.pnlIPv6Addr.SuspendLayout();
            this.pnlIPv6SetupManual.SuspendLayout();
            this.pnlIP.SuspendLayout();
            this.pnlSubnet.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            panel5.Controls.Add(this.lblMAC);
            panel5.Controls.Add(this.slblMAC);
            panel5.Location = new System.Drawing.Point(12, 10);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(665, 32);
            panel5.TabIndex = 0;
            // 
            // lblMAC
            // 
            this.lblMAC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblMAC.Location = new System.Drawing.Point(190, 2);
            this.lblMAC.Name = "lblMAC";
            this.lblMAC.Size = new System.Drawing.Size(162, 28);
            this.lblMAC.TabIndex = 1;
            this.lblMAC.Text = "xx-xx-xx-xx-xx-xx";
            this.lblMAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slblMAC
            // 
            this.slblMAC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblMAC.Dock = System.Windows.Forms.DockStyle.Left;
            this.slblMAC.ForeColor = System.Drawing.Color.White;
            this.slblMAC.Location = new System.Drawing.Point(0, 0);
            this.slblMAC.Name = "slblMAC";
            this.slblMAC.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblMAC.Size = new System.Drawing.Size(170, 32);
            this.slblMAC.TabIndex = 0;
            this.slblMAC.Text = "MACアドレス";
            this.slblMAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            panel1.Controls.Add(this.rdioDhcpAdvanced);
            panel1.Controls.Add(this.rdioDhcpAuto);
            panel1.Controls.Add(this.chkBxApplyAllDhcp);
            panel1.Controls.Add(this.rdioDhcpOff);
            panel1.Controls.Add(this.rdioDhcpOn);
            panel1.Controls.Add(this.slblDHCP);
            panel1.Location = new System.Drawing.Point(12, 45);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(665, 64);
            panel1.TabIndex = 1;
            // 
            // rdioDhcpAdvanced
            // 
            this.rdioDhcpAdvanced.AutoSize = true;
            this.rdioDhcpAdvanced.Location = new System.Drawing.Point(251, 39);
            this.rdioDhcpAdvanced.Name = "rdioDhcpAdvanced";
            this.rdioDhcpAdvanced.Size = new System.Drawing.Size(64, 18);
            this.rdioDhcpAdvanced.TabIndex = 5;
            this.rdioDhcpAdvanced.TabStop = true;
            this.rdioDhcpAdvanced.Text = "おまかせ";
            this.rdioDhcpAdvanced.UseVisualStyleBackColor = true;
            this.rdioDhcpAdvanced.CheckedChanged += new System.EventHandler(this.rdioAutoAdvanced_CheckedChanged);
            // 
            // rdioDhcpAuto
            // 
            this.rdioDhcpAuto.AutoSize = true;
            this.rdioDhcpAuto.Location = new System.Drawing.Point(186, 39);
            this.rdioDhcpAuto.Name = "rdioDhcpAuto";
            this.rdioDhcpAuto.Size = new System.Drawing.Size(54, 18);
            this.rdioDhcpAuto.TabIndex = 4;
            this.rdioDhcpAuto.TabStop = true;
            this.rdioDhcpAuto.Text = "AUTO";
            this.rdioDhcpAuto.UseVisualStyleBackColor = true;
            this.rdioDhcpAuto.CheckedChanged += new System.EventHandler(this.rdioDhcpAuto_CheckedChanged);
            // 
            // chkBxApplyAllDhcp
            // 
            this.chkBxApplyAllDhcp.AutoSize = true;
            this.chkBxApplyAllDhcp.Location = new System.Drawing.Point(370, 7);
            this.chkBxApplyAllDhcp.Name = "chkBxApplyAllDhcp";
            this.chkBxApplyAllDhcp.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllDhcp.TabIndex = 3;
            this.chkBxApplyAllDhcp.Text = "全機器へコピーする";
            this.chkBxApplyAllDhcp.UseVisualStyleBackColor = true;
            // 
            // rdioDhcpOff
            // 
            this.rdioDhcpOff.AutoSize = true;
            this.rdioDhcpOff.Location = new System.Drawing.Point(186, 7);
            this.rdioDhcpOff.Name = "rdioDhcpOff";
            this.rdioDhcpOff.Size = new System.Drawing.Size(57, 18);
            this.rdioDhcpOff.TabIndex = 2;
            this.rdioDhcpOff.TabStop = true;
            this.rdioDhcpOff.Text = "固定IP";
            this.rdioDhcpOff.UseVisualStyleBackColor = true;
            // 
            // rdioDhcpOn
            // 
            this.rdioDhcpOn.AutoSize = true;
            this.rdioDhcpOn.Location = new System.Drawing.Point(251, 7);
            this.rdioDhcpOn.Name = "rdioDhcpOn";
            this.rdioDhcpOn.Size = new System.Drawing.Size(52, 18);
            this.rdioDhcpOn.TabIndex = 1;
            this.rdioDhcpOn.TabStop = true;
            this.rdioDhcpOn.Text = "DHCP";
            this.rdioDhcpOn.UseVisualStyleBackColor = true;
            this.rdioDhcpOn.CheckedChanged += new System.EventHandler(this.rdioDhcpOn_CheckedChanged);
            // 
            // slblDHCP
            // 
            this.slblDHCP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblDHCP.Dock = System.Windows.Forms.DockStyle.Left;
            this.slblDHCP.ForeColor = System.Drawing.Color.White;
            this.slblDHCP.Location = new System.Drawing.Point(0, 0);
            this.slblDHCP.Name = "slblDHCP";
            this.slblDHCP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblDHCP.Size = new System.Drawing.Size(170, 64);
            this.slblDHCP.TabIndex = 0;
            this.slblDHCP.Text = "ネットワーク設定";
            this.slblDHCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlHttp
            // 
            this.pnlHttp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttp.Controls.Add(this.chkBxApplyAllHttpPort);
            this.pnlHttp.Controls.Add(this.txtHttpPortNo);
            this.pnlHttp.Location = new System.Drawing.Point(182, 217);
            this.pnlHttp.Name = "pnlHttp";
            this.pnlHttp.Size = new System.Drawing.Size(495, 32);
            this.pnlHttp.TabIndex = 5;
            // 
            // chkBxApplyAllHttpPort
            // 
            this.chkBxApplyAllHttpPort.AutoSize = true;
            this.chkBxApplyAllHttpPort.Location = new System.Drawing.Point(200, 8);
            this.chkBxApplyAllHttpPort.Name = "chkBxApplyAllHttpPort";
            this.chkBxApplyAllHttpPort.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllHttpPort.TabIndex = 2;
            this.chkBxApplyAllHttpPort.Text = "全機器へコピーする";
            this.chkBxApplyAllHttpPort.UseVisualStyleBackColor = true;
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(28, 7);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(114, 20);
            this.txtHttpPortNo.TabIndex = 1;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblHTTP
            // 
            this.lblHTTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblHTTP.ForeColor = System.Drawing.Color.White;
            this.lblHTTP.Location = new System.Drawing.Point(12, 217);
            this.lblHTTP.Name = "lblHTTP";
            this.lblHTTP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHTTP.Size = new System.Drawing.Size(170, 32);
            this.lblHTTP.TabIndex = 0;
            this.lblHTTP.Text = "HTTPポート番号";
            this.lblHTTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(565, 334);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlGateway
            // 
            this.pnlGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlGateway.Controls.Add(this.chkBxApplyAllDefGw);
            this.pnlGateway.Controls.Add(this.txtGwIP4);
            this.pnlGateway.Controls.Add(this.txtGwIP3);
            this.pnlGateway.Controls.Add(this.txtGwIP2);
            this.pnlGateway.Controls.Add(this.txtGwIP1);
            this.pnlGateway.Location = new System.Drawing.Point(182, 182);
            this.pnlGateway.Name = "pnlGateway";
            this.pnlGateway.Size = new System.Drawing.Size(495, 32);
            this.pnlGateway.TabIndex = 4;
            // 
            // chkBxApplyAllDefGw
            // 
            this.chkBxApplyAllDefGw.AutoSize = true;
            this.chkBxApplyAllDefGw.Location = new System.Drawing.Point(200, 8);
            this.chkBxApplyAllDefGw.Name = "chkBxApplyAllDefGw";
            this.chkBxApplyAllDefGw.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllDefGw.TabIndex = 4;
            this.chkBxApplyAllDefGw.Text = "全機器へコピーする";
            this.chkBxApplyAllDefGw.UseVisualStyleBackColor = true;
            // 
            // txtGwIP4
            // 
            this.txtGwIP4.EnableCopyPaste = true;
            this.txtGwIP4.LimitedMode = true;
            this.txtGwIP4.Location = new System.Drawing.Point(115, 7);
            this.txtGwIP4.Name = "txtGwIP4";
            this.txtGwIP4.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP4.TabIndex = 3;
            this.txtGwIP4.ValidCharcters = "";
            // 
            // txtGwIP3
            // 
            this.txtGwIP3.EnableCopyPaste = true;
            this.txtGwIP3.LimitedMode = true;
            this.txtGwIP3.Location = new System.Drawing.Point(86, 7);
            this.txtGwIP3.Name = "txtGwIP3";
            this.txtGwIP3.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP3.TabIndex = 2;
            this.txtGwIP3.ValidCharcters = "";
            // 
            // txtGwIP2
            // 
            this.txtGwIP2.EnableCopyPaste = true;
            this.txtGwIP2.LimitedMode = true;
            this.txtGwIP2.Location = new System.Drawing.Point(57, 7);
            this.txtGwIP2.Name = "txtGwIP2";
            this.txtGwIP2.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP2.TabIndex = 1;
            this.txtGwIP2.ValidCharcters = "";
            // 
            // txtGwIP1
            // 
            this.txtGwIP1.EnableCopyPaste = true;
            this.txtGwIP1.LimitedMode = true;
            this.txtGwIP1.Location = new System.Drawing.Point(28, 7);
            this.txtGwIP1.Name = "txtGwIP1";
            this.txtGwIP1.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP1.TabIndex = 0;
            this.txtGwIP1.ValidCharcters = "";
            // 
            // btnSaveProperty
            // 
            this.btnSaveProperty.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveProperty.Location = new System.Drawing.Point(470, 334);
            this.btnSaveProperty.Name = "btnSaveProperty";
            this.btnSaveProperty.Size = new System.Drawing.Size(80, 22);
            this.btnSaveProperty.TabIndex = 8;
            this.btnSaveProperty.Text = "設定保存";
            this.btnSaveProperty.UseVisualStyleBackColor = true;
            this.btnSaveProperty.Click += new System.EventHandler(this.btnSaveProperty_Click);
            // 
            // slblIP
            // 
            this.slblIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblIP.ForeColor = System.Drawing.Color.White;
            this.slblIP.Location = new System.Drawing.Point(12, 112);
            this.slblIP.Name = "slblIP";
            this.slblIP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblIP.Size = new System.Drawing.Size(170, 32);
            this.slblIP.TabIndex = 0;
            this.slblIP.Text = "IPアドレス";
            this.slblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGateway
            // 
            this.lblGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblGateway.ForeColor = System.Drawing.Color.White;
            this.lblGateway.Location = new System.Drawing.Point(12, 182);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGateway.Size = new System.Drawing.Size(170, 32);
            this.lblGateway.TabIndex = 6;
            this.lblGateway.Text = "デフォルトゲートウェイ";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubNet
            // 
            this.lblSubNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblSubNet.ForeColor = System.Drawing.Color.White;
            this.lblSubNet.Location = new System.Drawing.Point(12, 147);
            this.lblSubNet.Name = "lblSubNet";
            this.lblSubNet.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSubNet.Size = new System.Drawing.Size(170, 32);
            this.lblSubNet.TabIndex = 4;
            this.lblSubNet.Text = "サブネットマスク";
            this.lblSubNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIPv6Addr
            // 
            this.pnlIPv6Addr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlIPv6Addr.Controls.Add(this.txtIPv6Addr);
            this.pnlIPv6Addr.Controls.Add(this.lblIPv6);
            this.pnlIPv6Addr.Location = new System.Drawing.Point(13, 287);
            this.pnlIPv6Addr.Name = "pnlIPv6Addr";
            this.pnlIPv6Addr.Size = new System.Drawing.Size(665, 32);
            this.pnlIPv6Addr.TabIndex = 7;
            // 
            // txtIPv6Addr
            // 
            this.txtIPv6Addr.EnableCopyPaste = true;
            this.txtIPv6Addr.LimitedMode = true;
            this.txtIPv6Addr.Location = new System.Drawing.Point(198, 6);
            this.txtIPv6Addr.MaxLength = 5;
            this.txtIPv6Addr.Name = "txtIPv6Addr";
            this.txtIPv6Addr.Size = new System.Drawing.Size(284, 20);
            this.txtIPv6Addr.TabIndex = 1;
            this.txtIPv6Addr.ValidCharcters = "";
            // 
            // lblIPv6
            // 
            this.lblIPv6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv6.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIPv6.ForeColor = System.Drawing.Color.White;
            this.lblIPv6.Location = new System.Drawing.Point(0, 0);
            this.lblIPv6.Name = "lblIPv6";
            this.lblIPv6.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv6.Size = new System.Drawing.Size(170, 32);
            this.lblIPv6.TabIndex = 0;
            this.lblIPv6.Text = "IPv6アドレス";
            this.lblIPv6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIPv6SetupManual
            // 
            this.pnlIPv6SetupManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlIPv6SetupManual.Controls.Add(this.radioSetupManualOFF);
            this.pnlIPv6SetupManual.Controls.Add(this.lblSetupManual);
            this.pnlIPv6SetupManual.Controls.Add(this.radioSetupManualON);
            this.pnlIPv6SetupManual.Location = new System.Drawing.Point(12, 252);
            this.pnlIPv6SetupManual.Name = "pnlIPv6SetupManual";
            this.pnlIPv6SetupManual.Size = new System.Drawing.Size(665, 32);
            this.pnlIPv6SetupManual.TabIndex = 6;
            // 
            // radioSetupManualOFF
            // 
            this.radioSetupManualOFF.AutoSize = true;
            this.radioSetupManualOFF.Location = new System.Drawing.Point(274, 7);
            this.radioSetupManualOFF.Name = "radioSetupManualOFF";
            this.radioSetupManualOFF.Size = new System.Drawing.Size(45, 18);
            this.radioSetupManualOFF.TabIndex = 2;
            this.radioSetupManualOFF.TabStop = true;
            this.radioSetupManualOFF.Text = "OFF";
            this.radioSetupManualOFF.UseVisualStyleBackColor = true;
            this.radioSetupManualOFF.CheckedChanged += new System.EventHandler(this.RadioCheckedChangedManualOnOff);
            // 
            // lblSetupManual
            // 
            this.lblSetupManual.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblSetupManual.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSetupManual.ForeColor = System.Drawing.Color.White;
            this.lblSetupManual.Location = new System.Drawing.Point(0, 0);
            this.lblSetupManual.Name = "lblSetupManual";
            this.lblSetupManual.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSetupManual.Size = new System.Drawing.Size(170, 32);
            this.lblSetupManual.TabIndex = 0;
            this.lblSetupManual.Text = "手動設定";
            this.lblSetupManual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioSetupManualON
            // 
            this.radioSetupManualON.AutoSize = true;
            this.radioSetupManualON.Location = new System.Drawing.Point(192, 7);
            this.radioSetupManualON.Name = "radioSetupManualON";
            this.radioSetupManualON.Size = new System.Drawing.Size(40, 18);
            this.radioSetupManualON.TabIndex = 1;
            this.radioSetupManualON.TabStop = true;
            this.radioSetupManualON.Text = "ON";
            this.radioSetupManualON.UseVisualStyleBackColor = true;
            this.radioSetupManualON.CheckedChanged += new System.EventHandler(this.RadioCheckedChangedManualOnOff);
            // 
            // pnlIP
            // 
            this.pnlIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlIP.Controls.Add(this.txtIP4);
            this.pnlIP.Controls.Add(this.txtIP3);
            this.pnlIP.Controls.Add(this.txtIP2);
            this.pnlIP.Controls.Add(this.txtIP1);
            this.pnlIP.Location = new System.Drawing.Point(182, 112);
            this.pnlIP.Name = "pnlIP";
            this.pnlIP.Size = new System.Drawing.Size(495, 32);
            this.pnlIP.TabIndex = 2;
            // 
            // txtIP4
            // 
            this.txtIP4.EnableCopyPaste = true;
            this.txtIP4.LimitedMode = true;
            this.txtIP4.Location = new System.Drawing.Point(115, 7);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(27, 20);
            this.txtIP4.TabIndex = 3;
            this.txtIP4.ValidCharcters = "";
            // 
            // txtIP3
            // 
            this.txtIP3.EnableCopyPaste = true;
            this.txtIP3.LimitedMode = true;
            this.txtIP3.Location = new System.Drawing.Point(86, 7);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(27, 20);
            this.txtIP3.TabIndex = 2;
            this.txtIP3.ValidCharcters = "";
            // 
            // txtIP2
            // 
            this.txtIP2.EnableCopyPaste = true;
            this.txtIP2.LimitedMode = true;
            this.txtIP2.Location = new System.Drawing.Point(57, 7);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(27, 20);
            this.txtIP2.TabIndex = 1;
            this.txtIP2.ValidCharcters = "";
            // 
            // txtIP1
            // 
            this.txtIP1.EnableCopyPaste = true;
            this.txtIP1.LimitedMode = true;
            this.txtIP1.Location = new System.Drawing.Point(28, 7);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(27, 20);
            this.txtIP1.TabIndex = 0;
            this.txtIP1.ValidCharcters = "";
            // 
            // pnlSubnet
            // 
            this.pnlSubnet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSubnet.Controls.Add(this.chkBxApplyAllSubnetMask);
            this.pnlSubnet.Controls.Add(this.txtSubIP4);
            this.pnlSubnet.Controls.Add(this.txtSubIP3);
            this.pnlSubnet.Controls.Add(this.txtSubIP2);
            this.pnlSubnet.Controls.Add(this.txtSubIP1);
            this.pnlSubnet.Location = new System.Drawing.Point(182, 147);
            this.pnlSubnet.Name = "pnlSubnet";
            this.pnlSubnet.Size = new System.Drawing.Size(495, 32);
            this.pnlSubnet.TabIndex = 3;
            // 
            // chkBxApplyAllSubnetMask
            // 
            this.chkBxApplyAllSubnetMask.AutoSize = true;
            this.chkBxApplyAllSubnetMask.Location = new System.Drawing.Point(200, 7);
            this.chkBxApplyAllSubnetMask.Name = "chkBxApplyAllSubnetMask";
            this.chkBxApplyAllSubnetMask.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllSubnetMask.TabIndex = 4;
            this.chkBxApplyAllSubnetMask.Text = "全機器へコピーする";
            this.chkBxApplyAllSubnetMask.UseVisualStyleBackColor = true;
            // 
            // txtSubIP4
            // 
            this.txtSubIP4.EnableCopyPaste = true;
            this.txtSubIP4.LimitedMode = true;
            this.txtSubIP4.Location = new System.Drawing.Point(115, 7);
            this.txtSubIP4.Name = "txtSubIP4";
            this.txtSubIP4.Size = new System.Drawing.Size(27, 20);
            this.txtSubIP4.TabIndex = 3;
            this.txtSubIP4.ValidCharcters = "";
            // 
            // txtSubIP3
            // 
            this.txtSubIP3.EnableCopyPaste = true;
            this.txtSubIP3.LimitedMode = true;
            this.txtSubIP3.Location = new System.Drawing.Point(86, 7);
            this.txtSubIP3.Name = "txtSubIP3";
            this.txtSubIP3.Size = new System.Drawing.Size(27, 20);
            this.txtSubIP3.TabIndex = 2;
            this.txtSubIP3.ValidCharcters = "";
            // 
            // txtSubIP2
            // 
            this.txtSubIP2.EnableCopyPaste = true;
            this.txtSubIP2.LimitedMode = true;
            this.txtSubIP2.Location = new System.Drawing.Point(57, 7);
            this.txtSubIP2.Name = "txtSubIP2";
            this.txtSubIP2.Size = new System.Drawing.Size(27, 20);
            this.txtSubIP2.TabIndex = 1;
            this.txtSubIP2.ValidCharcters = "";
            // 
            // txtSubIP1
            // 
            this.txtSubIP1.EnableCopyPaste = true;
            this.txtSubIP1.LimitedMode = true;
            this.txtSubIP1.Location = new System.Drawing.Point(28, 7);
            this.txtSubIP1.Name = "txtSubIP1";
            this.txtSubIP1.Size = new System.Drawing.Size(27, 20);
            this.txtSubIP1.TabIndex = 0;
            this.txtSubIP1.ValidCharcters = "";
            // 
            // IpSetupDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(694, 368);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlGateway);
            this.Controls.Add(this.btnSaveProperty);
            this.Controls.Add(this.slblIP);
            this.Controls.Add(this.lblGateway);
            this.Controls.Add(this.lblHTTP);
            this.Controls.Add(this.lblSubNet);
            this.Controls.Add(this.pnlIPv6Addr);
            this.Controls.Add(this.pnlIPv6SetupManual);
            this.Controls.Add(this.pnlHttp);
            this.Controls.Add(panel5);
            this.Controls.Add(panel1);
            this.Controls.Add(this.pnlIP);
            this.Controls.Add(this.pnlSubnet);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IpSetupDetailForm";
            this.ShowInTaskbar = false;
            this.Text = "IpSetupDetailForm";
            this.Load += new System.EventHandler(this.IpSetupDetailForm_Load);
            panel5.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.pnlHttp.ResumeLayout(false);
            this.pnlHttp.PerformLayout();
            this.pnlGateway.ResumeLayout(false);
            this.pnlGateway.PerformLayout();
            this.pnlIPv6Addr.ResumeLayout(false);
            this.pnlIPv6Addr.PerformLayout();
            this.pnlIPv6SetupManual.ResumeLayout(false);
            this.pnlIPv6SetupManual.PerformLayout();
            this.pnlIP.ResumeLayout(false);
            this.pnlIP.PerformLayout();
            this.pnlSubnet.ResumeLayout(false);
            this.pnlSubnet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// This returns the same InfoIpAddr reference held since construction. It is null when the
        /// form was built without info.
        /// </summary>
        public InfoIpAddr IpAddrInfo { get { return m_IpAddrInfo; } }
        /// <summary>
        /// These four flags are read by the caller after the dialog closes. Any of them being
        /// checked forces an OK result even when no value changed.
        /// </summary>
        public bool IsApplyAllDHCP { get { return this.chkBxApplyAllDhcp.Checked; } }
        public bool IsApplyAllSubnetMask { get { return this.chkBxApplyAllSubnetMask.Checked; } }
        public bool IsApplyAllDefGateway { get { return this.chkBxApplyAllDefGw.Checked; } }
        public bool IsApplyAllHttpPortNo { get { return this.chkBxApplyAllHttpPort.Checked; } }
        /// <summary>
        /// This holds the device kind given to the constructor, and the save handler reads it for
        /// the recorder gateway rule.
        /// </summary>
        public eSaDeviceKinds DeviceType { get { return this.m_deviceType; } }

        /// <summary>
        /// This only builds the designer controls. It sets no localized text, no input modes and no
        /// address info, so Load shows its error box if this form is displayed directly.
        /// </summary>
        public IpSetupDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chained constructor runs first with an empty model name, so every setup there,
        /// including the model-number lookup, works from string.Empty. This body only replaces the
        /// window title.
        /// </summary>
        public IpSetupDetailForm(eSaDeviceKinds deviceType, int nModelNo, InfoIpAddr ipAddrInfo)
            : this(deviceType, string.Empty, ipAddrInfo)
        {

            // This body runs after the chained constructor, which set the title to the empty model
            // name. The title set here replaces it.
            if(eSaDeviceKinds.Camera == deviceType)
            {
                // Two camera model numbers are remapped before the title lookup. The remapped
                // value is used for nothing but the title.
                if(MainApp.DeviceControl.IsCameraNT304(nModelNo))
                {
                    nModelNo = 16;//NT304変更
                }
                else if (MainApp.DeviceControl.IsCameraNT314(nModelNo))
                {
                    nModelNo = 21;//NT314変更
                }
                // The title comes from the remapped number, while m_deviceType and the DHCP
                // options were already set by the chained constructor.
                this.Text = SADeviceProperty.GetModelName(eSaDeviceKinds.Camera, nModelNo);//モデル名設定
            }
            else
            {
                this.Text = SADeviceProperty.GetModelName(deviceType, nModelNo);//モデル名設定
            }
        }
        /// <summary>
        /// Order matters here. InitializeComponent runs through this(), then fonts, captions and
        /// input modes are applied to the created controls, and only then are the info and DHCP
        /// availability set.
        /// </summary>
        public IpSetupDetailForm(eSaDeviceKinds deviceType, string strModelName, InfoIpAddr ipAddrInfo)
            : this()
        {
            //フォント設定
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // The device kind is stored before any use so that DeviceType is valid for the save
            // handler.
            m_deviceType = deviceType;

            // 2013(H25) enable locale --->
            // Set text using wordctrl.
            this.slblMAC.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLMAC);
            // Each caption below replaces the fixed Japanese designer text with the word for the
            // current locale.
            this.slblDHCP.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLDHCP);
            this.slblIP.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLIP);
            this.lblSubNet.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelSubnetMask);
            this.lblGateway.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelGateway);
            this.lblHTTP.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelHttpPort);
            this.lblSetupManual.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelSetupManual);
            this.lblIPv6.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelIPv6Addr);
            this.btnSaveProperty.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonSave);
            this.btnCancel.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonCancel);
            this.rdioDhcpOn.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPON);
            this.rdioDhcpOff.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPOFF);
            this.radioSetupManualON.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RdioSetupManualON);
            this.radioSetupManualOFF.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RdioSetupManualOFF);
            this.rdioDhcpAuto.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPAUTO);
            this.rdioDhcpAdvanced.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPADVANCED);
            // All four check boxes share one word.
            this.chkBxApplyAllDhcp.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);
            this.chkBxApplyAllSubnetMask.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);
            this.chkBxApplyAllDefGw.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);
            this.chkBxApplyAllHttpPort.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);

            // The constructor's input modes and lengths override the designer settings. Octet
            // boxes allow three digits, and the port box allows five (65535 is five digits).
            this.txtHttpPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtHttpPortNo.MaxLength = 5;

            this.txtGwIP1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtGwIP1.MaxLength = 3;
            this.txtGwIP2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtGwIP2.MaxLength = 3;
            this.txtGwIP3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtGwIP3.MaxLength = 3;
            this.txtGwIP4.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtGwIP4.MaxLength = 3;

            this.txtSubIP1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtSubIP1.MaxLength = 3;
            this.txtSubIP2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtSubIP2.MaxLength = 3;
            this.txtSubIP3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtSubIP3.MaxLength = 3;
            this.txtSubIP4.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtSubIP4.MaxLength = 3;

            this.txtIP1.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtIP1.MaxLength = 3;
            this.txtIP2.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtIP2.MaxLength = 3;
            this.txtIP3.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtIP3.MaxLength = 3;
            this.txtIP4.SetInputMode(TextBoxExt.InputMode.Numeric);
            this.txtIP4.MaxLength = 3;

            // This replaces the designer's length of 5. 39 characters fits eight groups of four
            // hex digits plus seven colons: 8 × 4 + 7 = 39.
            this.txtIPv6Addr.MaxLength = 39;
            // The box accepts only hex digits and colons, so a dotted IPv4-style suffix cannot be
            // typed into it.
            this.txtIPv6Addr.LimitedMode = true;
            this.txtIPv6Addr.SetInputMode(TextBoxExt.InputMode.None, "0123456789abcdefABCDEF:");
            // <--- 2013(H25) enable locale 

            this.Text = strModelName;

            // With null info the IPv6 panels keep their designer state. Load then shows an error
            // and returns without filling any field.
            if (ipAddrInfo != null)
            {
                // Both IPv6 panels follow EnableIPv6 only when info is present. The save handler
                // later reads IPv6 input only under the same flag.
                this.pnlIPv6SetupManual.Enabled = ipAddrInfo.EnableIPv6;
                this.pnlIPv6Addr.Enabled = ipAddrInfo.EnableIPv6;
            }
            // The reference is stored even when null, and Load then checks for it.
            this.m_IpAddrInfo = ipAddrInfo;

            // Both options start enabled. The branches below disable them for recorders, switches,
            // LAN devices and monitors, but a CameraBB match is tested first and keeps them
            // enabled.
            this.rdioDhcpAuto.Enabled = true;
            this.rdioDhcpAdvanced.Enabled = true;

            // The model number is derived from the model name. When the int-model constructor
            // chains here it is derived from an empty name.
            int ModelNo = -1;
            ModelNo = DeviceInfoBasic.ChangeModelNo(deviceType, strModelName);

            this.m_ModelCameraBB = false;
            // ModelNo is cast to ModelCamera for every device kind, so this test runs before the
            // device-kind branches.
            if (DeviceInfoBasic.IsModelCameraBB((ModelCamera)ModelNo))
            {
                // The CameraBB flag keeps both options enabled here. Load still removes the
                // advanced option unless IntegrateModel is 2.
                this.m_ModelCameraBB = true;
            }
            else if (deviceType == eSaDeviceKinds.Recorder)
            {
                // Recorders lose both options whatever their model name, unless the name matched
                // CameraBB first.
                this.rdioDhcpAuto.Enabled = false;
                this.rdioDhcpAdvanced.Enabled = false;
            }
            else if (deviceType == eSaDeviceKinds.dev_Switch)
            {
                this.rdioDhcpAuto.Enabled = false;
                this.rdioDhcpAdvanced.Enabled = false;
            }
            else if (deviceType == eSaDeviceKinds.dev_Lan)
            {
                this.rdioDhcpAuto.Enabled = false;
                this.rdioDhcpAdvanced.Enabled = false;
            }
            else if (deviceType == eSaDeviceKinds.Decoder)
            {
                // Decoder is the last kind that loses both options. Cameras and any other kind
                // keep them enabled until Load narrows them.
                this.rdioDhcpAuto.Enabled = false;
                this.rdioDhcpAdvanced.Enabled = false;
            }
        }
        /// <summary>
        /// This runs once when the form is first shown. It narrows the DHCP options, selects a mode
        /// radio, which fires the panel handlers, fills all boxes, and tags the IPv6 radios.
        /// </summary>
        private void IpSetupDetailForm_Load(object sender, EventArgs e)
        {
            // Nothing below runs without address info, so every box stays at its designer default.
            if (this.IpAddrInfo == null)
            {
                // This message is fixed English text and is not taken from WordCtrl.
                MessageBox.Show("Bad variable. IpSetupDetailForm.IpSetupDetailForm_Load", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, 0);
                return;
            }
            // The MAC label is set only from info and cannot be edited.
            this.lblMAC.Text = MainApp.DevicePropertyCtrl.ConvertMacString(this.IpAddrInfo.MacAddr);

            if (this.rdioDhcpAuto.Enabled)
            {
                // Load can only narrow what the constructor enabled and never re-enables. AUTO
                // needs IntegrateModel 1 or more, or a CameraBB model. The advanced option needs
                // IntegrateModel exactly 2.
                if (1 <= this.IpAddrInfo.IntegrateModel || this.m_ModelCameraBB)
                {
                    // For example, a camera with IntegrateModel 0 that is not CameraBB keeps the
                    // radio visible but disabled.
                    this.rdioDhcpAuto.Enabled = true;
                }
                else
                {
                    this.rdioDhcpAuto.Enabled = false;
                }
            }
            if (this.rdioDhcpAdvanced.Enabled)
            {
                // IntegrateModel 1 or a CameraBB model gets AUTO only, and 2 gets both options.
                if (2 == this.IpAddrInfo.IntegrateModel)
                {
                    this.rdioDhcpAdvanced.Enabled = true;
                }
                else
                {
                    this.rdioDhcpAdvanced.Enabled = false;
                }
            }


            //DHCPがOFFの時はそのまま固定IP扱い
            if (this.IpAddrInfo.EnableDhcp)
            {
                // 旧式のカメラNAVCAM・F15 or カメラBB
                if (1 == this.IpAddrInfo.IntegrateModel || this.m_ModelCameraBB)
                {
                    // For these models AUTO is selected if either AutoIp or NetWorkModev4 is set.
                    // The Public flag is not read.
                    if (this.IpAddrInfo.EnableAutoIp || this.IpAddrInfo.EnableNetWorkModev4)
                        this.rdioDhcpAuto.Checked = true;
                    else
                        this.rdioDhcpOn.Checked = true;
                }
                //  DHCPサーバー･クライアント切り替え対象機器
                else if (0 == this.IpAddrInfo.IntegrateModel)
                {
                    // With IntegrateModel 0 only plain DHCP is shown, and AUTO is already disabled
                    // in Load for such non-CameraBB models.
                    this.rdioDhcpOn.Checked = true;
                }
                //  「おまかせ」対応カメラ
                else
                {
                    // For the remaining models the Public flag separates AUTO from the advanced
                    // option. Both require AutoIp, and without AutoIp the mode shows as DHCP.
                    if (this.IpAddrInfo.EnableAutoIp && (!this.IpAddrInfo.EnablePublic))
                    {
                        // AutoIp without Public selects AUTO, for example on an IntegrateModel 2
                        // camera.
                        this.rdioDhcpAuto.Checked = true;
                    }
                    else if (this.IpAddrInfo.EnableAutoIp && this.IpAddrInfo.EnablePublic)
                    {
                        // AutoIp with Public selects the advanced option, whose handler also
                        // disables the HTTP port panel.
                        this.rdioDhcpAdvanced.Checked = true;
                    }
                    else
                    {
                        this.rdioDhcpOn.Checked = true;
                    }
                }
            }
            else
            {
                // Checking fixed IP fires no handler of its own. The panels stay enabled because
                // no other mode radio was checked yet.
                this.rdioDhcpOff.Checked = true;
            }

            // The first octet sits in the lowest byte. For example, IpAddr 0x0100A8C0 fills the
            // boxes as 192, 168, 0, 1. The subnet and gateway fields below are split the same way.
            this.txtIP1.Text = ((IpAddrInfo.IpAddr & 0x000000FF) >> 0).ToString();
            // Each mask keeps one byte, and the shift brings it down to 0..255. The casts are not
            // needed because the value fits in any integer.
            this.txtIP2.Text = ((IpAddrInfo.IpAddr & 0x0000FF00) >> 8).ToString();
            this.txtIP3.Text = ((IpAddrInfo.IpAddr & 0x00FF0000) >> 16).ToString();
            this.txtIP4.Text = ((IpAddrInfo.IpAddr & 0xFF000000) >> 24).ToString();

            this.txtSubIP1.Text = ((IpAddrInfo.SubnetIpAddr & 0x000000FF) >> 0).ToString();
            this.txtSubIP2.Text = ((IpAddrInfo.SubnetIpAddr & 0x0000FF00) >> 8).ToString();
            this.txtSubIP3.Text = ((IpAddrInfo.SubnetIpAddr & 0x00FF0000) >> 16).ToString();
            this.txtSubIP4.Text = ((IpAddrInfo.SubnetIpAddr & 0xFF000000) >> 24).ToString();

            this.txtGwIP1.Text = ((IpAddrInfo.GatewayIpAddr & 0x000000FF) >> 0).ToString();
            this.txtGwIP2.Text = ((IpAddrInfo.GatewayIpAddr & 0x0000FF00) >> 8).ToString();
            this.txtGwIP3.Text = ((IpAddrInfo.GatewayIpAddr & 0x00FF0000) >> 16).ToString();
            this.txtGwIP4.Text = ((IpAddrInfo.GatewayIpAddr & 0xFF000000) >> 24).ToString();

            // The port is shown as stored, and its range is checked only on save.
            this.txtHttpPortNo.Text = IpAddrInfo.HttpPortNo.ToString();

            // The tags are what RadioCheckedChangedManualOnOff reads. They are assigned here, so
            // the IPv6 handler cannot see them before Load.
            this.radioSetupManualON.Tag = eSaOnOffKinds.on_On;
            this.radioSetupManualOFF.Tag = eSaOnOffKinds.on_Off;
            // When IPv6 is off, the box is cleared and both manual radios stay unchecked. The IPv6
            // panels were already disabled in the constructor.
            if (true == this.IpAddrInfo.EnableIPv6)
            {
                // Checking one radio in the panel unchecks the other, and the handler goes by the
                // sender's tag and not its Checked state. The last event raised therefore sets
                // whether the IPv6 box is enabled.
                this.radioSetupManualON.Checked = (false == IpAddrInfo.IPv6SetupAuto);
                this.radioSetupManualOFF.Checked = (true == IpAddrInfo.IPv6SetupAuto);

                // ConvertIp turns the stored bytes back into text for the box. The save handler
                // converts the text the other way with ConvertIp.ToByteArray.
                this.txtIPv6Addr.Text = ConvertIp.ToString(IpAddrInfo.IPv6Address);
            }
            else
            {
                // With IPv6 off, the emptied box is never read back on save.
                this.txtIPv6Addr.Text = string.Empty;
            }
        }
        /// <summary>
        /// Validation works on a clone, so a rejected save returns early and leaves IpAddrInfo
        /// untouched. Only after every check passes and the values differ are fields copied into
        /// IpAddrInfo.
        /// </summary>
        private void btnSaveProperty_Click(object sender, EventArgs e)
        {
            // 保存用IP情報を作る
            InfoIpAddr ipAddrInfo = this.IpAddrInfo.Clone();
            // This starts as the set of checks to ask IpValid for. After IpValid it holds the
            // returned error bits, and 0 means no error.
            int nResultCode = CHECK_BITS_ALL;//check bit
            // Fixed IP leaves EnableDhcp false from this line. The branches below overwrite it for
            // the three DHCP-style modes.
            ipAddrInfo.EnableDhcp = this.rdioDhcpOn.Checked;

            // The advanced option sets all four flags true, which is the combination Load maps
            // back to the advanced radio when IntegrateModel is above 1.
            if (this.rdioDhcpAdvanced.Checked)
            {
                ipAddrInfo.EnablePublic = this.rdioDhcpAdvanced.Checked;
                ipAddrInfo.EnableDhcp = this.rdioDhcpAdvanced.Checked;
                ipAddrInfo.EnableAutoIp = this.rdioDhcpAdvanced.Checked;
                ipAddrInfo.EnableNetWorkModev4 = this.rdioDhcpAdvanced.Checked;
            }
            else if (this.rdioDhcpAuto.Checked)
            {
                // AUTO clears Public, so Load shows AUTO again and not the advanced option.
                ipAddrInfo.EnablePublic = false;
                ipAddrInfo.EnableDhcp = this.rdioDhcpAuto.Checked;
                ipAddrInfo.EnableAutoIp = this.rdioDhcpAuto.Checked;
                ipAddrInfo.EnableNetWorkModev4 = this.rdioDhcpAuto.Checked;
            }
            else if (this.rdioDhcpOn.Checked)
            {
                // Plain DHCP clears AutoIp and the v4 network-mode flag but leaves Public as
                // loaded.
                ipAddrInfo.EnableDhcp = this.rdioDhcpOn.Checked;
                ipAddrInfo.EnableAutoIp = false;
                ipAddrInfo.EnableNetWorkModev4 = false;
            }
            else
            {
                {
                    // Only fixed IP reaches this block, so the DHCP-style modes skip every IPv4
                    // address check and keep the loaded addresses in the clone.
                    int nCode;
                    // The four boxes are joined with dots before the format check. A rejected
                    // format focuses the first box of that address and stops the save.
                    nCode = CheckParam.IpFormat(this.txtIP1.Text + "." + this.txtIP2.Text + "." + this.txtIP3.Text + "." + this.txtIP4.Text);
                    // This passes when IpFormat's result has both the 1 and 4 bits set. For
                    // example, 5 or 7 passes while 4 or 6 is rejected. 6 is the value the IPv6
                    // check below requires.
                    if ((5 != (nCode & 5)) && (5 != (nCode & 6)))
                    {
                        this.txtIP1.Focus();
                        MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                        return;
                    }

                    nCode = CheckParam.IpFormat(this.txtSubIP1.Text + "." + this.txtSubIP2.Text + "." + this.txtSubIP3.Text + "." + this.txtSubIP4.Text);
                    if ((5 != (nCode & 5)) && (5 != (nCode & 6)))
                    {
                        this.txtSubIP1.Focus();
                        MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                        return;
                    }

                    nCode = CheckParam.IpFormat(this.txtGwIP1.Text + "." + this.txtGwIP2.Text + "." + this.txtGwIP3.Text + "." + this.txtGwIP4.Text);
                    if ((5 != (nCode & 5)) && (5 != (nCode & 6)))
                    {
                        this.txtGwIP1.Focus();
                        MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                        return;
                    }

                    // Recorders may leave the gateway at 0.0.0.0. The other address checks still
                    // run through IpValid with fewer check bits.
                    if (eSaDeviceKinds.Recorder == this.DeviceType)
                    {
                        //NA対応 20090428 [IP初期値 :0.0.0.0][Gateway 0.0.0.0]OK
                        ///<summary>
                        ///according to requestment, there is no need to check gateway if it is entered to 0.0.0.0</summary>
                        int nGw4 = 0;
                        // The octets start at 0, so the sum below stays 0 for unparsable text.
                        int nGw3 = 0;
                        int nGw2 = 0;
                        int nGw1 = 0;

                        Int32.TryParse(this.txtGwIP1.Text, out nGw1);
                        Int32.TryParse(this.txtGwIP2.Text, out nGw2);
                        Int32.TryParse(this.txtGwIP3.Text, out nGw3);
                        Int32.TryParse(this.txtGwIP4.Text, out nGw4);
                        // Octet boxes accept digits only, so a sum of 0 means every octet is 0. A
                        // box that fails TryParse also counts as 0 here.
                        if ((nGw1 + nGw2 + nGw3 + nGw4) == 0)
                        {
                            //この(recorder)場合、ゲートウェイ４個の値は全部０ 
                            nResultCode = nResultCode & (~CHECK_BITS_GATEWAY);

                        }

                    }
                    else if (0 == this.IpAddrInfo.IntegrateModel && false == this.m_ModelCameraBB)
                    {
                        // Only devices with IntegrateModel 0 that are not CameraBB reach this. For
                        // them an all-zero gateway is rejected, while recorders accept it.
                        int value = Convert.ToInt32(this.txtGwIP1.Text);
                        value += Convert.ToInt32(this.txtGwIP2.Text);
                        value += Convert.ToInt32(this.txtGwIP3.Text);
                        value += Convert.ToInt32(this.txtGwIP4.Text);
                        if (0 == value)
                        {
                            this.txtGwIP1.Focus();
                            MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                            return;
                        }
                    }

                }

                // フォームの値を取得
                ipAddrInfo.IpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text,
                                                                                            this.txtIP2.Text,
                                                                                            this.txtIP3.Text,
                                                                                            this.txtIP4.Text);
                // ConvertIPAddress packs the boxes in the byte order Load unpacks them, with the
                // first box as the lowest byte.
                ipAddrInfo.GatewayIpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtGwIP1.Text,
                                                                                                    this.txtGwIP2.Text,
                                                                                                    this.txtGwIP3.Text,
                                                                                                    this.txtGwIP4.Text);
                // The subnet is stored last but passed to IpValid before the gateway.
                ipAddrInfo.SubnetIpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtSubIP1.Text,
                                                                                                this.txtSubIP2.Text,
                                                                                                this.txtSubIP3.Text,
                                                                                                this.txtSubIP4.Text);
                // verify and show error message if error exist
                nResultCode = CheckParam.IpValid(ipAddrInfo.IpAddr, ipAddrInfo.SubnetIpAddr, ipAddrInfo.GatewayIpAddr, nResultCode);
                if (0 != nResultCode)
                {
                    // The first error bit found picks the focused box, in the order IP, subnet,
                    // gateway. Bits outside these three are logged and focus the IP box.
                    if (ERROR_BIT_IPADDR == (ERROR_BIT_IPADDR & nResultCode))
                    {
                        this.txtIP1.Focus();
                    }
                    else if (ERROR_BIT_SUBNET == (ERROR_BIT_SUBNET & nResultCode))
                    {
                        this.txtSubIP1.Focus();
                    }
                    else if (ERROR_BIT_GATEWAY == (ERROR_BIT_GATEWAY & nResultCode))
                    {
                        this.txtGwIP1.Focus();
                    }
                    else
                    {
                        this.txtIP1.Focus();
                        // Unexpected error bits are logged with the full code and still block the
                        // save.
                        CmnApp.AppLog.Write("Func btnSaveProperty_Click : Setting IP is error! But, Error part is unknown. Code = " + nResultCode.ToString());
                    }

                    // One generic message covers all three address errors, and only the focus
                    // shows which address failed.
                    MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                    return;
                }

                /// 2013(H25) DeviceInfo.IpAddress V6 not implemented
                if ( ipAddrInfo .IpAddr == MainApp.MyIpAddr.IpAddr)
                {
                    // An address equal to MainApp.MyIpAddr is refused with the duplicate-IP
                    // message.
                    this.txtIP1.Focus();
                    MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorTextDuplicateIP, (int)eWordIDs.ErrorTitleDuplicateIP);
                    return;
                }

                // An address equal to its own gateway is reported with the duplicate-IP message.
                if (ipAddrInfo.IpAddr == ipAddrInfo.GatewayIpAddr)
                {
                    this.txtIP1.Focus();
                    MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorTextDuplicateIP, (int)eWordIDs.ErrorTitleDuplicateIP);
                    return;
                }
            }

            // The port is checked in every mode, including the DHCP-style modes that skipped the
            // address checks.
            int nHttpPortNo;
            // Empty or non-numeric port text fails TryParse and stops the save. Range and
            // reserved-port rules are left to CheckParam.ProtocolPortNum, and any nonzero result
            // rejects the port.
            if (false == Int32.TryParse(this.txtHttpPortNo.Text, out nHttpPortNo))
            {
                this.txtHttpPortNo.Focus();
                MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                return;
            }
            // The parsed port goes into the clone before the range check, and a rejected port
            // discards the clone anyway.
            ipAddrInfo.HttpPortNo = nHttpPortNo;

            if (0 != CheckParam.ProtocolPortNum(ipAddrInfo.HttpPortNo, MainApp.ReservedHttpPorts))
            {
                this.txtHttpPortNo.Focus();
                MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                return;
            }

            // IPv6 fields are read only when the loaded info has IPv6 enabled. Otherwise the clone
            // keeps its loaded IPv6 values.
            if (true == this.IpAddrInfo.EnableIPv6)
            {
                // Manual setting of IPV6 Address is ON.
                if (true == this.radioSetupManualON.Checked)
                {
                    // Only a return of 6 from IpFormat is accepted for the IPv6 text.
                    if (6 != CheckParam.IpFormat(this.txtIPv6Addr.Text))
                    {
                        // A failed format check leaves the focus on the IPv6 box so the user can
                        // correct it.
                        this.txtIPv6Addr.Focus();
                        MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                        return;
                    }
                    // The text is converted to bytes and validated as an address only after the
                    // format check has passed.
                    if (0 != CheckParam.IpValid(ConvertIp.ToByteArray(this.txtIPv6Addr.Text)))
                    {
                        this.txtIPv6Addr.Focus();
                        MainApp.MainForm.ShowErrMsg((int)eWordIDs.ErrorText, (int)eWordIDs.ErrorTitle);
                        return;
                    }
                }

                // The clone's IPv6 address is taken from the box text in both manual states. This
                // clone is what IsEqual compares below.
                ipAddrInfo.IPv6Address = ConvertIp.ToByteArray(this.txtIPv6Addr.Text);
                // Manual ON is stored as IPv6SetupAuto false, matching how Load maps IPv6SetupAuto
                // to the two buttons.
                ipAddrInfo.IPv6SetupAuto = !this.radioSetupManualON.Checked;
            }

            // An unchanged result with no copy-to-all box ticked returns Cancel. The caller then
            // sees Cancel both for the Cancel button and for a save that changes nothing.
            if ( this.IpAddrInfo.IsEqual(ipAddrInfo) && 
                 false == this.chkBxApplyAllDhcp.Checked && false == this.chkBxApplyAllSubnetMask.Checked &&
                 false == this.chkBxApplyAllDefGw.Checked && false == this.chkBxApplyAllHttpPort.Checked )
            {
                // No field of IpAddrInfo has been written at this point, so a Cancel here leaves
                // the caller's info as loaded.
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // 値を格納
            if (this.rdioDhcpOn.Checked)
            {
                // リストに表示する値
                this.IpAddrInfo.EnableDhcp = true;
                // These flags match what the DHCP branch set on the clone and what Load maps back
                // to the DHCP radio.
                this.IpAddrInfo.EnableAutoIp = false;
                this.IpAddrInfo.EnableNetWorkModev4 = false;

                // The text already passed TryParse above, so this conversion cannot throw.
                this.IpAddrInfo.HttpPortNo = Convert.ToInt32(this.txtHttpPortNo.Text);
            }
            else if (this.rdioDhcpAuto.Checked)
            {
                // リストに表示する値
                this.IpAddrInfo.EnablePublic = false;
                // Writing Public false keeps a later Load from showing the advanced option.
                this.IpAddrInfo.EnableDhcp = true;
                this.IpAddrInfo.EnableAutoIp = true;
                this.IpAddrInfo.EnableNetWorkModev4 = true;
                this.IpAddrInfo.HttpPortNo = Convert.ToInt32(this.txtHttpPortNo.Text);
            }
            else if (this.rdioDhcpAdvanced.Checked)
            {
                // リストに表示する値
                this.IpAddrInfo.EnablePublic = true;
                // In this branch the port and the v4 network-mode flag are not copied from the
                // form.
                this.IpAddrInfo.EnableDhcp = true;
                this.IpAddrInfo.EnableAutoIp = true;
            }
            else
            {
                // リストに表示する値
                this.IpAddrInfo.EnableDhcp = false;
                // Only fixed IP copies the address boxes into the info, and they have already
                // passed every address check above.
                this.IpAddrInfo.IpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtIP1.Text, this.txtIP2.Text, this.txtIP3.Text, this.txtIP4.Text);
                this.IpAddrInfo.SubnetIpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtSubIP1.Text, this.txtSubIP2.Text, this.txtSubIP3.Text, this.txtSubIP4.Text);
                this.IpAddrInfo.GatewayIpAddr = MainApp.DevicePropertyCtrl.ConvertIPAddress(this.txtGwIP1.Text, this.txtGwIP2.Text, this.txtGwIP3.Text, this.txtGwIP4.Text);

                this.IpAddrInfo.HttpPortNo = Convert.ToInt32(this.txtHttpPortNo.Text);

                // In fixed-IP mode the IPv6 flag and address are written here whether or not IPv6
                // is enabled.
                this.IpAddrInfo.IPv6SetupAuto = !this.radioSetupManualON.Checked;
                if (true == this.radioSetupManualON.Checked)
                {
                    this.IpAddrInfo.IPv6Address = ConvertIp.ToByteArray(this.txtIPv6Addr.Text);
                }
            }

            // DHCP-style modes keep their address fields, but the IPv6 settings are stored for
            // every mode when IPv6 is enabled.
            if (true == this.IpAddrInfo.EnableIPv6)
            {
                // Manual ON is stored as IPv6SetupAuto false, the same mapping Load uses. The
                // address is copied only when manual ON is checked.
                this.IpAddrInfo.IPv6SetupAuto = !this.radioSetupManualON.Checked;
                if (true == this.radioSetupManualON.Checked)
                {
                    this.IpAddrInfo.IPv6Address = ConvertIp.ToByteArray(this.txtIPv6Addr.Text);
                }
            }

            // OK is set only after all writes, so the caller sees OK only with the updated
            // IpAddrInfo.
            this.DialogResult = DialogResult.OK;
        }

        //機能によって、値を変わる
        private void rdioDhcpOn_CheckedChanged(object sender, EventArgs e)
        {
            // This runs for both checking and unchecking DHCP. rdioDhcpOff has no handler, so
            // fixed IP relies on the other modes' handlers to re-enable the panels.
            this.pnlIP.Enabled = (false == this.rdioDhcpOn.Checked);
            // Each of the three DHCP-style handlers sets the same three panels, so the state
            // follows whichever handler ran last.
            this.pnlSubnet.Enabled = (false == this.rdioDhcpOn.Checked);
            this.pnlGateway.Enabled = (false == this.rdioDhcpOn.Checked);
        }

        //IPv6が手動モードをOFFの時、テキストボックスが操作不可
        private void RadioCheckedChangedManualOnOff(object sender, EventArgs e)
        {
            // The sender is either of the two manual radios, since both are wired to this handler.
            RadioButton radioManualIpAddr = (RadioButton)sender;
            bool bIpv6ManualSet = false;
            // A sender without an eSaOnOffKinds tag, including any event before Load assigns the
            // tags, leaves the IPv6 box disabled.
            if (true == radioManualIpAddr.Tag is eSaOnOffKinds)
            {
                if (eSaOnOffKinds.on_On == (eSaOnOffKinds)radioManualIpAddr.Tag)
                {
                    bIpv6ManualSet = true;
                }
            }
            
            // With manual OFF the box is disabled but keeps its text.
            this.txtIPv6Addr.Enabled = bIpv6ManualSet;
        }


        private void rdioDhcpAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking AUTO for fixed IP re-enables the panels, and checking it greys them out
            // because the addresses are not edited in that mode.
            this.pnlIP.Enabled = !this.rdioDhcpAuto.Checked;
            this.pnlSubnet.Enabled = !this.rdioDhcpAuto.Checked;
            this.pnlGateway.Enabled = !this.rdioDhcpAuto.Checked;
        }

        private void rdioAutoAdvanced_CheckedChanged(object sender, EventArgs e)
        {
            // Moving from the advanced option to any other mode re-enables the three address
            // panels along with the HTTP port panel.
            this.pnlIP.Enabled = !this.rdioDhcpAdvanced.Checked;
            this.pnlSubnet.Enabled = !this.rdioDhcpAdvanced.Checked;
            this.pnlGateway.Enabled = !this.rdioDhcpAdvanced.Checked;
            // Only the advanced option disables the HTTP port panel. Unchecking it re-enables the
            // panel.
            this.pnlHttp.Enabled = !this.rdioDhcpAdvanced.Checked;
        }
    }
}
