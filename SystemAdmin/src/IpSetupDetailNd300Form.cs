/*
 * Code-behind for a fixed dialog that edits network settings for a device with two ports. The
 * settings are held in a two-element InfoIpAddr array: index 0 feeds the camera-port column and
 * index 1 the PC-port column. The constructor localizes the labels and restricts the octet boxes,
 * Load copies the array into the controls, and the DHCP radio handlers enable or disable the
 * matching input panels. Saving validates the static entries, writes them back into the same array
 * the caller passed in, and sets DialogResult. After the dialog closes, the caller reads the
 * array, the apply-to-all check boxes and the two GetApplyAll methods.
 */
using System;
using System.Windows.Forms;

namespace SystemAdmin
{
	/// <summary>
	/// ND300用 IP設定画面
	/// </summary>
	/// <remarks></remarks>
	public partial class IpSetupDetailNd300Form : Lorvolin.Bus.AdminConsole.AcForms.CommonForm
	{
		#region Constructor

		/// <summary>コンストラクタ</summary>
		/// <param name="nModelNo">モデル番号</param>
		/// <param name="ipAddrs">IPアドレス情報</param>
		/// <param name="nFtpPort">FTPポート番号</param>
		/// <remarks></remarks>
		public IpSetupDetailNd300Form(int nModelNo, Lorvolin.Bus.AdminConsole.AcCommon.InfoIpAddr[] ipAddrs, int nFtpPort)
		{
			// InitializeComponent must run first, because every following line reads or writes
			// controls it creates.
			InitializeComponent();
			CommonControl.UpdateFontAll(this , MainApp.StdFontFaceName , MainApp.StdFontSize);

			//画面の各項目のラベルをセット
			slblMAC.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLMAC);
			slblDHCP.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLDHCP);
			slblIP.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLIP);
			lblSubNet.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelSubnetMask);
			lblGateway.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelGateway);
			lblHTTP.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelHttpPort);

			// SLBLCAMERAPORT and CmbPortCamera have the same ID value, so the column header and
			// the camera combo entry show the same word.
			slblCameraPort.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLCAMERAPORT);
			slblPcPort.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.SLBLPCPORT);

			btnSaveProperty.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonSave);
			btnCancel.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.ButtonCancel);

			rdioCamDhcpOn.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPON);
			rdioCamDhcpOff.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPOFF);
			rdioPcDhcpOn.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPON);
			rdioPcDhcpOff.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.RDIODHCPOFF);

			chkBxApplyAllDefGw.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);
			chkBxApplyAllHttpPort.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.ChkBoxApplyToAllDevices);
			lblCopyDhcp.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelApplyAllDevices);
			lblCopySubnetMask.Text = Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.LabelApplyAllDevices);

			// Internal value 0 is the camera entry and 1 is the PC entry. GetApplyAllDhcp and
			// GetApplyAllIPv4SubnetMask map these values back to array index 0 and 1.
			cmbDhcpBranchPort.Add(0, Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.CmbPortCamera));
			cmbDhcpBranchPort.Add(1, Lorvolin.Bus.AdminConsole.AcForms.CmnApp.WordCtrl.GetWord((int)eWordIDs.CmbPortPC));

			// Camera is the initial choice. CopyProperties is called only after both items and the
			// initial value are set on cmbDhcpBranchPort.
			cmbDhcpBranchPort.SetInternalVal(0);
			cmbDhcpBranchPort.CopyProperties(cmbSubnetBranchPort);


			//入力設定
			txtCamIP1.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamIP1.MaxLength = 3;
			// Each octet box accepts digits only, with at most three characters per octet.
			txtCamIP2.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamIP2.MaxLength = 3;
			txtCamIP3.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamIP3.MaxLength = 3;
			txtCamIP4.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamIP4.MaxLength = 3;

			txtCamSubIP1.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamSubIP1.MaxLength = 3;
			txtCamSubIP2.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamSubIP2.MaxLength = 3;
			txtCamSubIP3.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamSubIP3.MaxLength = 3;
			txtCamSubIP4.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtCamSubIP4.MaxLength = 3;

			txtGwIP1.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtGwIP1.MaxLength = 3;
			txtGwIP2.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtGwIP2.MaxLength = 3;
			txtGwIP3.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtGwIP3.MaxLength = 3;
			txtGwIP4.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtGwIP4.MaxLength = 3;

			txtPcSubIP1.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcSubIP1.MaxLength = 3;
			txtPcSubIP2.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcSubIP2.MaxLength = 3;
			txtPcSubIP3.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcSubIP3.MaxLength = 3;
			txtPcSubIP4.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcSubIP4.MaxLength = 3;

			txtPcIP1.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcIP1.MaxLength = 3;
			txtPcIP2.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcIP2.MaxLength = 3;
			txtPcIP3.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcIP3.MaxLength = 3;
			txtPcIP4.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric); txtPcIP4.MaxLength = 3;

			// MaxLength is not set here because InitializeComponent already sets it to 5. The
			// value itself is checked in the save handler through ProtocolPortNum.
			txtHttpPortNo.SetInputMode(Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt.InputMode.Numeric);

			//タイトルをセット
			string Buf1 = Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.GetModelName(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Camera, nModelNo);
			this.Text = string.Format("{0:s}", Buf1);

			// The caller's array is kept by reference, so the element updates made in
			// btnSaveProperty_Click are visible to the caller through its own array as well as
			// through IpAddrInfos.
			m_IpAddrInfos = ipAddrs;
		}

		#endregion

		#region Private Const

		/// <summary>IP検証エラー：IPアドレス</summary>
		private const int ERR_IP_INADDR = 16777216;
		/// <summary>IP検証エラー：サブネットマスク</summary>
		private const int ERR_IP_SUBNET = 67108864;
		/// <summary>IP検証エラー：デフォルトゲートウェイ</summary>
		private const int ERR_IP_GATEWAY = 134217728;

		/// <summary>ワードID</summary>
		/// <remarks></remarks>
		public enum eWordIDs : int 
		{
			///<summary>ダミー</summary>
			Dummy = 0 ,
			///<summary>ラベル: ＭＡＣアドレス</summary>
			SLBLMAC = 30000124 ,
			///<summary>ラベル：ＤＨＣＰ設定</summary>
			SLBLDHCP = 200218 ,
			///<summary>ラベル：ＩＰ設定</summary>
			SLBLIP = 10230003 ,
			///<summary>ラベル：サブネットマスク</summary>
			LabelSubnetMask = 12610300 ,
			///<summary>ラベル：デフォルトゲートウェイ</summary>
			LabelGateway = 12610400 ,
			///<summary>ラベル：HTTPポート番号</summary>
			LabelHttpPort = 10230004 ,
			///<summary>ラベル：カメラ</summary>
			SLBLCAMERAPORT = 200230 ,
			///<summary>ラベル：PC</summary>
			SLBLPCPORT = 200229 ,
			///<summary>ボタン名：設定保存</summary>
			ButtonSave = 30000110 ,
			///<summary>ボタン名：キャンセル</summary>
			ButtonCancel = 30000111 ,
			///<summary>ラベル：ON(有効)</summary>
			RDIODHCPON = 101028 ,
			///<summary>ラベル：OFF(無効)</summary>
			RDIODHCPOFF = 101027 ,
			///<summary>カメラ</summary>
			CmbPortCamera = 200230 ,
			///<summary>PC</summary>
			CmbPortPC = 200231 ,
			///<summary>全機器にコピーする</summary>
			ChkBoxApplyToAllDevices = 200224 ,
			///<summary>全機器に</summary>
			LabelApplyAllDevices = 200232 ,
			///<summary>エラー枠タイトル</summary>
			ErrorTitle = 40000002 ,
			///<summary>エラー内容</summary>
			ErrorText = 40000003 ,
			///<summary>ＩＰアドレスが機器の情報と同じｴﾗｰ枠のﾀｲﾄﾙ</summary>
			ErrorTitleDuplicateIP = 40000000 ,
			///<summary>ＩＰアドレスが機器の情報と同じｴﾗｰ枠のﾒｯｾｰｼﾞ</summary>
			ErrorTextDuplicateIP = 12700009 ,
		}

		#endregion

		#region Public Properties

		/// <summary>IPアドレス情報</summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public Lorvolin.Bus.AdminConsole.AcCommon.InfoIpAddr[] IpAddrInfos
		{
			get
			{
				return m_IpAddrInfos;
			}
		}

		/// <summary>すべてのカメラに対してDHCP設定を適用するかどうか</summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IsApplyAllDHCP
		{
			get
			{
				// Read by the caller after the dialog closes. Any checked apply-to-all box also
				// blocks the no-change shortcut in the save handler.
				return chkBxApplyAllDhcp.Checked;
			}
		}

		/// <summary>すべてのカメラに対してサブネットマスク設定を適用するかどうか</summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IsApplyAllSubnetMask
		{
			get
			{
				return chkBxApplyAllSubnetMask.Checked;
			}
		}

		/// <summary>すべてのカメラに対してデフォルトゲートウェイ設定を適用するかどうか</summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IsApplyAllDefGateway
		{
			get
			{
				return chkBxApplyAllDefGw.Checked;
			}
		}

		/// <summary>すべてのカメラに対してHTTPポート番号を適用するかどうか</summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IsApplyAllHttpPortNo
		{
			get
			{
				return chkBxApplyAllHttpPort.Checked;
			}
		}

		/// <summary>デフォルトゲートウェイIPアドレス</summary>
		/// <value>符号なし整数</value>
		/// <returns></returns>
		/// <remarks></remarks>
		public int GatewayIpAddr
		{
			get
			{
				// Gateway and HTTP port are read from the PC-port entry only. The save handler
				// writes the HTTP port into both entries every time, but writes the gateway into
				// both only when the PC port is static.
				return m_IpAddrInfos[1].GatewayIpAddr;
			}
		}

		/// <summary>HTTPポート番号</summary>
		/// <value>符号なし整数</value>
		/// <returns></returns>
		/// <remarks></remarks>
		public int HttpPortNo
		{
			get
			{
				return m_IpAddrInfos[1].HttpPortNo;
			}
		}

		#endregion

		#region Event

		private void IpSetupDetailNd300Form_Load(object sender, EventArgs e)
		{

			// Without address data the controls keep their initial state, including the
			// placeholder MAC text.
			if (m_IpAddrInfos == null) {
				return;
			}

			//MACアドレスをコントロールにセット
			lblCamMac.Text = MainApp.DevicePropertyCtrl.ConvertMacString(m_IpAddrInfos[0].MacAddr);
			lblPcMac.Text = MainApp.DevicePropertyCtrl.ConvertMacString(m_IpAddrInfos[1].MacAddr);

			//すでにDHCPが有効になっているかどうか
			if (m_IpAddrInfos[0].EnableDhcp) {
				// Checking an On radio fires its CheckedChanged handler, which disables that
				// port's static-address panels. Checking Off raises that handler only if On was
				// checked before; otherwise the panels stay enabled as created.
				rdioCamDhcpOn.Checked = true;

			} else {
				rdioCamDhcpOff.Checked = true;

			}

			if (m_IpAddrInfos[1].EnableDhcp) {
				rdioPcDhcpOn.Checked = true;

			} else {
				rdioPcDhcpOff.Checked = true;

			}
			//スレーブ側
			MainForm.ApplyEachTextBox(m_IpAddrInfos[0].IpAddr, txtCamIP1, txtCamIP2, txtCamIP3, txtCamIP4);
			// Static fields are filled even when DHCP is on, so the stored values appear in the
			// disabled boxes.
			MainForm.ApplyEachTextBox(m_IpAddrInfos[1].IpAddr, txtPcIP1, txtPcIP2, txtPcIP3, txtPcIP4);

			MainForm.ApplyEachTextBox(m_IpAddrInfos[0].SubnetIpAddr, txtCamSubIP1, txtCamSubIP2, txtCamSubIP3, txtCamSubIP4);
			MainForm.ApplyEachTextBox(m_IpAddrInfos[1].SubnetIpAddr, txtPcSubIP1, txtPcSubIP2, txtPcSubIP3, txtPcSubIP4);

			//デフォルトゲートウェイ
			MainForm.ApplyEachTextBox(m_IpAddrInfos[1].GatewayIpAddr, txtGwIP1, txtGwIP2, txtGwIP3, txtGwIP4);

			//HTTPポート番号
			txtHttpPortNo.Text = Convert.ToString(m_IpAddrInfos[1].HttpPortNo);

		}

		/// <summary>設定保存ボタンを押した時の処理</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnSaveProperty_Click(object sender, EventArgs e)
		{

			// The working values start as the stored ones. A port left on DHCP therefore keeps its
			// old address, mask and gateway in the later duplicate and no-change comparisons.
			int nRet = 0, nWk = 0;

			//カメラ側のIPアドレスサブネットマスク
			int nSlvIp = m_IpAddrInfos[0].IpAddr;
			int nSlvIpv4Mask = m_IpAddrInfos[0].SubnetIpAddr;

			//PC側のIPアドレスサブネットマスク
			int nPcIp = m_IpAddrInfos[1].IpAddr;
			int nPcIpv4Mask = m_IpAddrInfos[1].SubnetIpAddr;

			// The gateway belongs to the PC entry. It is also validated in the camera checks when
			// the PC port is static.
			int nGwIp = m_IpAddrInfos[1].GatewayIpAddr;

			int nIpFlag;

			//＜カメラDHCP＝ON以外ならチェック＞
			if (!(rdioCamDhcpOn.Checked)) {

				//カメラ側DHCPチェック
				string wk;
				wk = txtCamIP1.Text + "." + txtCamIP2.Text + "." + txtCamIP3.Text + "." + txtCamIP4.Text;

				//IPアドレスフォーマットチェック
				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);

				// The format result is tested with two bit masks. When the test fails, the first
				// octet box gets focus, the generic error is shown and saving stops.
				if (5 != (nRet & 5) && 5 != (nRet & 6)) {

					//枠：検証エラー　表示
					txtCamIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;

				}

				wk = txtCamSubIP1.Text + "." + txtCamSubIP2.Text + "." + txtCamSubIP3.Text + "." + txtCamSubIP4.Text;

				//IPアドレスフォーマットチェック
				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);


				if (5 != (nRet & 5) && 5 != (nRet & 6)) {
					//枠：検証エラー　表示
					txtCamSubIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;
				}

				// The boxes are converted to integers only after both the address and the mask
				// strings pass the format check.
				nSlvIp = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtCamIP1.Text, txtCamIP2.Text, txtCamIP3.Text, txtCamIP4.Text);

				nSlvIpv4Mask = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtCamSubIP1.Text, txtCamSubIP2.Text, txtCamSubIP3.Text, txtCamSubIP4.Text);

				//＜PCDHCP＝ON以外ならチェック＞
				if (!(rdioPcDhcpOn.Checked)) {

					//PC側
					wk = txtGwIP1.Text + "." + txtGwIP2.Text + "." + txtGwIP3.Text + "." + txtGwIP4.Text;

					//IPアドレスフォーマットチェック
					nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);

					if (5 != (nRet & 5) && 5 != (nRet & 6)) {
						//枠：検証エラー　表示
						txtGwIP1.Focus();
						MainApp.MainForm.ShowErrMsg(
							Convert.ToInt32(eWordIDs.ErrorText), 
							Convert.ToInt32(eWordIDs.ErrorTitle)
						);
						return;
					}
					nGwIp = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtGwIP1.Text, txtGwIP2.Text, txtGwIP3.Text, txtGwIP4.Text);

					// With the PC port static, the camera address is validated together with the
					// gateway typed in the gateway row. The flag value differs from the DHCP
					// branch below.
					nIpFlag = 31;

					nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nSlvIp, nSlvIpv4Mask, nGwIp, nIpFlag);
				}else {

					//PCはDHCP
					nIpFlag = 11;

					// With the PC port on DHCP no gateway is entered, so 0 is passed in its place.
					nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nSlvIp, nSlvIpv4Mask, 0, nIpFlag);
				}

				if (nRet != 0) {

					// The error bits are tested in the order address, mask, gateway, and the first
					// one set chooses the focused box. For example, a result with both the address
					// and gateway bits set focuses txtCamIP1.
					if (ERR_IP_INADDR == (nRet & ERR_IP_INADDR)) {

						txtCamIP1.Focus();

					} else if (ERR_IP_SUBNET == (nRet & ERR_IP_SUBNET)) {

						txtCamSubIP1.Focus();

					} else if (ERR_IP_GATEWAY == (nRet & ERR_IP_GATEWAY)) {

						txtGwIP1.Focus();

					} else {

						txtCamIP1.Focus();

						// Any other non-zero result is logged with its code so the failing part
						// can be traced.
						Lorvolin.Bus.AdminConsole.AcForms.CmnApp.AppLog.Write("<ND300> Func btnSaveProperty_Click : Setting IP is error! But, Error part is unknown. (Cam port) Code = " + Convert.ToString(nRet));
					}
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;
					//IPｱﾄﾞﾚｽがこのPCと同じならNG
				} else if ((nSlvIp.Equals(MainApp.MyIpAddr.IpAddr))) {
					// Reached only when IpValid returned 0. A camera address equal to this PC's
					// own address is refused with the duplicate-address message.
					txtCamIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorTextDuplicateIP), 
						Convert.ToInt32(eWordIDs.ErrorTitleDuplicateIP)
					);
					return;

				}
			}

			//＜PCDHCP＝ON以外ならチェック＞
			if (!(rdioPcDhcpOn.Checked)) {
				//PC側
				string wk = txtPcIP1.Text + "." + txtPcIP2.Text + "." + txtPcIP3.Text + "." + txtPcIP4.Text;

				//IPアドレスフォーマットチェック
				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);


				// These PC checks run after the camera checks pass. The gateway boxes are
				// format-checked again here because this branch also runs when the camera port is
				// on DHCP.
				if (5 != (nRet & 5) && 5 != (nRet & 6)) {
					//枠：検証エラー　表示
					txtPcIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;
				}

				wk = txtPcSubIP1.Text + "." + txtPcSubIP2.Text + "." + txtPcSubIP3.Text + "." + txtPcSubIP4.Text;

				//IPアドレスフォーマットチェック
				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);

				if (5 != (nRet & 5) && 5 != (nRet & 6)) {
					//枠：検証エラー　表示
					txtPcSubIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;
				}

				wk = txtGwIP1.Text + "." + txtGwIP2.Text + "." + txtGwIP3.Text + "." + txtGwIP4.Text;

				//IPアドレスフォーマットチェック
				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpFormat(wk);

				if (5 != (nRet & 5) && 5 != (nRet & 6)) {
					//枠：検証エラー　表示
					txtGwIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;
				}

				nIpFlag = 31;

				// The strings are converted only after all three pass the format check, so IpValid
				// then sees the PC address, mask and gateway together.
				nPcIp = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtPcIP1.Text, txtPcIP2.Text, txtPcIP3.Text, txtPcIP4.Text);
				nPcIpv4Mask = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtPcSubIP1.Text, txtPcSubIP2.Text, txtPcSubIP3.Text, txtPcSubIP4.Text);

				nGwIp = MainApp.DevicePropertyCtrl.ConvertIPAddress(txtGwIP1.Text, txtGwIP2.Text, txtGwIP3.Text, txtGwIP4.Text);

				nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nPcIp, nPcIpv4Mask, nGwIp, nIpFlag);

				if (nRet != 0) {

					if (ERR_IP_INADDR == (nRet & ERR_IP_INADDR)) {

						txtPcIP1.Focus();

					} else if (ERR_IP_SUBNET == (nRet & ERR_IP_SUBNET)) {

						txtPcSubIP1.Focus();

					} else if (ERR_IP_GATEWAY == (nRet & ERR_IP_GATEWAY)) {

						txtGwIP1.Focus();

					} else {

						txtPcIP1.Focus();
						Lorvolin.Bus.AdminConsole.AcForms.CmnApp.AppLog.Write("<ND300> Func btnSaveProperty_Click : Setting IP is error! But, Error part is unknown. (Pc port) Code = " + Convert.ToString(nRet));
					}
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorText), 
						Convert.ToInt32(eWordIDs.ErrorTitle)
					);
					return;

					//IPｱﾄﾞﾚｽがこのPCと同じならNG
				} else if ((nPcIp.Equals(MainApp.MyIpAddr.IpAddr))) {
					// As for the camera port, a PC address equal to this PC's own address is
					// refused.
					txtPcIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorTextDuplicateIP), 
						Convert.ToInt32(eWordIDs.ErrorTitleDuplicateIP)
					);
					return;

				}
			}

			//＜カメラとPCがそれぞれDHCPでなければチェック＞
			nIpFlag = 32;
			//カメラ・PC双方がDHCPでない場合
			if (!(rdioCamDhcpOn.Checked) && !(rdioPcDhcpOn.Checked)) {
				//カメラ・PC・デフォルトゲートウェイ双方がいずれかが同じならNG
				if (nSlvIp.Equals(nPcIp) || nSlvIp.Equals(nGwIp)) {
					txtCamIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorTextDuplicateIP), 
						Convert.ToInt32(eWordIDs.ErrorTitleDuplicateIP)
					);
					return;
					//PCとデフォルトゲートウェイが同じならNG
				} else if (nPcIp.Equals(nGwIp)) {
					// The PC address may not equal the gateway either.
					txtPcIP1.Focus();
					MainApp.MainForm.ShowErrMsg(
						Convert.ToInt32(eWordIDs.ErrorTextDuplicateIP), 
						Convert.ToInt32(eWordIDs.ErrorTitleDuplicateIP)
					);
					return;
				} else {
					//カメラ ＩＰ のチェック
					nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nSlvIp, nSlvIpv4Mask, nGwIp, nIpFlag);
					//ＰＣ                        IP
					nWk = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nPcIp, nPcIpv4Mask, nGwIp, nIpFlag);
					// Both addresses are re-checked against the shared gateway with the flag set
					// just before this branch. The error is shown only when both results are
					// non-zero, so one passing result lets saving continue.
					if (nRet != 0 && nWk != 0) {
						txtCamIP1.Focus();
						//枠：検証エラー　表示
						MainApp.MainForm.ShowErrMsg(
							Convert.ToInt32(eWordIDs.ErrorText), 
							Convert.ToInt32(eWordIDs.ErrorTitle)
						);
						return;
					}
				}
			} else if (rdioCamDhcpOn.Checked && !(rdioPcDhcpOn.Checked)) {

				//＜カメラDHCP＝ON＆PCDHCP＝ON以外ならチェック＞
				if (!(rdioPcDhcpOn.Checked)) {

					//PC・デフォルトゲートウェイが同じならNG
					if (nPcIp.Equals(nGwIp)) {
						// With the camera on DHCP and the PC static, only the PC address is
						// compared with the gateway and re-checked.
						txtPcIP1.Focus();
						MainApp.MainForm.ShowErrMsg(
							Convert.ToInt32(eWordIDs.ErrorTextDuplicateIP), 
							Convert.ToInt32(eWordIDs.ErrorTitleDuplicateIP)
						);
						return;
					} else {
						//ＰＣ IP のチェック
						nRet = Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.IpValid(nPcIp, nPcIpv4Mask, nGwIp, nIpFlag);
						//枠：検証エラー　表示
						if (nRet != 0) {
							txtPcIP1.Focus();
							MainApp.MainForm.ShowErrMsg(
								Convert.ToInt32(eWordIDs.ErrorText), 
								Convert.ToInt32(eWordIDs.ErrorTitle)
							);
							return;
						}
					}

				}

			}
			//検証：HTTPポート
			int nHttpPortNo;
			// The port text must parse as an int and pass ProtocolPortNum against
			// MainApp.ReservedHttpPorts. An empty box fails TryParse and shows the generic error.
			if (!int.TryParse(txtHttpPortNo.Text, out nHttpPortNo) ||
				Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ProtocolPortNum(nHttpPortNo, MainApp.ReservedHttpPorts) != 0) {
				//エラーメッセージ表示
				txtHttpPortNo.Focus();
				MainApp.MainForm.ShowErrMsg(
					Convert.ToInt32(eWordIDs.ErrorText), 
					Convert.ToInt32(eWordIDs.ErrorTitle)
				);
				return;
			}

			//変更なしはキャンセル扱い
			if ( (m_IpAddrInfos[0].IpAddr == nSlvIp) && 
						(m_IpAddrInfos[1].IpAddr == nPcIp) && 
						(m_IpAddrInfos[0].SubnetIpAddr == nSlvIpv4Mask) && 
						(m_IpAddrInfos[1].SubnetIpAddr == nPcIpv4Mask) && 
						(m_IpAddrInfos[0].GatewayIpAddr == nGwIp) && 
						(m_IpAddrInfos[1].GatewayIpAddr == nGwIp) && 
						(m_IpAddrInfos[0].EnableDhcp == rdioCamDhcpOn.Checked) && 
						(m_IpAddrInfos[1].EnableDhcp == rdioPcDhcpOn.Checked) && 
						(m_IpAddrInfos[0].HttpPortNo == Convert.ToInt32(txtHttpPortNo.Text)) && 
						(m_IpAddrInfos[1].HttpPortNo == Convert.ToInt32(txtHttpPortNo.Text)) && 
						!chkBxApplyAllDhcp.Checked && 
						!chkBxApplyAllSubnetMask.Checked && 
						!chkBxApplyAllDefGw.Checked && 
						!chkBxApplyAllHttpPort.Checked ) {

				// When nothing changed and no apply-to-all box is checked, the dialog closes as
				// Cancel without touching the array. Any checked box forces the OK path even with
				// identical values, and the gateway must match in both entries for this shortcut.
				DialogResult = DialogResult.Cancel;
				return;

			}

			// From here on the caller's array is updated in place. The HTTP port goes into both
			// entries whatever the DHCP choices are.
			m_IpAddrInfos[0].HttpPortNo = Convert.ToInt32(txtHttpPortNo.Text);
			m_IpAddrInfos[1].HttpPortNo = Convert.ToInt32(txtHttpPortNo.Text);

			if (!(rdioCamDhcpOn.Checked)) {

				// Static camera settings replace the stored ones. With DHCP on, only the flag
				// changes and the old address and mask stay in the entry.
				m_IpAddrInfos[0].IpAddr = nSlvIp;
				m_IpAddrInfos[0].SubnetIpAddr = nSlvIpv4Mask;

				m_IpAddrInfos[0].EnableDhcp = false;

			} else {

				m_IpAddrInfos[0].EnableDhcp = true;

			}

			if (!(rdioPcDhcpOn.Checked)) {

				m_IpAddrInfos[1].IpAddr = nPcIp;
				m_IpAddrInfos[1].SubnetIpAddr = nPcIpv4Mask;

				m_IpAddrInfos[1].EnableDhcp = false;

				// The gateway is written to both entries only when the PC port is static. With PC
				// DHCP on, both entries keep their old gateway.
				m_IpAddrInfos[0].GatewayIpAddr = nGwIp;
				m_IpAddrInfos[1].GatewayIpAddr = nGwIp;

			} else {

				m_IpAddrInfos[1].EnableDhcp = true;

			}

			// OK tells the caller to read the updated array and the apply-to-all options.
			DialogResult = DialogResult.OK;
		}

		/// <summary>Camera DHCPボタンを押した際の処理</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rdioCamDhcpOn_CheckedChanged(object sender, EventArgs e)
		{
			// Only the On radio has a handler, but On and Off share a panel, so checking Off
			// unchecks On and this still runs. Disabling a panel also disables its octet boxes.
			this.pnlIpCamPort.Enabled = !rdioCamDhcpOn.Checked;
			this.pnlSubnetCamPort.Enabled = !rdioCamDhcpOn.Checked;
		}

		/// <summary>PC DHCPボタンを押した際の処理</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void rdioPcDhcpOn_CheckedChanged(object sender, EventArgs e)
		{

			// The PC row also controls the gateway panel, because the gateway is stored with the
			// PC entry.
			this.pnlIpPcPort.Enabled = !rdioPcDhcpOn.Checked;
			this.pnlSubnetPcPort.Enabled = !rdioPcDhcpOn.Checked;
			this.pnlDefaultGW.Enabled = !rdioPcDhcpOn.Checked;

		}
		#endregion

		/// <summary>全カメラDHCPを適用するDHCP有効無効設定を取得する</summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool GetApplyAllDhcp()
		{

			// Value 0 picks the camera entry and any other value picks the PC entry. Called after
			// the dialog closes, it returns the DHCP flag written by the save handler.
			int nWkVal = cmbDhcpBranchPort.GetInternalVal();
			bool bDhcp = false;

			if (nWkVal == 0) {

				bDhcp = m_IpAddrInfos[0].EnableDhcp;
			} else {

				bDhcp = m_IpAddrInfos[1].EnableDhcp;
			}
			return bDhcp;
		}
		/// <summary>全カメラに適用するサブネットマスクを取得する</summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public int GetApplyAllIPv4SubnetMask()
		{

			// Same mapping as GetApplyAllDhcp, but read from cmbSubnetBranchPort. For example,
			// value 1 returns the PC entry's mask, which is the newly saved mask if the PC port
			// was static when OK was pressed.
			int nWkVal = cmbSubnetBranchPort.GetInternalVal();
			int nSubMask = 0;

			if (nWkVal == 0) {

				nSubMask = m_IpAddrInfos[0].SubnetIpAddr;

			} else {

				nSubMask = m_IpAddrInfos[1].SubnetIpAddr;

			}

			return nSubMask;
		}
	}
}
