/*
 * Adds an image capture mode choice, shown as two radio buttons, to the JPEG camera tab and keeps
 * the resolution list in step with it. The constructor captions both radios from the camera
 * property, selects one from the stored mode and registers the copy checkbox with the parent form.
 * Each radio change calls AdjustCameraProperty, which saves the parent form into its working
 * camera property and then rebuilds the resolution combo from the options offered for the camera's
 * model. SaveValues writes the chosen mode and then hands over to the base class.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using AcCommon = Lorvolin.Bus.AdminConsole.AcCommon;
using AcDocument = Lorvolin.Bus.AdminConsole.AcDocument;
using AcProtocol = Lorvolin.Bus.AdminConsole.AcProtocol;

namespace SystemAdmin
{
    /// <summary>
    /// NP502用の手動登録カメラタブ
    /// </summary>
    public partial class ManualRegistCamTabPageJpegNP502 : ManualRegistCamTabPageJpeg
    {
        /// <summary>
        /// 文字ID
        /// </summary>
        private enum eWordID
        {
            LblImageCaptureMode = 200236
        }

        /// <summary>
        /// 画像キャプチャモードプロパティ
        /// </summary>
        public int ImageCaptureMode
        {
            // Only the 3 radio maps to Millions3; any other state, including neither radio
            // checked, gives Standard, so the -1 start value is never returned.
            get
            {
                int imageCaptureMode = -1;
                if (radioImageCapture3M.Checked)
                {
                    imageCaptureMode = (int)AcCommon.SystemAdmin.JpegImageCaptureMode.Millions3;
                }
                else
                {
                    imageCaptureMode = (int)AcCommon.SystemAdmin.JpegImageCaptureMode.Standard;
                }
                return imageCaptureMode;
            }
        }


        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ManualRegistCamTabPageJpegNP502()
        {
            // Only builds the controls; no handlers, captions or selection are set here.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parentForm">親フォーム</param>
        public ManualRegistCamTabPageJpegNP502(ManualRegistCamForm parentForm, AcDocument.PropCamera propCamera)
            : base(parentForm, propCamera)
        {
            InitializeComponent();

            //イベントを設定
            this.radioImageCapture1dot3M.CheckedChanged += new System.EventHandler(this.radioImageCapture_CheckedChanged);
            // The handlers are attached before the selection is set below, so checking a radio
            // there raises CheckedChanged and runs AdjustCameraProperty during construction.
            this.radioImageCapture3M.CheckedChanged += new System.EventHandler(this.radioImageCapture_CheckedChanged);

            //アプリケートさせる
            this.lblImageCaptureMode.Text = MainApp.GetWord((int)eWordID.LblImageCaptureMode);

            //ラジオボタンのテキスト設定
            this.radioImageCapture1dot3M.Text = propCamera.GetValueToString((int)AcDocument.PropCamera.DeviceProperty.ImageCaptureMode, AcCommon.SystemAdmin.JpegImageCaptureMode.Standard);
            // These captions replace the designer texts "3" and "1.3" with the camera property's
            // display strings for each mode.
            this.radioImageCapture3M.Text = propCamera.GetValueToString((int)AcDocument.PropCamera.DeviceProperty.ImageCaptureMode, AcCommon.SystemAdmin.JpegImageCaptureMode.Millions3);

            //選択状態を設定
            int mode = 0;
            try
            {
                // A stored value of 0 selects the 1.3 radio and any other value selects the 3
                // radio. Only OutOfMemoryException is caught; in that case neither radio is
                // checked and other exceptions leave the constructor.
                mode = (int)CameraProperty.GetValue((int)AcDocument.PropCamera.DeviceProperty.ImageCaptureMode);
                if (mode == 0)
                {
                    radioImageCapture1dot3M.Checked = true;
                }
                else
                {
                    radioImageCapture3M.Checked = true;
                }
            }
            catch (OutOfMemoryException ex)
            {
                //ログ出力
                if (AcCommon.SharedInstance.AppLog != null)
                {
                    AcCommon.SharedInstance.AppLog.Write(ex.ToString());
                }
            }

            //複写対象の設定
            parentForm.AddCopyTargetCheckBoxInstance(AcDocument.PropCamera.DeviceProperty.ImageCaptureMode, this.chkBoxCopyImageCaptureMode);
        }

        #endregion

        #region 値保存・検証

        /// <summary>
        /// 値の保存
        /// </summary>
        /// <param name="cameraProperty">カメラプロパティ</param>
        override public void SaveValues(AcDocument.PropCamera cameraProperty)
        {

            //画像キャプチャモード
            int imageCaptureMode = (int)AcCommon.SystemAdmin.JpegImageCaptureMode.Standard;
            // Checking the 1.3 radio stores Standard and anything else stores Millions3. The base
            // class then saves its own values into the same object.
            if (this.radioImageCapture1dot3M.Checked)
            {
                imageCaptureMode = (int)AcCommon.SystemAdmin.JpegImageCaptureMode.Standard;
            }
            else
            {
                imageCaptureMode = (int)AcCommon.SystemAdmin.JpegImageCaptureMode.Millions3;
            }
            cameraProperty.SetValue((int)AcDocument.PropCamera.DeviceProperty.ImageCaptureMode, imageCaptureMode);

            //基本クラスのSaveValuesを呼び出す
            base.SaveValues(cameraProperty);
        }


        /// <summary>
        /// 値の検証
        /// </summary>
        /// <param name="errorControl">エラーコントロール</param>
        /// <returns>検証結果</returns>
        override public bool CheckValues(ref Control errorControl)
        {
            // Always succeeds: nothing is checked, errorControl is left unchanged and the base
            // class check is not called.
            return true;
        }

        /// <summary>
        /// 解像度のリストをリフレッシュ
        /// </summary>
        override public void AdjustCameraProperty()
        {
            //対象フォームのプロパティ設定を保存
            this.ParentForm.SaveValues(this.ParentForm.WorkCameraProperty);

            // カメラのプロパティと比較して不正を調整する
            int Resolution = this.cmbJpegResolution.GetInternalVal();
            // The current resolution is read first because Clear empties the combo.
            this.cmbJpegResolution.Clear();
            ReadOnlyCollection<int> list = null;
            // Fills list with the allowed resolution values for the camera's model, taken from the
            // working property that was just refreshed.
            int result = this.ParentForm.WorkCameraProperty.GetOption(
                this.CameraProperty.ModelNo,
                (int)AcDocument.PropCamera.DeviceProperty.Resolution, ref list);

            // On failure or a null list the method returns with the combo left empty, since it was
            // already cleared.
            if (!AcDocument.SADeviceProperty.IsSuccess(result))
            {
                return;
            }
            if (list == null)
            {
                return;
            }

            int listCount = list.Count;
            for (int i = 0; i < listCount; i++)
            {
                // Each entry pairs the internal value with its display string.
                this.cmbJpegResolution.Add(list[i],
                    this.ParentForm.WorkCameraProperty.GetValueToString(
                    (int)AcDocument.PropCamera.DeviceProperty.Resolution, list[i]));
            }
            // Keeps the earlier resolution if it is still offered. For example, if the earlier
            // value is missing from the new list, SetInternalVal returns false and internal value
            // 2 is selected instead.
            if (!this.cmbJpegResolution.SetInternalVal(Resolution))
            {
                this.cmbJpegResolution.SetInternalVal(2);
            }
        }


        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ラジオボタンのチェック状態変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発信元</param>
        /// <param name="e">イベントの引数</param>
        private void radioImageCapture_CheckedChanged(object sender, EventArgs e)
        {
            // A user switch unchecks one radio and checks the other, so both raise this event and
            // the list is rebuilt twice.
            this.AdjustCameraProperty();
        }

        #endregion
    }
}
