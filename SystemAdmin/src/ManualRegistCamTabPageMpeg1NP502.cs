/*
 * Provides the MPEG settings tab of the manual camera registration form for one camera model,
 * adding a send-mode row (constant bit rate or frame rate) and a frame-rate row to the base MPEG
 * tab. The full constructor reads both values from the camera property, wires handlers and
 * registers the rows' copy checkboxes with the parent form. The send-mode radios switch between
 * the frame-rate combo and the quality combo. MPEG delivery ON/OFF enables or disables both rows.
 * AdjustCameraProperty writes the form's values into the work property and then rebuilds the
 * resolution and bit-rate combos from the options for the camera's model number.
 */
namespace SystemAdmin {
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon;
/// <summary>
/// MPEGタブページ
/// </summary>
public class ManualRegistCamTabPageMpeg1NP502 : ManualRegistCamTabPageMpeg {
	#region コンポーネント
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// Each pnlCtls panel holds a copy checkbox, a label docked left and an inner panel filling the
	/// rest. Only the inner panel is enabled or disabled, so the label and the copy checkbox stay
	/// usable.
	/// </summary>
	protected System.Windows.Forms.Panel pnlCtlsMpegTransmissionPriority;
	private System.Windows.Forms.Panel pnlMpegTransmissionPriority;
	protected System.Windows.Forms.Panel pnlCtlsMpegFrameRate;
	private System.Windows.Forms.Panel pnlMpegFrameRate;
	private System.Windows.Forms.Label lblMpegFrameRate;
	protected ComboBoxExt cmbMpegFrameRate;
	protected System.Windows.Forms.RadioButton radioSendModeFrameRate;
	protected System.Windows.Forms.RadioButton radioSendModeConstantBitRate;
	private System.Windows.Forms.Label lblMpegTransmissionPriority;
	private System.Windows.Forms.CheckBox chkBoxCopyMpegTransmissionPriority;
	private System.Windows.Forms.CheckBox chkBoxCopyMpegFrameRate;
	
