/*
 * Edits the IP address and HTTP port of a decoder device. The PropDecoder constructor chains to
 * the model-number constructor, which builds and localizes the controls, and then sets EDIT mode;
 * the model-number constructor alone leaves m_dispMode at NEW. On Load, NEW mode creates a fresh
 * decoder property with default values, and EDIT mode shows the existing values with the IP boxes
 * disabled. Save runs CheckValues first and then SaveValues, which writes into DeviceProperty
 * before the form closes with OK.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace SystemAdmin
{
    /// <summary>
    /// 手動登録デコーダフォームクラス
    /// </summary>
    public partial class ManualRegistDecForm : CommonForm
    {
        /// <summary>
        /// ワード番号
        /// </summary>
        public enum eWordID
        {
            Dummy = 0,
            ButtonSave = 30000110,
            BTNCANCEL = 10200041,
            /// <summary>
            /// The ERR_REPEAT pair is shown when the entered address equals
            /// MainApp.MyIpAddr.IpAddr; the ERR pair covers format, range and port failures.
            /// </summary>
            ERR_REPEAT_TITLE = 40000000,         /// 使用済アドレス エラータイトル
            ERR_REPEAT_TEXT = 40000001,
            ERR_TITLE = 40000002,                /// 入力エラー エラータイトル
            ERR_TEXT = 40000003,

            LblIPAddress = 10230003,
            LblHttpPortNo = 10230004,
        }

        /// <summary>
        /// 表示モード
        /// </summary>
        protected enum eDispMode
        {
            /// <summary>
            /// NEW is the first member, so its value is 0, which is what m_dispMode holds when only
            /// the model-number constructor runs.
            /// </summary>
            NEW,
            EDIT
        }

        /// <summary>
        /// コンストラクタ用デバイスプロパティ
        /// </summary>
        public PropDecoder DeviceProperty { get { return m_deviceProperty; } }
        /// <summary>
        /// 機種番号
        /// </summary>
        public int ModelNo { get { return m_modelNo; } set { m_modelNo = value; } }
        /// <summary>
        /// IPv4アドレス
        /// </summary>
        public int IPv4AddressInt // IPアドレス
        {
            get
            {
                // Reads the four octet boxes at call time, so the value follows whatever the user
                // has typed.
                return MainApp.DevicePropertyCtrl.ConvertIPAddress(txtIPoctet1.Text, txtIPoctet2.Text, txtIPoctet3.Text, txtIPoctet4.Text);
            }
            set
            {
                // Octet 1 comes from the lowest byte; for example, 0x0A00A8C0 shows as 192, 168,
                // 0, 10. The UInt32 cast keeps the top byte from sign-extending when it is 128 or
                // more.
                txtIPoctet1.Text = ((UInt32)value & 0x000000FF).ToString();
                txtIPoctet2.Text = (((UInt32)value & 0x0000FF00) >> 8).ToString();
                txtIPoctet3.Text = (((UInt32)value & 0x00FF0000) >> 16).ToString();
                txtIPoctet4.Text = (((UInt32)value & 0xFF000000) >> 24).ToString();
            }
        }

        /// <summary>
        /// 機種番号
        /// </summary>
        protected int m_modelNo = -1;

        /// デバイスプロパティ情報
        protected PropDecoder                               m_deviceProperty;

        /// 表示モード
        protected eDispMode                                 m_dispMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceProperty">デバイスプロパティ</param>
        public ManualRegistDecForm(PropDecoder deviceProperty)
            :this(deviceProperty != null ? deviceProperty.ModelNo : -1)
        {
            // The chained constructor has already run InitializeComponent by this point; a null
            // deviceProperty gives a model number of -1.
            m_deviceProperty = deviceProperty;
            m_dispMode = eDispMode.EDIT;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nModelNo">機種番号</param>
        public ManualRegistDecForm( int nModelNo )
        {
            // Must come first, because every following line touches controls it creates.
            InitializeComponent();

            ModelNo = nModelNo;

            btnSave.Text   = CmnApp.WordCtrl.GetWord( (int)eWordID.ButtonSave );
            btnCancel.Text = CmnApp.WordCtrl.GetWord( (int)eWordID.BTNCANCEL );

            lblHttpPortNo.Text = CmnApp.WordCtrl.GetWord( (int)eWordID.LblHttpPortNo );
            lblIPAddress.Text = CmnApp.WordCtrl.GetWord( (int)eWordID.LblIPAddress );

            txtIPoctet1.SetInputMode( TextBoxExt.InputMode.Numeric );
            txtIPoctet2.SetInputMode( TextBoxExt.InputMode.Numeric );
            txtIPoctet3.SetInputMode( TextBoxExt.InputMode.Numeric );
            txtIPoctet4.SetInputMode( TextBoxExt.InputMode.Numeric );
            // Three digits still allow values up to 999, so the octet range is checked later in
            // CheckValues.
            txtIPoctet1.MaxLength = 3;
            txtIPoctet2.MaxLength = 3;
            txtIPoctet3.MaxLength = 3;
            txtIPoctet4.MaxLength = 3;

            txtHttpPortNo.SetInputMode( TextBoxExt.InputMode.Numeric );
            // Five digits allow values up to 99999, which ProtocolPortNum rejects or accepts on
            // save.
            txtHttpPortNo.MaxLength = 5;
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if( !CheckValues() )
            {
                // The form stays open; CheckValues has already shown the error message.
                return;
            }

            SaveValues();

            // Setting DialogResult before Close makes the caller's ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <returns>True：OK、False：Ng</returns>
        private bool CheckValues()
        {
            Int32 ret = 0;

            ret = CheckParam.IpFormat(txtIPoctet1.Text + "." + txtIPoctet2.Text + "." + txtIPoctet3.Text + "." + txtIPoctet4.Text);
            // Passes only when ret has both bits of 5 or both bits of 6 set; for example, 7 passes
            // and 4 fails.
            if (5 != (ret & 5) && 6 != (ret & 6))
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, txtIPoctet1);
                return false;
            }

            // Any nonzero result rejects the address; this is the only branch that also selects
            // and focuses the first octet.
            ret = CheckParam.IpValid(IPv4AddressInt, 0, 0, 1);
            if (ret != 0)
            {
                txtIPoctet1.SelectAll();
                txtIPoctet1.Focus();
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, txtIPoctet1);
                return false;
            }

            if (MainApp.MyIpAddr.IpAddr == IPv4AddressInt)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_REPEAT_TEXT, (int)eWordID.ERR_REPEAT_TITLE, txtIPoctet1);
                return false;
            }

            Int32 httpPortNo;
            // TryParse fails on empty or non-numeric text, and the short-circuit means
            // ProtocolPortNum only ever sees a parsed number.
            if (!Int32.TryParse(txtHttpPortNo.Text, out httpPortNo) || CheckParam.ProtocolPortNum(httpPortNo, MainApp.ReservedHttpPorts) != 0)
            {
                MainApp.MainForm.ShowErrMsg((int)eWordID.ERR_TEXT, (int)eWordID.ERR_TITLE, txtHttpPortNo);
                return false;
            }

            return true;
        }

        /// <summary>
        /// デコーダ登録情報保存
        /// </summary>
        private void SaveValues()
        {
            // Runs only after CheckValues, so Convert.ToInt32 receives text that TryParse has
            // already accepted. In NEW mode the target is the instance created in Load.
            this.DeviceProperty.IpAddrInfo.IpAddr = IPv4AddressInt;
            this.DeviceProperty.IpAddrInfo.HttpPortNo = System.Convert.ToInt32(txtHttpPortNo.Text);
        }

        /// <summary>
        /// コンストラクタ用プロパティ表示処理
        /// </summary>
        private void ManualRegistDecForm_Load(object sender, System.EventArgs e)
        {
            if (m_dispMode == eDispMode.NEW)
            {
                // デフォルトIPアドレス・ポート番号表示
                IPv4AddressInt = (int)ConvertIp.ToInt("192.168.0.10");

                // 機種別デバイスクラスのインスタンス生成
                SADeviceProperty devProperty = null;
                // The new instance comes back through the ref argument; a null result aborts
                // loading with an exception.
                SADeviceProperty.CreateInstance(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Decoder, ModelNo, ref devProperty);
                if (devProperty == null)
                {
                    throw new AdminConsoleException();
                }

                m_deviceProperty = (PropDecoder)devProperty;

                // デフォルト値
                m_deviceProperty.IpAddrInfo.IpAddr = ConvertIp.ToInt("192.168.0.10");

                // The subnet and gateway are copied from the local settings, since this form has
                // no boxes for them.
                m_deviceProperty.IpAddrInfo.SubnetIpAddr = MainApp.MySubnetMask;
                m_deviceProperty.IpAddrInfo.GatewayIpAddr = MainApp.MyGatewayAddr;

                // タイトルバー
                this.Text = m_deviceProperty.GetValueToString(0);
            }
            else if (eDispMode.EDIT == m_dispMode)
            {
                // In EDIT mode only the port can change, yet SaveValues still writes back the
                // displayed address.
                pnlIPv4Address.Enabled = false;

                IPv4AddressInt = m_deviceProperty.IpAddrInfo.IpAddr;

                txtHttpPortNo.Text = m_deviceProperty.IpAddrInfo.HttpPortNo.ToString();

                // タイトルバー
                this.Text = WizardRegistCamera.CreateDecoderModelName(m_deviceProperty);
            }

            // フォントと大きさを統一
            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // Re-lays out the controls once, after UpdateFontAll has changed their fonts.
            this.SuspendLayout();
            this.ResumeLayout();

            // In NEW mode this is the only place the port box is filled, from the new instance's
            // HttpPortNo; in EDIT mode it repeats the earlier assignment.
            txtHttpPortNo.Text = m_deviceProperty.IpAddrInfo.HttpPortNo.ToString();
        }
    }
}
