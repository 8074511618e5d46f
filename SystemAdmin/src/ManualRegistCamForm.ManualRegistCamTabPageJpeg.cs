/*
 * Shows one camera's JPEG settings for frame rate, resolution and quality as three drop-down rows.
 * The parent form fills each combo's items, and each combo is enabled only if that fill succeeds.
 * Each combo then selects the stored internal value read from the camera property. Each row's copy
 * checkbox is registered with the parent under the same device property key. SaveValues writes the
 * three internal values back into whatever PropCamera it is given, and CheckValues adds nothing to
 * the base result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
	/// <summary>
	/// JPEGタイプTabページクラス
	/// </summary>
	public class ManualRegistCamTabPageJpeg : ManualRegistCamTabPage
	{
		/// <summary>Jpegワード</summary>
		private enum eWordID
		{
			/// <summary>画像更新速度 (11510040)</summary>
			LblJpegUpdateImgSpeed = 11510040,
			/// <summary>解像度 (11130008)</summary>
			SLBLRESOLUTION = 11130008,
			/// <summary>画質 (11210004)</summary>
			SLBLQUALITY = 11210004
		};

		#region メンバ変数(コンポーネント)
		/// <summary>
		/// フォームコンポーネントのコレクション
		/// </summary>
		private IContainer components = null;
		
		/// <summary>
		/// Jpeg部(ログインユーザ画面共通)
		/// </summary>
		protected Panel panel5;
		/// <summary>
		/// Each panel is one row holding a label, a combo and a copy checkbox: panel12 sits at the
		/// top (y 15), panel4 in the middle (y 50) and panel5 at the bottom (y 85).
		/// </summary>
		protected Panel panel4;
		protected Panel panel12;
		/// <summary>
		/// The combos are read and written through SetInternalVal and GetInternalVal, so saved
		/// values are internal codes rather than list positions or display text.
		/// </summary>
		protected ComboBoxExt cmbJpegQuality;
		protected ComboBoxExt cmbJpegResolution;
		protected ComboBoxExt cmbJpegUpdateImgSpeed;
		private Label lblJpegQuality;
		private Label lblJpegResolution;
		private Label lblJpegUpdateImgSpeed;
		/// <summary>
		/// These checkboxes are handed to the parent by AddCopyTargetCheckBoxInstance, keyed by
		/// FrameRate, JpegResolution and JpegQuality, so the parent can find which settings are
		/// marked for copying.
		/// </summary>
		private CheckBox chkBoxCopyJpegQuality;
		private CheckBox chkBoxCopyJpegResolution;
		private CheckBox chkBoxCopyJpegUpdateImgSpeed;
		#endregion

		#region コンストラクタ・デストラクタ
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public ManualRegistCamTabPageJpeg()
		{
			// コンポーネントの初期化
			InitializeComponent();
		}


		/// <summary>
		/// カメラ登録 Tab情報初期化．
		/// </summary>
		/// <param name="parentForm">カメラ登録フォーム</param>
		/// <param name="propCamera">プロパティカメラ</param>
		public ManualRegistCamTabPageJpeg(ManualRegistCamForm parentForm, PropCamera propCamera)
			: base(parentForm, propCamera)
		{
			// コンポーネントの初期化
			InitializeComponent();

			// One flag is reused for the result of each of the three combo fills in turn.
			bool bRet;
			// These lookups replace the designer's fixed label text with words looked up by the
			// enum ids above.
			this.lblJpegUpdateImgSpeed.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LblJpegUpdateImgSpeed);
			this.lblJpegResolution.Text = CmnApp.WordCtrl.GetWord((int)eWordID.SLBLRESOLUTION);
			this.lblJpegQuality.Text = CmnApp.WordCtrl.GetWord((int)eWordID.SLBLQUALITY);

			//画像更新速度
			bRet = parentForm.SetComboItems(PropCamera.DeviceProperty.FrameRate, cmbJpegUpdateImgSpeed);
			// A combo stays disabled when the parent could not fill its items, leaving the user
			// unable to change that setting.
			this.cmbJpegUpdateImgSpeed.Enabled = bRet;

			//解像度
			bRet = parentForm.SetComboItems(PropCamera.DeviceProperty.JpegResolution, cmbJpegResolution);
			this.cmbJpegResolution.Enabled = bRet;

			//画質
			bRet = parentForm.SetComboItems(PropCamera.DeviceProperty.JpegQuality, cmbJpegQuality);
			this.cmbJpegQuality.Enabled = bRet;



			// ここから、Jpeg部分の登録情報を反映させます
			// 注意：ComboBoxExtのInternalValを使用します

			//画像更新速度
			this.cmbJpegUpdateImgSpeed.SetInternalVal((int)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.FrameRate));

			//解像度
			this.cmbJpegResolution.SetInternalVal((int)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.JpegResolution));

			//画質
			this.cmbJpegQuality.SetInternalVal((int)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.JpegQuality));


			//画像更新速度
			parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.FrameRate, chkBoxCopyJpegUpdateImgSpeed);
			//解像度
			parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.JpegResolution, chkBoxCopyJpegResolution);
			//画質
			parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.JpegQuality, chkBoxCopyJpegQuality);
		}
		#endregion


		#region メソッド

		/// <summary>
		/// 入力値のチェックを行う
		/// </summary>
		/// <param name="errorControl">エラーが発生した場合のコントロール参照</param>
		/// <returns>チェック結果</returns>
		public override bool CheckValues(ref Control errorControl)
		{
			// The base check runs first; its failure returns at once with whatever control it set
			// as errorControl.
			bool bRet = base.CheckValues(ref errorControl);
			// All three combos use the DropDownList style, so the user can pick only listed items,
			// and this page adds no check of its own to the base result.
			if (!bRet)
			{
				return bRet;
			}

			//画像更新速度 不正は無い


			//解像度　不正は無い

			//画質　不正は無い
           
			return bRet;
		}


		/// <summary>
		/// Controlの内容を保存する
		/// </summary>
		/// <param name="cameraProperty">カメラプロパティ</param>
		public override void SaveValues(PropCamera cameraProperty)
		{
			//フォーマット　一応３つ共保存する。動的に存在するのか分からないため

			//画像更新速度
			cameraProperty.SetValue((int)PropCamera.DeviceProperty.FrameRate, this.cmbJpegUpdateImgSpeed.GetInternalVal());
			//解像度
			cameraProperty.SetValue((int)PropCamera.DeviceProperty.JpegResolution, this.cmbJpegResolution.GetInternalVal());
			//画質
			cameraProperty.SetValue((int)PropCamera.DeviceProperty.JpegQuality, this.cmbJpegQuality.GetInternalVal());
		}

		#endregion

		#region Compornent Designer generated code
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not on the finalizer
			// path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base call always runs, so the panels added to this page's Controls are disposed
			// with it.
			base.Dispose(disposing);
		}

		/// <summary> 
		/// デザイナサポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panel5 = new System.Windows.Forms.Panel();
			this.chkBoxCopyJpegQuality = new System.Windows.Forms.CheckBox();
			this.cmbJpegQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblJpegQuality = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.chkBoxCopyJpegResolution = new System.Windows.Forms.CheckBox();
			this.cmbJpegResolution = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblJpegResolution = new System.Windows.Forms.Label();
			this.panel12 = new System.Windows.Forms.Panel();
			this.chkBoxCopyJpegUpdateImgSpeed = new System.Windows.Forms.CheckBox();
			this.cmbJpegUpdateImgSpeed = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.lblJpegUpdateImgSpeed = new System.Windows.Forms.Label();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel12.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.panel5.Controls.Add(this.chkBoxCopyJpegQuality);
			this.panel5.Controls.Add(this.cmbJpegQuality);
			this.panel5.Controls.Add(this.lblJpegQuality);
			this.panel5.Location = new System.Drawing.Point(10, 85);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(498, 32);
			this.panel5.TabIndex = 5;
			// 
			// chkBoxCopyJpegQuality
			// 
			this.chkBoxCopyJpegQuality.AutoSize = true;
			this.chkBoxCopyJpegQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyJpegQuality.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyJpegQuality.Name = "chkBoxCopyJpegQuality";
			this.chkBoxCopyJpegQuality.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyJpegQuality.TabIndex = 2;
			this.chkBoxCopyJpegQuality.UseVisualStyleBackColor = false;
			// 
			// cmbJpegQuality
			// 
			this.cmbJpegQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJpegQuality.FormattingEnabled = true;
			this.cmbJpegQuality.Location = new System.Drawing.Point(244, 5);
			this.cmbJpegQuality.Name = "cmbJpegQuality";
			this.cmbJpegQuality.Size = new System.Drawing.Size(244, 22);
			this.cmbJpegQuality.TabIndex = 1;
			// 
			// lblJpegQuality
			// 
			this.lblJpegQuality.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblJpegQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblJpegQuality.ForeColor = System.Drawing.Color.White;
			this.lblJpegQuality.Location = new System.Drawing.Point(0, 0);
			this.lblJpegQuality.Name = "lblJpegQuality";
			this.lblJpegQuality.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblJpegQuality.Size = new System.Drawing.Size(235, 32);
			this.lblJpegQuality.TabIndex = 0;
			this.lblJpegQuality.Text = "画質";
			this.lblJpegQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.panel4.Controls.Add(this.chkBoxCopyJpegResolution);
			this.panel4.Controls.Add(this.cmbJpegResolution);
			this.panel4.Controls.Add(this.lblJpegResolution);
			this.panel4.Location = new System.Drawing.Point(10, 50);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(498, 32);
			this.panel4.TabIndex = 4;
			// 
			// chkBoxCopyJpegResolution
			// 
			this.chkBoxCopyJpegResolution.AutoSize = true;
			this.chkBoxCopyJpegResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyJpegResolution.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyJpegResolution.Name = "chkBoxCopyJpegResolution";
			this.chkBoxCopyJpegResolution.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyJpegResolution.TabIndex = 2;
			this.chkBoxCopyJpegResolution.UseVisualStyleBackColor = false;
			// 
			// cmbJpegResolution
			// 
			this.cmbJpegResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJpegResolution.FormattingEnabled = true;
			this.cmbJpegResolution.Location = new System.Drawing.Point(244, 5);
			this.cmbJpegResolution.Name = "cmbJpegResolution";
			this.cmbJpegResolution.Size = new System.Drawing.Size(244, 22);
			this.cmbJpegResolution.TabIndex = 1;
			// 
			// lblJpegResolution
			// 
			this.lblJpegResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblJpegResolution.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblJpegResolution.ForeColor = System.Drawing.Color.White;
			this.lblJpegResolution.Location = new System.Drawing.Point(0, 0);
			this.lblJpegResolution.Name = "lblJpegResolution";
			this.lblJpegResolution.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblJpegResolution.Size = new System.Drawing.Size(235, 32);
			this.lblJpegResolution.TabIndex = 0;
			this.lblJpegResolution.Text = "解像度";
			this.lblJpegResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel12
			// 
			this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
			this.panel12.Controls.Add(this.chkBoxCopyJpegUpdateImgSpeed);
			this.panel12.Controls.Add(this.cmbJpegUpdateImgSpeed);
			this.panel12.Controls.Add(this.lblJpegUpdateImgSpeed);
			this.panel12.Location = new System.Drawing.Point(10, 15);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(498, 32);
			this.panel12.TabIndex = 3;
			// 
			// chkBoxCopyJpegUpdateImgSpeed
			// 
			this.chkBoxCopyJpegUpdateImgSpeed.AutoSize = true;
			this.chkBoxCopyJpegUpdateImgSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.chkBoxCopyJpegUpdateImgSpeed.Location = new System.Drawing.Point(4, 9);
			this.chkBoxCopyJpegUpdateImgSpeed.Name = "chkBoxCopyJpegUpdateImgSpeed";
			this.chkBoxCopyJpegUpdateImgSpeed.Size = new System.Drawing.Size(15, 14);
			this.chkBoxCopyJpegUpdateImgSpeed.TabIndex = 2;
			this.chkBoxCopyJpegUpdateImgSpeed.UseVisualStyleBackColor = false;
			// 
			// cmbJpegUpdateImgSpeed
			// 
			this.cmbJpegUpdateImgSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbJpegUpdateImgSpeed.FormattingEnabled = true;
			this.cmbJpegUpdateImgSpeed.Location = new System.Drawing.Point(244, 5);
			this.cmbJpegUpdateImgSpeed.Name = "cmbJpegUpdateImgSpeed";
			this.cmbJpegUpdateImgSpeed.Size = new System.Drawing.Size(244, 22);
			this.cmbJpegUpdateImgSpeed.TabIndex = 1;
			// 
			// lblJpegUpdateImgSpeed
			// 
			this.lblJpegUpdateImgSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.lblJpegUpdateImgSpeed.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblJpegUpdateImgSpeed.ForeColor = System.Drawing.Color.White;
			this.lblJpegUpdateImgSpeed.Location = new System.Drawing.Point(0, 0);
			this.lblJpegUpdateImgSpeed.Name = "lblJpegUpdateImgSpeed";
			this.lblJpegUpdateImgSpeed.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
			this.lblJpegUpdateImgSpeed.Size = new System.Drawing.Size(235, 32);
			this.lblJpegUpdateImgSpeed.TabIndex = 0;
			this.lblJpegUpdateImgSpeed.Text = "画像更新速度";
			this.lblJpegUpdateImgSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ManualRegistCamTabPageJpeg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel12);
			this.Font = new System.Drawing.Font("Arial", 8F);
			this.Name = "ManualRegistCamTabPageJpeg";
			this.Size = new System.Drawing.Size(512, 671);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel12.ResumeLayout(false);
			this.panel12.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