	/// <summary>
	/// 使用中のリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing) {
		if(disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Mostly re-places the base tab's panels. The two new rows go at y 118 and 153, between
	/// resolution (83) and bit rate (188), and the RTSP port panel is hidden.
	/// </summary>
	private void InitializeComponent() {
		this.pnlCtlsMpegTransmissionPriority = new System.Windows.Forms.Panel();
		this.chkBoxCopyMpegTransmissionPriority = new System.Windows.Forms.CheckBox();
		this.pnlMpegTransmissionPriority = new System.Windows.Forms.Panel();
		this.radioSendModeFrameRate = new System.Windows.Forms.RadioButton();
		this.radioSendModeConstantBitRate = new System.Windows.Forms.RadioButton();
		this.lblMpegTransmissionPriority = new System.Windows.Forms.Label();
		this.pnlCtlsMpegFrameRate = new System.Windows.Forms.Panel();
		this.chkBoxCopyMpegFrameRate = new System.Windows.Forms.CheckBox();
		this.pnlMpegFrameRate = new System.Windows.Forms.Panel();
		this.cmbMpegFrameRate = new ComboBoxExt();
		this.lblMpegFrameRate = new System.Windows.Forms.Label();
		this.pnlCtlsRtspPortNo.SuspendLayout();
		this.pnlCtlsMpegTransmissionPriority.SuspendLayout();
		this.pnlMpegTransmissionPriority.SuspendLayout();
		this.pnlCtlsMpegFrameRate.SuspendLayout();
		this.pnlMpegFrameRate.SuspendLayout();
		this.SuspendLayout();
		// 
		// pnlCtlsMpegResolution
		// 
		this.pnlCtlsMpegResolution.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegResolution.Location = new System.Drawing.Point(10, 83);
		this.pnlCtlsMpegResolution.TabIndex = 4;
		// 
		// pnlCtlsMpeg4BitRate
		// 
		this.pnlCtlsMpeg4BitRate.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpeg4BitRate.Location = new System.Drawing.Point(10, 188);
		this.pnlCtlsMpeg4BitRate.TabIndex = 7;
		// 
		// pnlCtlsMpegMultTTL
		// 
		this.pnlCtlsMpegMultTTL.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegMultTTL.Location = new System.Drawing.Point(10, 468);
		this.pnlCtlsMpegMultTTL.TabIndex = 15;
		// 
		// pnlCtlsMpegUniAudioPortNo2
		// 
		this.pnlCtlsMpegUniAudioPortNo2.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegUniAudioPortNo2.Location = new System.Drawing.Point(10, 363);
		this.pnlCtlsMpegUniAudioPortNo2.TabIndex = 12;
		// 
		// pnlCtlsMpegDeliveryType
		// 
		this.pnlCtlsMpegDeliveryType.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegDeliveryType.Location = new System.Drawing.Point(10, 293);
		this.pnlCtlsMpegDeliveryType.TabIndex = 10;
		// 
		// pnlCtlsMpegQuality
		// 
		this.pnlCtlsMpegQuality.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegQuality.Location = new System.Drawing.Point(10, 223);
		this.pnlCtlsMpegQuality.TabIndex = 8;
		// 
		// pnlCtlsMultAddr
		// 
		this.pnlCtlsMultAddr.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMultAddr.Location = new System.Drawing.Point(10, 398);
		this.pnlCtlsMultAddr.TabIndex = 13;
		// 
		// pnlCtlsMultPortNo
		// 
		this.pnlCtlsMultPortNo.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMultPortNo.Location = new System.Drawing.Point(10, 433);
		this.pnlCtlsMultPortNo.TabIndex = 14;
		// 
		// pnlCtlsMpegUniImagePortNo1
		// 
		this.pnlCtlsMpegUniImagePortNo1.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegUniImagePortNo1.Location = new System.Drawing.Point(10, 328);
		this.pnlCtlsMpegUniImagePortNo1.TabIndex = 11;
		// 
		// pnlCtlsMpegRefreshCycle
		// 
		this.pnlCtlsMpegRefreshCycle.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegRefreshCycle.Location = new System.Drawing.Point(10, 258);
		this.pnlCtlsMpegRefreshCycle.TabIndex = 9;
		// 
		// pnlCtlsMpegDeliveryMode
		// 
		this.pnlCtlsMpegDeliveryMode.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegDeliveryMode.TabIndex = 2;
		// 
		// pnlCtlsMpegDelivery
		// 
		this.pnlCtlsMpegDelivery.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsMpegDelivery.TabIndex = 1;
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
		this.cmbMpegResolution.SelectedIndexChanged += new System.EventHandler(this.cmbMpegResolution_SelectedIndexChanged);
		// 
		// cmbMpeg4BitRate
		// 
		this.cmbMpeg4BitRate.Font = new System.Drawing.Font("Arial", 8F);
		this.cmbMpeg4BitRate.Size = new System.Drawing.Size(244, 22);
		// 
		// txtRtspPortNo
		// 
		this.txtRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
		this.txtRtspPortNo.Location = new System.Drawing.Point(6, 2);
		// 
		// txtMultIP4
		// 
		this.txtMultIP4.Font = new System.Drawing.Font("Arial", 8F);
		// 
		// lblRtspPortRange
		// 
		this.lblRtspPortRange.Font = new System.Drawing.Font("Arial", 8F);
		this.lblRtspPortRange.Location = new System.Drawing.Point(73, 7);
		// 
		// lblRtspPortNo
		// 
		this.lblRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
		this.lblRtspPortNo.Size = new System.Drawing.Size(100, 27);
		// 
		// radioMpegDeliveryModeCGI
		// 
		this.radioMpegDeliveryModeCGI.Font = new System.Drawing.Font("Arial", 8F);
		this.radioMpegDeliveryModeCGI.Location = new System.Drawing.Point(136, 8);
		// 
		// radioMpegDeliveryModeRTSP
		// 
		this.radioMpegDeliveryModeRTSP.Font = new System.Drawing.Font("Arial", 8F);
		// 
		// radioMpegDeliveryOFF
		// 
		this.radioMpegDeliveryOFF.Font = new System.Drawing.Font("Arial", 8F);
		this.radioMpegDeliveryOFF.Location = new System.Drawing.Point(136, 8);
		// 
		// radioMpegDeliveryON
		// 
		this.radioMpegDeliveryON.Font = new System.Drawing.Font("Arial", 8F);
		// 
		// pnlCtlsRtspPortNo
		// 
		this.pnlCtlsRtspPortNo.Font = new System.Drawing.Font("Arial", 8F);
		this.pnlCtlsRtspPortNo.Location = new System.Drawing.Point(286, 506);
		this.pnlCtlsRtspPortNo.Size = new System.Drawing.Size(222, 27);
		this.pnlCtlsRtspPortNo.TabIndex = 3;
		this.pnlCtlsRtspPortNo.Visible = false;
		// 
		// pnlCtlsMpegTransmissionPriority
		// 
		this.pnlCtlsMpegTransmissionPriority.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
		this.pnlCtlsMpegTransmissionPriority.Controls.Add(this.chkBoxCopyMpegTransmissionPriority);
		this.pnlCtlsMpegTransmissionPriority.Controls.Add(this.pnlMpegTransmissionPriority);
		this.pnlCtlsMpegTransmissionPriority.Controls.Add(this.lblMpegTransmissionPriority);
		this.pnlCtlsMpegTransmissionPriority.Location = new System.Drawing.Point(10, 118);
		this.pnlCtlsMpegTransmissionPriority.Name = "pnlCtlsMpegTransmissionPriority";
		this.pnlCtlsMpegTransmissionPriority.Size = new System.Drawing.Size(498, 32);
		this.pnlCtlsMpegTransmissionPriority.TabIndex = 5;
		// 
		// chkBoxCopyMpegTransmissionPriority
		// 
		this.chkBoxCopyMpegTransmissionPriority.AutoSize = true;
		this.chkBoxCopyMpegTransmissionPriority.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
		this.chkBoxCopyMpegTransmissionPriority.Location = new System.Drawing.Point(4, 9);
		this.chkBoxCopyMpegTransmissionPriority.Name = "chkBoxCopyMpegTransmissionPriority";
		this.chkBoxCopyMpegTransmissionPriority.Size = new System.Drawing.Size(15, 14);
		this.chkBoxCopyMpegTransmissionPriority.TabIndex = 5;
		this.chkBoxCopyMpegTransmissionPriority.UseVisualStyleBackColor = false;
		// 
		// pnlMpegTransmissionPriority
		// 
		this.pnlMpegTransmissionPriority.Controls.Add(this.radioSendModeFrameRate);
		this.pnlMpegTransmissionPriority.Controls.Add(this.radioSendModeConstantBitRate);
		this.pnlMpegTransmissionPriority.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlMpegTransmissionPriority.Location = new System.Drawing.Point(235, 0);
		this.pnlMpegTransmissionPriority.Name = "pnlMpegTransmissionPriority";
		this.pnlMpegTransmissionPriority.Size = new System.Drawing.Size(263, 32);
		this.pnlMpegTransmissionPriority.TabIndex = 1;
		// 
		// radioSendModeFrameRate
		// 
		this.radioSendModeFrameRate.AutoSize = true;
		this.radioSendModeFrameRate.Location = new System.Drawing.Point(136, 8);
		this.radioSendModeFrameRate.Name = "radioSendModeFrameRate";
		this.radioSendModeFrameRate.Size = new System.Drawing.Size(113, 18);
		this.radioSendModeFrameRate.TabIndex = 0;
		this.radioSendModeFrameRate.TabStop = true;
		this.radioSendModeFrameRate.Text = "フレームレート指定";
		this.radioSendModeFrameRate.UseVisualStyleBackColor = true;
		// 
		// radioSendModeConstantBitRate
		// 
		this.radioSendModeConstantBitRate.AutoSize = true;
		this.radioSendModeConstantBitRate.Location = new System.Drawing.Point(13, 8);
		this.radioSendModeConstantBitRate.Name = "radioSendModeConstantBitRate";
		this.radioSendModeConstantBitRate.Size = new System.Drawing.Size(99, 18);
		this.radioSendModeConstantBitRate.TabIndex = 0;
		this.radioSendModeConstantBitRate.TabStop = true;
		this.radioSendModeConstantBitRate.Text = "固定ビットレート";
		this.radioSendModeConstantBitRate.UseVisualStyleBackColor = true;
		// 
		// lblMpegTransmissionPriority
		// 
		this.lblMpegTransmissionPriority.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
		this.lblMpegTransmissionPriority.Dock = System.Windows.Forms.DockStyle.Left;
		this.lblMpegTransmissionPriority.ForeColor = System.Drawing.Color.White;
		this.lblMpegTransmissionPriority.Location = new System.Drawing.Point(0, 0);
		this.lblMpegTransmissionPriority.Name = "lblMpegTransmissionPriority";
		this.lblMpegTransmissionPriority.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.lblMpegTransmissionPriority.Size = new System.Drawing.Size(235, 32);
		this.lblMpegTransmissionPriority.TabIndex = 0;
		this.lblMpegTransmissionPriority.Text = "配信モード";
		this.lblMpegTransmissionPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// pnlCtlsMpegFrameRate
		// 
		this.pnlCtlsMpegFrameRate.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
		this.pnlCtlsMpegFrameRate.Controls.Add(this.chkBoxCopyMpegFrameRate);
		this.pnlCtlsMpegFrameRate.Controls.Add(this.pnlMpegFrameRate);
		this.pnlCtlsMpegFrameRate.Controls.Add(this.lblMpegFrameRate);
		this.pnlCtlsMpegFrameRate.Location = new System.Drawing.Point(10, 153);
		this.pnlCtlsMpegFrameRate.Name = "pnlCtlsMpegFrameRate";
		this.pnlCtlsMpegFrameRate.Size = new System.Drawing.Size(498, 32);
		this.pnlCtlsMpegFrameRate.TabIndex = 6;
		// 
		// chkBoxCopyMpegFrameRate
		// 
		this.chkBoxCopyMpegFrameRate.AutoSize = true;
		this.chkBoxCopyMpegFrameRate.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
		this.chkBoxCopyMpegFrameRate.Location = new System.Drawing.Point(4, 9);
		this.chkBoxCopyMpegFrameRate.Name = "chkBoxCopyMpegFrameRate";
		this.chkBoxCopyMpegFrameRate.Size = new System.Drawing.Size(15, 14);
		this.chkBoxCopyMpegFrameRate.TabIndex = 5;
		this.chkBoxCopyMpegFrameRate.UseVisualStyleBackColor = false;
		// 
		// pnlMpegFrameRate
		// 
		this.pnlMpegFrameRate.Controls.Add(this.cmbMpegFrameRate);
		this.pnlMpegFrameRate.Dock = System.Windows.Forms.DockStyle.Fill;
		this.pnlMpegFrameRate.Location = new System.Drawing.Point(235, 0);
		this.pnlMpegFrameRate.Name = "pnlMpegFrameRate";
		this.pnlMpegFrameRate.Size = new System.Drawing.Size(263, 32);
		this.pnlMpegFrameRate.TabIndex = 1;
		// 
		// cmbMpegFrameRate
		// 
		this.cmbMpegFrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbMpegFrameRate.FormattingEnabled = true;
		this.cmbMpegFrameRate.Location = new System.Drawing.Point(10, 5);
		this.cmbMpegFrameRate.Name = "cmbMpegFrameRate";
		this.cmbMpegFrameRate.Size = new System.Drawing.Size(244, 22);
		this.cmbMpegFrameRate.TabIndex = 0;
		// 
		// lblMpegFrameRate
		// 
		this.lblMpegFrameRate.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
		this.lblMpegFrameRate.Dock = System.Windows.Forms.DockStyle.Left;
		this.lblMpegFrameRate.ForeColor = System.Drawing.Color.White;
		this.lblMpegFrameRate.Location = new System.Drawing.Point(0, 0);
		this.lblMpegFrameRate.Name = "lblMpegFrameRate";
		this.lblMpegFrameRate.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
		this.lblMpegFrameRate.Size = new System.Drawing.Size(235, 32);
		this.lblMpegFrameRate.TabIndex = 0;
		this.lblMpegFrameRate.Text = "フレームレート";
		this.lblMpegFrameRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// ManualRegistCamTabPageMpeg1NP502
		// 
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
		this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
		this.Controls.Add(this.pnlCtlsMpegFrameRate);
		this.Controls.Add(this.pnlCtlsMpegTransmissionPriority);
		this.Name = "ManualRegistCamTabPageMpeg1NP502";
		this.Size = new System.Drawing.Size(512, 539);
		this.Controls.SetChildIndex(this.pnlCtlsMpegDelivery, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegDeliveryMode, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegRefreshCycle, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegUniImagePortNo1, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMultPortNo, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMultAddr, 0);
		this.Controls.SetChildIndex(this.pnlCtlsRtspPortNo, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegQuality, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegDeliveryType, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegUniAudioPortNo2, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegMultTTL, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpeg4BitRate, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegResolution, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegTransmissionPriority, 0);
		this.Controls.SetChildIndex(this.pnlCtlsMpegFrameRate, 0);
		this.pnlCtlsRtspPortNo.ResumeLayout(false);
		this.pnlCtlsRtspPortNo.PerformLayout();
		this.pnlCtlsMpegTransmissionPriority.ResumeLayout(false);
		this.pnlCtlsMpegTransmissionPriority.PerformLayout();
		this.pnlMpegTransmissionPriority.ResumeLayout(false);
		this.pnlMpegTransmissionPriority.PerformLayout();
		this.pnlCtlsMpegFrameRate.ResumeLayout(false);
		this.pnlCtlsMpegFrameRate.PerformLayout();
		this.pnlMpegFrameRate.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion
	#region コンストラクタ
	/// <summary>
	/// Only builds the controls. It loads no values and wires no send-mode handlers.
	/// </summary>
	public ManualRegistCamTabPageMpeg1NP502() {
		InitializeComponent(); }
	#endregion
	#region メソッド：初期化
	public ManualRegistCamTabPageMpeg1NP502(
		ManualRegistCamForm parentForm, PropCamera propCamera) : base(parentForm, propCamera) {
		InitializeComponent();
		
		// The RTSP port text box is only needed while the layout is built. Its panel is already
		// hidden, so it is disposed and the field cleared.
		this.txtRtspPortNo.Dispose();
		this.txtRtspPortNo = null;
		
		// イベントハンドラ
		radioSendModeConstantBitRate.CheckedChanged += radioSendMode_CheckedChanged;
		// Handlers are attached before the initial radio is checked below. Checking that radio
		// runs radioSendMode_CheckedChanged, which sets which combo is enabled and calls
		// AdjustCameraProperty.
		radioSendModeFrameRate.CheckedChanged       += radioSendMode_CheckedChanged;
		
		// 語句の設定
		lblMpegTransmissionPriority.Text    = CmnApp.WordCtrl.GetWord((int)WordID.LblTransmissionPriority  );
		lblMpegFrameRate            .Text    = CmnApp.WordCtrl.GetWord((int)WordID.LblFrameRate             );
		radioSendModeConstantBitRate.Text    = CmnApp.WordCtrl.GetWord((int)WordID.RadioSendModeConstantBitRate);
		radioSendModeFrameRate      .Text    = CmnApp.WordCtrl.GetWord((int)WordID.RadioSendModeFrameRate  );
		
		// フレームレートコンボボックス
		this.ParentForm.SetComboItems(
			this.m_PropertyTypes[PropCamera.DeviceProperty.MpegFrameRate], cmbMpegFrameRate);
		
		// 設定値
		int internalValue;
		// A stored send mode of 0 selects constant bit rate and any other value selects frame
		// rate. SaveValues writes it back as 0 or 1.
		internalValue = (int)((SADeviceProperty)CameraProperty).GetValue(
			(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegSendMode]
		);
		if(internalValue == 0) {
			radioSendModeConstantBitRate.Checked = true;
		} else {
			radioSendModeFrameRate.Checked       = true;
		}
		internalValue = (int)((SADeviceProperty)CameraProperty).GetValue(
			(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegFrameRate]
		);
		// SetComboItems has already filled the combo, so the stored internal value can be matched
		// to an item.
		cmbMpegFrameRate.SetInternalVal(internalValue);
		
		// コンボボックスの状態を制御
		if(radioMpegDeliveryON.Checked) {
			// Replays the delivery handler with the current radio as sender so both new rows start
			// enabled or disabled to match. This runs after the send-mode radio is set.
			RadioMpegDeliveryCheckedChanged(radioMpegDeliveryON, null);
		} else {
			RadioMpegDeliveryCheckedChanged(radioMpegDeliveryOFF, null);
		}
		
		// 一括設定対象にチェックボックスを追加
		parentForm.AddCopyTargetCheckBoxInstance(
			this.m_PropertyTypes[PropCamera.DeviceProperty.MpegSendMode], chkBoxCopyMpegTransmissionPriority);
		// Both checkboxes are registered under their property types so the parent form can copy
		// these values in a bulk setting.
		parentForm.AddCopyTargetCheckBoxInstance(
			this.m_PropertyTypes[PropCamera.DeviceProperty.MpegFrameRate], chkBoxCopyMpegFrameRate);
	}
	#endregion
	#region メソッド：値設定
	/// <summary>
	/// 不要な処理を阻害するためのオーバーライド
	/// </summary>
	protected override void CmbMpeg4BitRateSelectedIndexChanged(object sender, EventArgs e){}
	#endregion
	#region メソッド：値チェック
	/// <summary>
	/// 入力値のチェック
	/// </summary>
	public override bool CheckValues(ref Control errorControl) {
		// 親の基本チェック処理
		bool isSuccess = base.CheckValues(ref errorControl);
		if(!isSuccess) return isSuccess;
		
		return isSuccess;
	}
	#endregion
	#region メソッド：値保存
	/// <summary>
	/// コンポーネント値の保持
	/// </summary>
	public override void SaveValues(PropCamera cameraProperty) {
		int internalValue;
		
		// 送信モード
		if(radioSendModeConstantBitRate.Enabled) {
			if(radioSendModeConstantBitRate.Checked) {
				internalValue = 0;
			} else {
				internalValue = 1;
			}
			((SADeviceProperty)cameraProperty).SetValue(
				(int)m_PropertyTypes[PropCamera.DeviceProperty.MpegSendMode], internalValue);
		}
		
		// フレームレート
		if(cmbMpegFrameRate.Enabled) {
			((SADeviceProperty)cameraProperty).SetValue(
				(int)m_PropertyTypes[PropCamera.DeviceProperty.MpegFrameRate],
				cmbMpegFrameRate.GetInternalVal());
		}
		
		// 親クラスの値保持
		base.SaveValues(cameraProperty);
	}
	#endregion
	#region メソッド：イベントハンドラ：送信モード
	/// <summary>
	/// 送信モードに応じフレームレートの操作を制御
	/// </summary>
	private void radioSendMode_CheckedChanged(object sender, EventArgs e) {
		bool isEnabledFrameRate = false;
		// Either radio can raise this event. The frame-rate combo is enabled only when the sender
		// is the frame-rate radio and it is checked, and the quality combo gets the opposite
		// state.
		if(sender.Equals(radioSendModeFrameRate)) {
			if(this.radioSendModeFrameRate.Checked) {
				isEnabledFrameRate = true;
			}
		}
		
		cmbMpegFrameRate.Enabled = isEnabledFrameRate;
		cmbMpegQuality.Enabled   = !isEnabledFrameRate;
		
		// カメラ固有情報の更新
		AdjustCameraProperty();
	}
	#endregion
	#region メソッド：イベントハンドラ：画像サイズ
	/// <summary>
	///  MPEG画像サイズ変更時のイベントハンドラ.
	/// </summary>
	private void cmbMpegResolution_SelectedIndexChanged(object sender, EventArgs e) {
		
		// The handler is detached while AdjustCameraProperty clears and refills this same combo,
		// so that the refill cannot run this handler again.
		cmbMpegResolution.SelectedIndexChanged  -= cmbMpegResolution_SelectedIndexChanged;
		
		// カメラ固有情報の更新
		AdjustCameraProperty();
		
		cmbMpegResolution.SelectedIndexChanged  += cmbMpegResolution_SelectedIndexChanged;
		
		return;
	}
	#endregion
	#region メソッド：イベントハンドラ: MPEG配信
	/// <summary>
	///  MPEG配信の変更イベント
	/// </summary>
	protected override void RadioMpegDeliveryCheckedChanged(object sender, EventArgs e) {
		
		// 変更
		base.RadioMpegDeliveryCheckedChanged(sender, e);
		
		bool isEnabled = false;
		// Only the ON radio as sender enables the rows. Any other sender, including the OFF radio,
		// disables them.
		if(this.radioMpegDeliveryON.Equals(sender)) {
			isEnabled = true;
		}
		
		if(pnlCtlsMpegTransmissionPriority != null) pnlMpegTransmissionPriority.Enabled = isEnabled;
		if(pnlCtlsMpegFrameRate           != null) pnlMpegFrameRate.Enabled              = isEnabled;
	}
	#endregion
	#region メソッド：カメラ情報処理
	/// <summary>
	/// カメラから取得される値による属性調整.
	/// </summary>
	public override void AdjustCameraProperty() {
		// 共通属性の調整
		base.AdjustCameraProperty();
		// 方式値(0:NTSC, 1:PAL)の取得.
		this.ParentForm.SaveValues(this.ParentForm.WorkCameraProperty);
		int nEncodingFormat = (int)this.ParentForm.VideoEncodingFormat;
		
		////////////////////////////////////////////////////////////////
		//
		//	解像度の調整
		//
		////////////////////////////////////////////////////////////////
		
		// 解像度のオプションを取得
		ReadOnlyCollection<int> options = null;
		// Saving the form's values first means the options are looked up against the current
		// on-screen choices. The lookup uses the camera's model number and the resolution property
		// type.
		int returnValue = ((SADeviceProperty)this.ParentForm.WorkCameraProperty).GetOption(
			((SADeviceProperty)CameraProperty).ModelNo,
			(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegResolution],
			ref options);
		if(!SADeviceProperty.IsSuccess(returnValue)) return;
		// A failed lookup or null options returns at once. Both combos are then left as they were,
		// because the bit-rate step is skipped too.
		if(options == null) return;
		
		// 現在のコンボボックスの選択項目を取得
		int internalValue = this.cmbMpegResolution.GetInternalVal();
		
		// コンボボックスの一旦クリア
		this.cmbMpegResolution.Clear();
		
		// コンボボックスの再作成
		int optionCount = options.Count;
		for(int i=0; i<optionCount; i++) {
			this.cmbMpegResolution.Add(
				options[i],
				((SADeviceProperty)this.ParentForm.WorkCameraProperty).GetValueToString(
					(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegResolution],
					options[i])
			);
		}
		
		// 再作成されたコンボボックスで従前の項目を選択
		if(!this.cmbMpegResolution.SetInternalVal(internalValue)) {
			// If the earlier value is not among the new options, internal value 1 is selected
			// instead. The result of this second call is not checked.
			this.cmbMpegResolution.SetInternalVal(1);
		}
		
		////////////////////////////////////////////////////////////////
		//
		//	ビットレートの調整
		//
		////////////////////////////////////////////////////////////////
		
		// ビットレートのオプションを取得
		options = null;
		returnValue = ((SADeviceProperty)this.ParentForm.WorkCameraProperty).GetOption(
			((SADeviceProperty)CameraProperty).ModelNo,
			(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegBitRate], ref options);
		// The bit-rate combo is rebuilt only when its internal values differ from the new option
		// set. The earlier selection is kept where possible; otherwise internal value 10 is tried.
		if(!SADeviceProperty.IsSuccess(returnValue)) return;
		if(options == null) return;
		
		// コンボボックスの項目と同一であればビットレート操作を行わない
		if(!this.cmbMpeg4BitRate.EqualInternalValues(options)) {
			// 現在のコンボボックスの選択項目を取得
			internalValue = this.cmbMpeg4BitRate.GetInternalVal();
			
			// コンボボックスの一旦クリア
			this.cmbMpeg4BitRate.Clear();
			
			// コンボボックスの再作成
			int optionCt = options.Count;
			for(int i=0; i<optionCt; i++) {
				this.cmbMpeg4BitRate.Add(
					options[i],
					((SADeviceProperty)this.ParentForm.WorkCameraProperty).GetValueToString(
						(int)this.m_PropertyTypes[PropCamera.DeviceProperty.MpegBitRate],
						options[i])
					);
			}
			
			// 再作成されたコンボボックスで従前の項目を選択
			if(!this.cmbMpeg4BitRate.SetInternalVal(internalValue)) {
				this.cmbMpeg4BitRate.SetInternalVal(10);
			}
		}
	}
	#endregion
	/// <summary>
	/// 語句ID
	/// </summary>
	private enum WordID : int {
		///<summary>配信モード</summary>
		LblTransmissionPriority         = 12140850,
		///<summary>フレームレート</summary>
		LblFrameRate                    = 12141000,
		///<summary>固定ビットレート</summary>
		RadioSendModeConstantBitRate    = 12140851,
		///<summary>フレームレート指定</summary>
		RadioSendModeFrameRate          = 12140852
	}
}
}
