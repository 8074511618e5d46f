/*
 * Builds the basic-info tab page used in manual camera registration and ties it to the parent form
 * and the camera's property set. The two-argument constructor sets localized label text and limits
 * the title box to characters that depend on the model. It then loads the title and easy IP setup
 * time, and hides the easy IP panel when the parent form reports no items for that combo. The
 * parameterless constructor only creates the controls and loads nothing. Afterwards the parent
 * form calls CheckValues, which rejects an empty title, and SaveValues, which writes both values
 * into the given property set.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

using PropCamera = Lorvolin.Bus.AdminConsole.AcDocument.PropCamera;

namespace SystemAdmin
{
    /// =================================================
    /// <summary>
    /// ［カメラ登録（手動）］－［基本情報］タブページ
    /// </summary>
    /// =================================================
    public partial class ManualRegistCamTabPageBasic : ManualRegistCamTabPage
    {
		/// <summary>
		/// Each value is an ID passed to MainApp.GetWord to look up localized text, so the numbers
		/// must match the word table.
		/// </summary>
		private enum eWordID
		{
			LblCameraTitle		= 11110001, // ［基本情報］タブページ ラベル／カメラタイトル
			LblIPEasyValidTime	= 200235,   // ［基本情報］タブページ ラベル／簡易IP設定有効時間

			ErrTitle			= 40000002, // エラータイトル
			ErrText				= 40000003, // エラー本文
		}

        /// -------------------------------------------------
        /// <summary>
        /// 引数なしコンストラクタ
        /// </summary>
        /// -------------------------------------------------
        public ManualRegistCamTabPageBasic()
        {
            // Only builds the controls, with no camera loaded and no localization applied.
            this.InitializeComponent();
        }

        /// -------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parentForm">親フォーム</param>
        /// <param name="propCamera">表示、編集するカメラのプロパティ情報</param>
        /// -------------------------------------------------
        public ManualRegistCamTabPageBasic(
            ManualRegistCamForm parentForm,
            PropCamera propCamera)
            :base(parentForm,propCamera)
        {
            this.InitializeComponent();

            //---------------------------
            // 言語対応
            //---------------------------
			// ラベル／カメラタイトル
            this.lblCamTitle.Text = MainApp.GetWord((int)eWordID.LblCameraTitle);

			// ラベル／簡易IP設定有効時間
			this.lblIPEasyValidTime.Text = MainApp.GetWord((int)eWordID.LblIPEasyValidTime);

            //--------------------------
            // カメラタイトル
            //--------------------------
            this.txtCamTitle.MaxLength = 16;
            // The title box takes at most 16 characters and the mode below limits which ones.
            this.txtCamTitle.LimitedMode = true;

            // Letters, digits and these symbols; encoders (but not model number 2) drop ';'.
            if ( 2 == propCamera.ModelNo )
            {
                this.txtCamTitle.SetInputMode(TextBoxExt.InputMode.HankakuHinshi, " #()*+,-./:;?");
            }
            else if ( MainApp.DeviceControl.IsEncoder(propCamera.ModelNo) )
            {
                // Encoders get the same symbol set without the semicolon.
                this.txtCamTitle.SetInputMode(TextBoxExt.InputMode.HankakuHinshi, " #()*+,-./:?");
            }
            else
            {
                this.txtCamTitle.SetInputMode(TextBoxExt.InputMode.HankakuHinshi, " #()*+,-./:;?");
            }
            //------------------------------
            //簡易IP設定有効時間
            //------------------------------
            try
            {
                //簡易IP設定有効時間が0のカメラが存在するのでチェックを行う。
                this.pnlIPEasyValidTime.Visible = this.ParentForm.SetComboItems(PropCamera.DeviceProperty.IPEasySettingValidTime, this.cmbIPEasyValidTime);

                //値のセット
                this.txtCamTitle.Text = (string)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.CamTitle);
                // The stored value is unboxed as int, so it must have been stored as an int or the
                // cast throws.
                this.cmbIPEasyValidTime.SetInternalVal((int)this.CameraProperty.GetValue((int)PropCamera.DeviceProperty.IPEasySettingValidTime));
            }
            catch (OutOfMemoryException ex)
            {
                // Only OutOfMemoryException is caught here; if AppLog is null it is dropped
                // silently, and any other exception leaves the constructor.
                if (SharedInstance.AppLog != null)
                {
                    SharedInstance.AppLog.Write(ex.ToString());
                }
            }

            // This runs even after the catch above has logged an error, so the copy checkbox is
            // still registered with the parent form.
            parentForm.AddCopyTargetCheckBoxInstance(PropCamera.DeviceProperty.IPEasySettingValidTime, this.chkBoxCopyIPEasyValidTime);
        }


        /// -------------------------------------------------
        /// <summary>
        /// 入力値を保存する。
        /// </summary>
        /// <param name="cameraProperty"></param>
        /// -------------------------------------------------
        public override void SaveValues(PropCamera cameraProperty)
        {
            cameraProperty.SetValue((int)PropCamera.DeviceProperty.CamTitle, this.txtCamTitle.Text);
            // This is saved even when the easy IP panel is hidden.
            cameraProperty.SetValue((int)PropCamera.DeviceProperty.IPEasySettingValidTime, this.cmbIPEasyValidTime.GetInternalVal());
        }

        /// -------------------------------------------------
        /// <summary>
        /// 入力値のチェック
        /// </summary>
        /// <param name="errorControl"></param>
        /// <returns></returns>
        /// -------------------------------------------------
        public override bool CheckValues(ref Control errorControl)
        {
            // Null or empty fails, but a title of only spaces passes.
            if (String.IsNullOrEmpty(this.txtCamTitle.Text))
            {
                // Handing back the failing control lets the caller point the user to it.
                errorControl = this.txtCamTitle;
                return false;
            }
            return true;
        }
    }
}
