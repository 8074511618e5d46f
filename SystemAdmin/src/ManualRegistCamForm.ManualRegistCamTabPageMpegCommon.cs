/*
 * Provides the MPEG settings tab of the manual camera registration form: a video encoding choice
 * (H264 or MPEG-4) and, only when MainApp.EnableMpegRtspPort is set, an RTSP port number. The
 * constructor labels the controls from word tables, fills them from the camera property, and
 * registers the copy-target checkboxes with the parent form. The parent form then calls
 * CheckValues to validate and SaveValues to write the values back. Changing either radio button
 * calls the parent's AdjustCameraProperty. This class's AdjustCameraProperty enables the port box
 * from the parent's working frame-rate values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
	/// <summary>
	/// MEPGタイプのTabページクラス（Common部分）
	/// </summary>
	public class ManualRegistCamTabPageMpegCommon : ManualRegistCamTabPage
	{
		/// <summary>カメラワード</summary>
		private enum WordId
		{
			/// <summary>ビデオエンコード方式 (12141050)</summary>
			LblVideoEncodingFormat = 12141050,
			/// <summary>ビデオエンコード方式(H264) (12141051)</summary>
			RadioMpegH264 = 12141051,
			/// <summary>ビデオエンコード方式(MPEG4) (12141052)</summary>
			RadioMpeg4 = 12141052,
			/// <summary>RTSPポート番号 (200378)</summary>
			LblRtspPortNo = 200378,
		}
		#region メンバ変数（コンポーネント）
		/// <summary>
		/// フォームコンポーネントのコレクション
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Mpeg部(ログインユーザ画面共通)
		/// </summary>
		private Panel panel3;
		private RadioButton radioMpeg4;
		private RadioButton radioMpegH264;
		private Label lblMpegVideoEncodingFormat;
		private Panel pnlRtspPortNo;
		private Label lblRtspPortRange;
		/// <summary>
		/// Protected, so derived tab pages can reach the port input directly.
		/// </summary>
		protected TextBoxExt txtRtspPortNo;
		private Label lblMpegRtspPortNo;
		/// <summary>
		/// Public container for the whole RTSP row; the constructor hides it when the RTSP feature
		/// is off.
		/// </summary>
		public Panel pnlCtlsRtspPortNo;
		private CheckBox chkBoxCopyMpegVideoEncodingFormat;
		private CheckBox chkBoxCopyMpegRtspPortNo;
		#endregion

		#region メンバ変数
		/// <summary>
		/// ビデオエンコード方式
		/// </summary>
		public MpegVideoEncodingFormat VideoEncodingForma
		{
			get
			{
				// Only H264 is tested, so any other state, including neither button checked,
				// reports MPEG4.
				if (this.radioMpegH264.Checked)
				{
					return MpegVideoEncodingFormat.H264;
				}
				else
				{
					return MpegVideoEncodingFormat.MPEG4;
				}
			}
		}
		#endregion

		#region コンストラクタ・デストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ManualRegistCamTabPageMpegCommon()
		{
			// コンポーネントの初期化
			InitializeComponent();
		}

		/// <summary>
		/// カメラ登録 Tab情報初期化．
		/// </summary>
		/// <param name="parentForm">カメラ登録フォーム</param>
		/// <param name="propCamera">プロパティカメラ</param>
		public ManualRegistCamTabPageMpegCommon(ManualRegistCamForm parentForm, PropCamera propCamera)
			: base(parentForm, propCamera)
		{
			// コンポーネントの初期化
			InitializeComponent();

			// RadioButtonの選択状況が変わったときの処理を登録
			this.radioMpegH264.CheckedChanged += new EventHandler(this.radioMpeg_CheckedChanged);
			// Both buttons share one handler, so one click may raise it twice: once for the button
			// being cleared and once for the button being checked.
			this.radioMpeg4.CheckedChanged += new EventHandler(this.radioMpeg_CheckedChanged);

			// 要素の状態変更
			this.lblMpegVideoEncodingFormat.Text = CmnApp.WordCtrl.GetWord((int)WordId.LblVideoEncodingFormat);
			this.radioMpegH264.Text = CmnApp.WordCtrl.GetWord((int)WordId.RadioMpegH264);
			this.radioMpeg4.Text = CmnApp.WordCtrl.GetWord((int)WordId.RadioMpeg4);

			// 【RTSPポート番号】
			if (MainApp.EnableMpegRtspPort)
			{
				this.lblMpegRtspPortNo.Text = MainApp.GetWord((int)WordId.LblRtspPortNo);
			}

			if (MainApp.EnableMpegRtspPort)
			{
				this.txtRtspPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
				// Replaces the designer's limit of 16, because the highest port, 65535, has five
				// digits.
				this.txtRtspPortNo.MaxLength = 5;
			}

			// 値の設定
			if ((int)propCamera.GetValue((int)PropCamera.DeviceProperty.VideoEncodingFormat) == (int)MpegVideoEncodingFormat.H264)
			{
				// H264
				this.radioMpegH264.Checked = true;
			}
			else
			{
				// MPEG4
				this.radioMpeg4.Checked = true;
			}

			if (MainApp.EnableMpegRtspPort)
			{
				Int32 nRtspPortNo = (Int32)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.MpegRtspPortNo);
				this.txtRtspPortNo.Text = nRtspPortNo.ToString();
				// The port checkbox is registered only when the feature is on, matching the
				// visibility set below.
				parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.MpegRtspPortNo, this.chkBoxCopyMpegRtspPortNo);
			}
			// Hiding the panel also hides the port copy checkbox inside it.
			this.pnlCtlsRtspPortNo.Visible = MainApp.EnableMpegRtspPort;
			
			parentForm.AddCopyTargetCheckBoxInstance
				(PropCamera.DeviceProperty.VideoEncodingFormat, this.chkBoxCopyMpegVideoEncodingFormat);
		}
		#endregion

		#region メソッド
		/// <summary>
		/// Controlの内容を保存する
		/// </summary>
		/// <param name="cameraProperty">カメラプロパティ</param>
		public override void SaveValues(PropCamera cameraProperty)
		{
			// Mpeg4 or H264
			Int32 nSetVal = (int)MpegVideoEncodingFormat.H264;
			// The H264 value assigned in the declaration is always overwritten by one of these
			// branches.
			if (this.radioMpegH264.Checked)
			{
				nSetVal = (int)MpegVideoEncodingFormat.H264;
			}
			else
			{
				nSetVal = (int)MpegVideoEncodingFormat.MPEG4;
			}
			cameraProperty.SetValue((int)PropCamera.DeviceProperty.VideoEncodingFormat, nSetVal);

			if (MainApp.EnableMpegRtspPort)
			{
				// Convert.ToInt32 throws FormatException on empty or non-numeric text, so this
				// relies on the text having passed CheckValues.
				Int32 nRtspPortNo = Convert.ToInt32(this.txtRtspPortNo.Text);
				cameraProperty.SetValue((int)PropCamera.DeviceProperty.MpegRtspPortNo, nRtspPortNo);
			}
		}

		/// <summary>
		/// 入力値のチェックを行う
		/// </summary>
		/// <param name="errorControl">エラーが発生した場合のコントロール参照</param>
		/// <returns>チェック結果</returns>
		public override bool CheckValues(ref Control errorControl)
		{
			Boolean bRet = true;
			try
			{
				//  RTSP PORT
				if (MainApp.EnableMpegRtspPort)
				{
					// Empty text is rejected before conversion, because Convert.ToInt32 would
					// throw on an empty string.
					if (String.IsNullOrEmpty(this.txtRtspPortNo.Text))
					{
						errorControl = this.txtRtspPortNo;
						return false;
					}
					// The port is tested against the valid range and the reserved RTSP ports. Any
					// result code other than PORT_CHECK_OK rejects the value and moves focus to
					// the text box.
					Int32 rsltRtspPortNo = CheckParam.ProtocolPortNum(Convert.ToInt32(this.txtRtspPortNo.Text),
						SaCommonDefine.GetReservedRtspPorts());
					if (rsltRtspPortNo != (Int32)CheckParam.PORT_CHECK_OK)
					{
						errorControl = this.txtRtspPortNo;
						return false;
					}
				}
			}
			catch (InvalidCastException)
			{
				bRet = false;
				// After a cast failure the whole page, not one field, becomes the error control.
				errorControl = this;
			}

			return bRet;
		}

		/// <summary>
		/// Mpegコーデック方式RadioButtonが変更された。
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void radioMpeg_CheckedChanged(object sender, EventArgs e)
		{
			// カメラ登録フォームの情報を操作する
			this.ParentForm.AdjustCameraProperty();
		}

		/// <summary>
		/// カメラ情報を連動して調整する
		/// </summary>
		public override void AdjustCameraProperty()
		{
			Int32 nMpeg1 = (int)this.ParentForm.WorkCameraProperty.GetValue((int)PropCamera.DeviceProperty.Mpeg1CodecModeFrameRate);
			Int32 nMpeg2 = (int)this.ParentForm.WorkCameraProperty.GetValue((int)PropCamera.DeviceProperty.Mpeg2CodecModeFrameRate);
			bool isMpeg = false;
			// The port box is enabled when either stream runs at MPEG_30. For example, stream 1 at
			// MPEG_30 and stream 2 at any other rate still enable it.
			if ((int)PropCamera.FrameRateMax.MPEG_30 == nMpeg1 || (int)PropCamera.FrameRateMax.MPEG_30 == nMpeg2)
			{
				isMpeg = true;
			}
			// Only Enabled changes; the text is kept, so SaveValues still writes it while the RTSP
			// feature is on.
			this.txtRtspPortNo.Enabled = isMpeg;
		}
		#endregion

		#region Compornent Designer generated code
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer adds container-managed items, so the check
			// avoids a null dereference.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel3 = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegVideoEncodingFormat = new System.Windows.Forms.CheckBox();
			this.radioMpeg4 = new System.Windows.Forms.RadioButton();
			this.radioMpegH264 = new System.Windows.Forms.RadioButton();
			this.lblMpegVideoEncodingFormat = new System.Windows.Forms.Label();
			this.pnlCtlsRtspPortNo = new System.Windows.Forms.Panel();
			this.chkBoxCopyMpegRtspPortNo = new System.Windows.Forms.CheckBox();
			this.pnlRtspPortNo = new System.Windows.Forms.Panel();
			this.lblRtspPortRange = new System.Windows.Forms.Label();
			this.txtRtspPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
			this.lblMpegRtspPortNo = new System.Windows.Forms.Label();
			this.panel3.SuspendLayout();
			this.pnlCtlsRtspPortNo.SuspendLayout();
			this.pnlRtspPortNo.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.panel3.Controls.Add(this.chkBoxCopyMpegVideoEncodingFormat);
			this.panel3.Controls.Add(this.radioMpeg4);
			this.panel3.Controls.Add(this.radioMpegH264);
			this.panel3.Controls.Add(this.lblMpegVideoEncodingFormat);
			this.panel3.Location = new System.Drawing.Point(10, 13);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(498, 32);
			this.panel3.TabIndex = 0;
			// 
			// chkBoxCopyMpegVideoEncodingFormat
			// 
			this.chkBoxCopyMpegVideoEncodingFormat.AutoSize = true;
			this.chkBoxCopyMpegVideoEncodingFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegVideoEncodingFormat.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegVideoEncodingFormat.Name = "chkBoxCopyMpegVideoEncodingFormat";
			this.chkBoxCopyMpegVideoEncodingFormat.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegVideoEncodingFormat.TabIndex = 4;
			this.chkBoxCopyMpegVideoEncodingFormat.UseVisualStyleBackColor = false;
			// 
			// radioMpeg4
			// 
			this.radioMpeg4.AutoSize = true;
			this.radioMpeg4.Location = new System.Drawing.Point(371, 8);
			this.radioMpeg4.Name = "radioMpeg4";
			this.radioMpeg4.Size = new System.Drawing.Size(63, 18);
			this.radioMpeg4.TabIndex = 1;
			this.radioMpeg4.TabStop = true;
			this.radioMpeg4.Text = "MPEG-4";
			this.radioMpeg4.UseVisualStyleBackColor = true;
			// 
			// radioMpegH264
			// 
			this.radioMpegH264.AutoSize = true;
			this.radioMpegH264.Location = new System.Drawing.Point(248, 8);
			this.radioMpegH264.Name = "radioMpegH264";
			this.radioMpegH264.Size = new System.Drawing.Size(50, 18);
			this.radioMpegH264.TabIndex = 1;
			this.radioMpegH264.TabStop = true;
			this.radioMpegH264.Text = "H264";
			this.radioMpegH264.UseVisualStyleBackColor = true;
			// 
			// lblMpegVideoEncodingFormat
			// 
			this.lblMpegVideoEncodingFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegVideoEncodingFormat.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegVideoEncodingFormat.ForeColor = System.Drawing.Color.White;
			this.lblMpegVideoEncodingFormat.Location = new System.Drawing.Point(0, 0);
			this.lblMpegVideoEncodingFormat.Name = "lblMpegVideoEncodingFormat";
			this.lblMpegVideoEncodingFormat.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegVideoEncodingFormat.Size = new System.Drawing.Size(235, 32);
			this.lblMpegVideoEncodingFormat.TabIndex = 0;
			this.lblMpegVideoEncodingFormat.Text = "Video Encoding Format";
			this.lblMpegVideoEncodingFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlCtlsRtspPortNo
			// 
			this.pnlCtlsRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.pnlCtlsRtspPortNo.Controls.Add(this.chkBoxCopyMpegRtspPortNo);
			this.pnlCtlsRtspPortNo.Controls.Add(this.pnlRtspPortNo);
			this.pnlCtlsRtspPortNo.Controls.Add(this.lblMpegRtspPortNo);
			this.pnlCtlsRtspPortNo.Location = new System.Drawing.Point(10, 48);
			this.pnlCtlsRtspPortNo.Name = "pnlCtlsRtspPortNo";
			this.pnlCtlsRtspPortNo.Size = new System.Drawing.Size(498, 32);
			this.pnlCtlsRtspPortNo.TabIndex = 16;
			// 
			// chkBoxCopyMpegRtspPortNo
			// 
			this.chkBoxCopyMpegRtspPortNo.AutoSize = true;
			this.chkBoxCopyMpegRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyMpegRtspPortNo.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyMpegRtspPortNo.Name = "chkBoxCopyMpegRtspPortNo";
			this.chkBoxCopyMpegRtspPortNo.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyMpegRtspPortNo.TabIndex = 4;
			this.chkBoxCopyMpegRtspPortNo.UseVisualStyleBackColor = false;
			// 
			// pnlRtspPortNo
			// 
			this.pnlRtspPortNo.Controls.Add(this.lblRtspPortRange);
			this.pnlRtspPortNo.Controls.Add(this.txtRtspPortNo);
			this.pnlRtspPortNo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRtspPortNo.Location = new System.Drawing.Point(235, 0);
			this.pnlRtspPortNo.Name = "pnlRtspPortNo";
			this.pnlRtspPortNo.Size = new System.Drawing.Size(263, 32);
			this.pnlRtspPortNo.TabIndex = 0;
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
			this.txtRtspPortNo.LimitedMode = true;
			this.txtRtspPortNo.Location = new System.Drawing.Point(10, 6);
			this.txtRtspPortNo.MaxLength = 16;
			this.txtRtspPortNo.Name = "txtRtspPortNo";
			this.txtRtspPortNo.Size = new System.Drawing.Size(64, 20);
			this.txtRtspPortNo.TabIndex = 0;
			this.txtRtspPortNo.ValidCharcters = "";
			// 
			// lblMpegRtspPortNo
			// 
			this.lblMpegRtspPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblMpegRtspPortNo.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblMpegRtspPortNo.ForeColor = System.Drawing.Color.White;
			this.lblMpegRtspPortNo.Location = new System.Drawing.Point(0, 0);
			this.lblMpegRtspPortNo.Name = "lblMpegRtspPortNo";
			this.lblMpegRtspPortNo.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblMpegRtspPortNo.Size = new System.Drawing.Size(235, 32);
			this.lblMpegRtspPortNo.TabIndex = 0;
			this.lblMpegRtspPortNo.Text = "RTSPポート番号";
			this.lblMpegRtspPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ManualRegistCamTabPageMpegCommon
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.Controls.Add(this.pnlCtlsRtspPortNo);
			this.Controls.Add(this.panel3);
			this.Font = new System.Drawing.Font("Arial", 8F);
			this.Name = "ManualRegistCamTabPageMpegCommon";
			this.Size = new System.Drawing.Size(512, 671);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.pnlCtlsRtspPortNo.ResumeLayout(false);
			this.pnlCtlsRtspPortNo.PerformLayout();
			this.pnlRtspPortNo.ResumeLayout(false);
			this.pnlRtspPortNo.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
