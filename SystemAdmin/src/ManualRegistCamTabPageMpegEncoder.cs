/*
 * Adds a maximum-delivery-client selector to the inherited MPEG settings tab of the manual camera
 * registration screen. The selector is switched off whenever the delivery-type selector holds 2.
 * Its property key is added to m_PropertyTypes in SetupPropertyType. The constructor then uses
 * that key to fill the selector, load the camera's current value and register the copy checkbox,
 * and SaveValues writes the value back only while the selector is enabled. A multicast button
 * handler turns a dialog-chosen base address into a computed address and spreads its parts across
 * four text boxes.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
	/// <summary>
	/// 手動カメラ登録画面 カメラ 配信・映像
	/// </summary>
	public class ManualRegistCamTabPageMpegEncoder : ManualRegistCamTabPageMpeg
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The panel holds the label, the copy checkbox and the selector, placed in the gap at y
		/// 223 between the delivery-type and image-port panels.
		/// </summary>
		private System.Windows.Forms.Panel pnlMpegMaxDeliveryClient;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbMpegMaxDeliveryClient;
		/// <summary>
		/// The constructor registers this checkbox with the parent form as the copy target for the
		/// max-client property.
		/// </summary>
		private System.Windows.Forms.CheckBox chkBoxMpegMaxDeliveryClient;
		private System.Windows.Forms.Label lblMpegMaxDeliveryClient;

		private enum eMargins
		{
			VerticalityCtrl = 3,
		}

		enum eWordID
		{
			/// <summary>
			/// Each id is passed to MainApp.GetWord in the constructor to fetch a label's text.
			/// </summary>
			Dummy                   = 0,
			LblMpegDeliveryType     = 200398, ///<「MPEG-4配信方式」ラベル
			LblMpegMaxDeliveryClient= 200397, ///<「MPEG-4最大使用クライアント数」ラベル
			LblMpegMultTTL          = 200399, ///<「MPEG4マルチキャストTTL」ラベル
		}

		///<summary>
		///設計上無いと困るので一応。
		///</summary>
		public ManualRegistCamTabPageMpegEncoder()
		{
			// Designer constructor; it does not call the base setup, so only the controls declared
			// here are created.
			InitializeComponent ();
		}

		///<summary>
		///コンストラクタ
		///</summary>
		///<param name= "parentForm">親ウィンドウ</param>
		///<param name= "propCamera">追加対称カメラ</param>
		public ManualRegistCamTabPageMpegEncoder(ManualRegistCamForm parentForm, PropCamera propCamera)
		: base(parentForm, propCamera)
		{
			// InitializeComponent suspends and repositions inherited panels, so it depends on them
			// already existing when it runs. The label and selector setup below depends on
			// InitializeComponent having created them.
			InitializeComponent();

			//
			// プロパティ個別設定
			//
			((ComboBox) this.cmbMpegDeliveryType).SelectedIndexChanged += new System.EventHandler(
				this.CmbMpegDeliveryTypeSelectedIndexChanged);
			// UI      : 配信方式
			this.lblMpegDeliveryType.Text = MainApp.GetWord((int) eWordID.LblMpegDeliveryType);
			// UI      : MPEG-4最大使用クライアント数
			this.lblMpegMaxDeliveryClient.Text = MainApp.GetWord((int) eWordID.LblMpegMaxDeliveryClient);
			// UI      : マルチキャストTTL
			this.lblMpegMultcastTTL.Text = MainApp.GetWord((int) eWordID.LblMpegMultTTL);

			// settings: MPEG-4 max-delivery-client
			this.cmbMpegMaxDeliveryClient.Enabled = ParentForm.SetComboItems(
				m_PropertyTypes[PropCamera.DeviceProperty.MpegMaxDeliveryClient],
				this.cmbMpegMaxDeliveryClient
			);
			// SetInternalVal is called even when SetComboItems returned false and left the
			// selector disabled.
			this.cmbMpegMaxDeliveryClient.SetInternalVal(
				(int) ((SADeviceProperty) CameraProperty).GetValue((int) m_PropertyTypes[PropCamera.DeviceProperty.MpegMaxDeliveryClient])
			);
			// copy
			parentForm.AddCopyTargetCheckBoxInstance(m_PropertyTypes[PropCamera.DeviceProperty.MpegMaxDeliveryClient], this.chkBoxMpegMaxDeliveryClient);

			// 配信方式
			CmbMpegDeliveryTypeSelectedIndexChanged(this.cmbMpegMaxDeliveryClient, null);
		}

		///<summary>
		///入力情報をカメラ情報へ保存する。
		///</summary>
		///<param name= "cameraProperty">編集対象カメラ情報</param>
		public override void SaveValues(PropCamera cameraProperty)
		{
			// The base class stores its own fields first, and then the max-client value is added
			// on top.
			base.SaveValues(cameraProperty);

			// A disabled selector is skipped, so with delivery type 2 the stored max-client value
			// stays as it was.
			if (this.cmbMpegMaxDeliveryClient.Enabled)
				((SADeviceProperty) cameraProperty).SetValue(
					(int) m_PropertyTypes[PropCamera.DeviceProperty.MpegMaxDeliveryClient],
					this.cmbMpegMaxDeliveryClient.GetInternalVal());
		}

		///<summary>
		///入力要素のプロパティ定義などの設定。
		///</summary>
		protected override void SetupPropertyType ()
		{
			// The key maps to itself. The constructor and SaveValues both index m_PropertyTypes
			// with it, so this entry must be present before they run.
			base.SetupPropertyType ();
			// この class で新設するコントロールのプロパティ定義を追加
			m_PropertyTypes.Add(
				PropCamera.DeviceProperty.MpegMaxDeliveryClient,
				PropCamera.DeviceProperty.MpegMaxDeliveryClient);
		}

		/// <summary>
		///  UI event: MPEG-4配信方式セレクト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void CmbMpegDeliveryTypeSelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The base handler runs first, and only then is the dependent selector adjusted.
			base.CmbMpegDeliveryTypeSelectedIndexChanged(sender, e);
			// 配信方式が 2 のときは使用クライアント数を選択不可とする
			bool flag;
			// Delivery type 2 is the only value that disables the max-client selector; every other
			// value enables it.
			if (2 == this.cmbMpegDeliveryType.GetInternalVal())
			{
				// For example, a delivery type of 2 gives false, and any other value, such as 1,
				// gives true.
				flag = false;
			}
			else
			{
				flag = true;
			}
			// 使用クライアント数セレクタへアクセスケア
			if (null != this.cmbMpegMaxDeliveryClient)
				this.cmbMpegMaxDeliveryClient.Enabled = flag;
		}

		/// <summary>
		/// 「算出...」ボタン。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMulcastAutoSet_Click(object sender, System.EventArgs e)
		{
			// The dialog is built from the parent form's camera property.
			MulticastForm multicastForm = new MulticastForm(ParentForm.CameraProperty);
			// Cancel leaves the address fields unchanged; the dialog is disposed only on this
			// path.
			if (DialogResult.Cancel == multicastForm.ShowDialog())
			{
				multicastForm.Dispose();
				return;
			}
			// The chosen base address is kept in the inherited field so that later calls can use
			// it.
			m_basicMulticastAddress = multicastForm.BasicMulticastIPv4Address;
			
			System.Net.IPAddress iPAddress = null;
			// The computed address comes back through the out parameter. It is derived from the
			// base address and the parent form's camera property.
			MainApp.DevicePropertyCtrl.AutomaticallySetMulticastIPv4Address(
				this.m_basicMulticastAddress,
				this.m_PropertyTypes[PropCamera.DeviceProperty.MPEG_MULTCAST_ADDRESS],
				(SADeviceProperty) this.ParentForm.CameraProperty,
				out iPAddress
			);
			string text = ConvertIp.ToString(
				iPAddress.GetAddressBytes());
			// A dotted four-part string yields four parts, one for each box. A shorter result
			// fills only the leading boxes and leaves the rest unchanged.
			string[] array = text.Split(new char[] { '.' });
			int num = array.Length;
			if (0 < num) 
				this.txtMultIP1.Text = array[0];
			if (1 < num)
				this.txtMultIP2.Text = array[1];
			if (2 < num)
				this.txtMultIP3.Text = array[2];
			if (3 < num)
				this.txtMultIP4.Text = array[3];
		}


		/// <summary>
		/// 「MPEG-4配信」のラジオボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void RadioMpegDeliveryCheckedChanged(object sender, System.EventArgs e)
		{
			// After the base handler, the delivery-type panel is re-enabled no matter which radio
			// fired. The selector's state is then applied again from the current delivery type.
			base.RadioMpegDeliveryCheckedChanged(sender, e);
			this.pnlMpegDeliveryType.Enabled = true;
			// 配信方式の選択状態を反映する
			CmbMpegDeliveryTypeSelectedIndexChanged(this.cmbMpegDeliveryType, null);
		}

		/// <summary>
		/// リソースの解放
		/// </summary>
		/// <param name="disposing">IDispose 介した処理ならば true</param>
		protected override void Dispose(bool disposing)
		{
			// components is released only on the disposing path, and base disposal runs in both
			// cases.
			if (disposing)
				if (null != components)
					components.Dispose();

			base.Dispose(disposing);
		}

		///<summary>
		///コンポーネント初期化
		///</summary>
		private void InitializeComponent()
		{
			this.pnlMpegMaxDeliveryClient = new System.Windows.Forms.Panel();
			this.cmbMpegMaxDeliveryClient = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.chkBoxMpegMaxDeliveryClient = new System.Windows.Forms.CheckBox();
			this.lblMpegMaxDeliveryClient = new System.Windows.Forms.Label();
			this.pnlCtlsMpegResolution.SuspendLayout();
			this.pnlCtlsMpeg4BitRate.SuspendLayout();
			this.pnlCtlsMpegMultTTL.SuspendLayout();
			this.pnlCtlsMpegUniAudioPortNo2.SuspendLayout();
			this.pnlCtlsMpegDeliveryType.SuspendLayout();
			this.pnlCtlsMpegQuality.SuspendLayout();
			this.pnlCtlsMultAddr.SuspendLayout();
			this.pnlCtlsMultPortNo.SuspendLayout();
			this.pnlCtlsMpegUniImagePortNo1.SuspendLayout();
			this.pnlCtlsMpegRefreshCycle.SuspendLayout();
			this.pnlCtlsMpegDeliveryMode.SuspendLayout();
			this.pnlCtlsMpegDelivery.SuspendLayout();
			this.pnlCtlsRtspPortNo.SuspendLayout();
			this.pnlMpegMaxDeliveryClient.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCtlsMpegResolution
			// 
			this.pnlCtlsMpegResolution.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegResolution.Location = new System.Drawing.Point(10, 83);
			this.pnlCtlsMpegResolution.TabIndex = 2;
			// 
			// pnlCtlsMpeg4BitRate
			// 
			this.pnlCtlsMpeg4BitRate.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpeg4BitRate.Location = new System.Drawing.Point(10, 48);
			this.pnlCtlsMpeg4BitRate.TabIndex = 1;
			// 
			// pnlCtlsMpegMultTTL
			// 
			this.pnlCtlsMpegMultTTL.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegMultTTL.Location = new System.Drawing.Point(10, 398);
			this.pnlCtlsMpegMultTTL.TabIndex = 11;
			// 
			// pnlCtlsMpegUniAudioPortNo2
			// 
			this.pnlCtlsMpegUniAudioPortNo2.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegUniAudioPortNo2.Location = new System.Drawing.Point(10, 293);
			this.pnlCtlsMpegUniAudioPortNo2.TabIndex = 8;
			// 
			// pnlCtlsMpegDeliveryType
			// 
			this.pnlCtlsMpegDeliveryType.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegDeliveryType.Location = new System.Drawing.Point(10, 188);
			this.pnlCtlsMpegDeliveryType.TabIndex = 5;
			// 
			// pnlCtlsMpegQuality
			// 
			this.pnlCtlsMpegQuality.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegQuality.Location = new System.Drawing.Point(10, 118);
			this.pnlCtlsMpegQuality.TabIndex = 3;
			// 
			// pnlCtlsMultAddr
			// 
			this.pnlCtlsMultAddr.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMultAddr.Location = new System.Drawing.Point(10, 328);
			this.pnlCtlsMultAddr.TabIndex = 9;
			// 
			// pnlCtlsMultPortNo
			// 
			this.pnlCtlsMultPortNo.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMultPortNo.Location = new System.Drawing.Point(10, 363);
			this.pnlCtlsMultPortNo.TabIndex = 10;
			// 
			// pnlCtlsMpegUniImagePortNo1
			// 
			this.pnlCtlsMpegUniImagePortNo1.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegUniImagePortNo1.Location = new System.Drawing.Point(10, 258);
			this.pnlCtlsMpegUniImagePortNo1.TabIndex = 7;
			// 
			// pnlCtlsMpegRefreshCycle
			// 
			this.pnlCtlsMpegRefreshCycle.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegRefreshCycle.Location = new System.Drawing.Point(10, 153);
			this.pnlCtlsMpegRefreshCycle.TabIndex = 4;
			// 
			// pnlCtlsMpegDeliveryMode
			// 
			this.pnlCtlsMpegDeliveryMode.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegDeliveryMode.Location = new System.Drawing.Point(14, 436);
			this.pnlCtlsMpegDeliveryMode.Size = new System.Drawing.Size(128, 23);
			this.pnlCtlsMpegDeliveryMode.Visible = false;
			// 
			// pnlCtlsMpegDelivery
			// 
			this.pnlCtlsMpegDelivery.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsMpegDelivery.TabIndex = 0;
			// 
			// txtMultTTL
			// 
			this.txtMultTTL.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMpegUniAudioPortNo2
			// 
			this.txtMpegUniAudioPortNo2.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// cmbMpegDeliveryType
			// 
			this.cmbMpegDeliveryType.Font = new System.Drawing.Font("Arial", 8F);
			this.cmbMpegDeliveryType.Location = new System.Drawing.Point(10, 5);
			this.cmbMpegDeliveryType.Size = new System.Drawing.Size(244, 22);
			// 
			// cmbMpegQuality
			// 
			this.cmbMpegQuality.Font = new System.Drawing.Font("Arial", 8F);
			this.cmbMpegQuality.Size = new System.Drawing.Size(244, 22);
			// 
			// txtMultIP2
			// 
			this.txtMultIP2.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMultIP1
			// 
			this.txtMultIP1.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMultIP3
			// 
			this.txtMultIP3.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMultPortNo
			// 
			this.txtMultPortNo.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMpegUniImagePortNo1
			// 
			this.txtMpegUniImagePortNo1.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// cmbMpegRefreshCycle
			// 
			this.cmbMpegRefreshCycle.Font = new System.Drawing.Font("Arial", 8F);
			this.cmbMpegRefreshCycle.Size = new System.Drawing.Size(244, 22);
			// 
			// cmbMpegResolution
			// 
			this.cmbMpegResolution.Font = new System.Drawing.Font("Arial", 8F);
			this.cmbMpegResolution.Size = new System.Drawing.Size(244, 22);
			// 
			// cmbMpeg4BitRate
			// 
			this.cmbMpeg4BitRate.Font = new System.Drawing.Font("Arial", 8F);
			this.cmbMpeg4BitRate.Size = new System.Drawing.Size(244, 22);
			// 
			// txtRtspPortNo
			// 
			this.txtRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// txtMultIP4
			// 
			this.txtMultIP4.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblRtspPortRange
			// 
			this.lblRtspPortRange.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblRtspPortNo
			// 
			this.lblRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
			this.lblRtspPortNo.Size = new System.Drawing.Size(235, 23);
			// 
			// radioMpegDeliveryModeCGI
			// 
			this.radioMpegDeliveryModeCGI.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// radioMpegDeliveryModeRTSP
			// 
			this.radioMpegDeliveryModeRTSP.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// radioMpegDeliveryOFF
			// 
			this.radioMpegDeliveryOFF.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// radioMpegDeliveryON
			// 
			this.radioMpegDeliveryON.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// pnlCtlsRtspPortNo
			// 
			this.pnlCtlsRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlCtlsRtspPortNo.Location = new System.Drawing.Point(148, 436);
			this.pnlCtlsRtspPortNo.Size = new System.Drawing.Size(111, 23);
			this.pnlCtlsRtspPortNo.Visible = false;
			// 
			// lblMpegMultcastTTL
			// 
			this.lblMpegMultcastTTL.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegDeliveryType
			// 
			this.lblMpegDeliveryType.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegResolution
			// 
			this.lblMpegResolution.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpeg4BitRate
			// 
			this.lblMpeg4BitRate.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegUniAudioPortNo2
			// 
			this.lblMpegUniAudioPortNo2.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegQuality
			// 
			this.lblMpegQuality.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMultcastAddr
			// 
			this.lblMultcastAddr.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMultcastPortNo
			// 
			this.lblMultcastPortNo.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegUniImagePortNo1
			// 
			this.lblMpegUniImagePortNo1.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegRefreshCycle
			// 
			this.lblMpegRefreshCycle.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// lblMpegDeliveryMode
			// 
			this.lblMpegDeliveryMode.Font = new System.Drawing.Font("Arial", 8F);
			this.lblMpegDeliveryMode.Size = new System.Drawing.Size(235, 23);
			// 
			// lblMpegDelivery
			// 
			this.lblMpegDelivery.Font = new System.Drawing.Font("Arial", 8F);
			// 
			// pnlMpegMaxDeliveryClient
			// 
			this.pnlMpegMaxDeliveryClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlMpegMaxDeliveryClient.Controls.Add(this.cmbMpegMaxDeliveryClient);
			this.pnlMpegMaxDeliveryClient.Controls.Add(this.chkBoxMpegMaxDeliveryClient);
			this.pnlMpegMaxDeliveryClient.Controls.Add(this.lblMpegMaxDeliveryClient);
			this.pnlMpegMaxDeliveryClient.Location = new System.Drawing.Point(10, 223);
			this.pnlMpegMaxDeliveryClient.Name = "pnlMpegMaxDeliveryClient";
			this.pnlMpegMaxDeliveryClient.Size = new System.Drawing.Size(498, 32);
			this.pnlMpegMaxDeliveryClient.TabIndex = 6;
			// 
			// cmbMpegMaxDeliveryClient
			// 
			this.cmbMpegMaxDeliveryClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMpegMaxDeliveryClient.FormattingEnabled = true;
			this.cmbMpegMaxDeliveryClient.Location = new System.Drawing.Point(245, 5);
			this.cmbMpegMaxDeliveryClient.Name = "cmbMpegMaxDeliveryClient";
			this.cmbMpegMaxDeliveryClient.Size = new System.Drawing.Size(244, 22);
			this.cmbMpegMaxDeliveryClient.TabIndex = 2;
			// 
			// chkBoxMpegMaxDeliveryClient
			// 
			this.chkBoxMpegMaxDeliveryClient.AutoSize = true;
			this.chkBoxMpegMaxDeliveryClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxMpegMaxDeliveryClient.Location = new System.Drawing.Point(4, 9);
			this.chkBoxMpegMaxDeliveryClient.Name = "chkBoxMpegMaxDeliveryClient";
			this.chkBoxMpegMaxDeliveryClient.Size = new System.Drawing.Size(15, 14);
			this.chkBoxMpegMaxDeliveryClient.TabIndex = 1;
			this.chkBoxMpegMaxDeliveryClient.UseVisualStyleBackColor = false;
			// 
			// lblMpegMaxDeliveryClient
			// 
			this.lblMpegMaxDeliveryClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegMaxDeliveryClient.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegMaxDeliveryClient.ForeColor = System.Drawing.Color.White;
			this.lblMpegMaxDeliveryClient.Location = new System.Drawing.Point(0, 0);
			this.lblMpegMaxDeliveryClient.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblMpegMaxDeliveryClient.Name = "lblMpegMaxDeliveryClient";
			this.lblMpegMaxDeliveryClient.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
			this.lblMpegMaxDeliveryClient.Size = new System.Drawing.Size(235, 32);
			this.lblMpegMaxDeliveryClient.TabIndex = 0;
			this.lblMpegMaxDeliveryClient.Text = "MPEG-4最大使用クライアント数";
			this.lblMpegMaxDeliveryClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ManualRegistCamTabPageMpegEncoder
			// 
			this.Controls.Add(this.pnlMpegMaxDeliveryClient);
			this.Name = "ManualRegistCamTabPageMpegEncoder";
			this.Controls.SetChildIndex(this.pnlCtlsRtspPortNo, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegDeliveryMode, 0);
			this.Controls.SetChildIndex(this.pnlMpegMaxDeliveryClient, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegDeliveryType, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegDelivery, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegRefreshCycle, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegUniImagePortNo1, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMultPortNo, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMultAddr, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegQuality, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegUniAudioPortNo2, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegMultTTL, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpeg4BitRate, 0);
			this.Controls.SetChildIndex(this.pnlCtlsMpegResolution, 0);
			this.pnlCtlsMpegResolution.ResumeLayout(false);
			this.pnlCtlsMpegResolution.PerformLayout();
			this.pnlCtlsMpeg4BitRate.ResumeLayout(false);
			this.pnlCtlsMpeg4BitRate.PerformLayout();
			this.pnlCtlsMpegMultTTL.ResumeLayout(false);
			this.pnlCtlsMpegMultTTL.PerformLayout();
			this.pnlCtlsMpegUniAudioPortNo2.ResumeLayout(false);
			this.pnlCtlsMpegUniAudioPortNo2.PerformLayout();
			this.pnlCtlsMpegDeliveryType.ResumeLayout(false);
			this.pnlCtlsMpegDeliveryType.PerformLayout();
			this.pnlCtlsMpegQuality.ResumeLayout(false);
			this.pnlCtlsMpegQuality.PerformLayout();
			this.pnlCtlsMultAddr.ResumeLayout(false);
			this.pnlCtlsMultAddr.PerformLayout();
			this.pnlCtlsMultPortNo.ResumeLayout(false);
			this.pnlCtlsMultPortNo.PerformLayout();
			this.pnlCtlsMpegUniImagePortNo1.ResumeLayout(false);
			this.pnlCtlsMpegUniImagePortNo1.PerformLayout();
			this.pnlCtlsMpegRefreshCycle.ResumeLayout(false);
			this.pnlCtlsMpegRefreshCycle.PerformLayout();
			this.pnlCtlsMpegDeliveryMode.ResumeLayout(false);
			this.pnlCtlsMpegDeliveryMode.PerformLayout();
			this.pnlCtlsMpegDelivery.ResumeLayout(false);
			this.pnlCtlsMpegDelivery.PerformLayout();
			this.pnlCtlsRtspPortNo.ResumeLayout(false);
			this.pnlCtlsRtspPortNo.PerformLayout();
			this.pnlMpegMaxDeliveryClient.ResumeLayout(false);
			this.pnlMpegMaxDeliveryClient.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
