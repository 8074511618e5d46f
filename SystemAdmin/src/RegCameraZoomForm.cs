/*
 * Shows a camera's thumbnail at a larger size together with its details. The constructor stores
 * the target camera and image size on the shared MainApp.DeviceControl.ThumbCamInfo, but only when
 * online. Load reads that shared target back and returns early if it is null. Otherwise it starts
 * a one-second watch timer, begins the thumbnail download and fills the labels. Each timer tick
 * checks ThumbCamInfo for a downloaded image and stops polling once an image or a version string
 * is present.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace SystemAdmin
{
    /// <summary>
    /// カメラ拡大表示フォーム
    /// </summary>
    public partial class RegCameraZoomForm : CommonForm
    {
        #region 定数

        // メッセージID
        private enum eWordID
        {
            Dummy = 0,
            ButtonClose = 30000108,         // 閉じる
            LabelDefaultVersion = 100035,   // 未取得
            LabelCameraVersion = 100034,   // Ver: ~~~   
            DefaultCameraVersion = 100035,   //未取得
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// This is the form's own Bitmap copy of the last image shown, so it is independent of
        /// ThumbCamInfo's image. It stays null until a tick finds an image.
        /// </summary>
        private System.Drawing.Bitmap m_ThumbnailImage;
        /// <summary>
        /// サムネイル画像
        /// </summary>
        public System.Drawing.Bitmap ThumbnailImage
        {
            get { return m_ThumbnailImage; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// RegCameraZoomFormの新しいインスタンスを生成
        /// </summary>
        public RegCameraZoomForm(PropCamera propCam, Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaImageCaptureSizeKinds nThumbImgQuality)
        {
            InitializeComponent();

            CommonControl.UpdateFontAll(this, MainApp.StdFontFaceName, MainApp.StdFontSize);

            // フォームの言語情報設定
            btnClose.Text = CmnApp.WordCtrl.GetWord((int)eWordID.ButtonClose);

            // When offline nothing is stored here, so Load uses whatever target ThumbCamInfo
            // already holds.
            if (MainApp.Online == true)
            {
                MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam = propCam;    // サムネイル取得対象のプロパティを記憶する
                MainApp.DeviceControl.ThumbCamInfo.m_ThumbImgQuality = nThumbImgQuality;    // サムネイルの画像サイズを記憶する
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        private void RegCameraZoomForm_Load(object sender, EventArgs e)
        {
            if (MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam == null)
                return;

            PropCamera propCam = MainApp.DeviceControl.ThumbCamInfo.m_TargetPropCam;

            // タイマ開始（サムネイル取得できたかをチェックする処理をタイマが請け負っている）
            m_WatchTimer.Interval = 1000;
            // The timer does the waiting: OnWatchTimerTick runs every 1000 ms until it disables
            // the timer.
            m_WatchTimer.Enabled = true;

            MainApp.DeviceControl.StartDownloadThumbnail();                 // サムネイル取得開始

            //--------------------------------------------------
            // カメラ情報を画面に反映する
            lblModel.Text = SADeviceProperty.GetModelName(Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin.eSaDeviceKinds.Camera, propCam.ModelNo);    // 機種名
            lblAddr.Text = ConvertIp.ToString(propCam.IpAddrInfo.IpAddr);                              // IPアドレス
            lblMac.Text = MainApp.DevicePropertyCtrl.ConvertMacString(propCam.IpAddrInfo.MacAddr);     // MACアドレス
            lblTitle.Text = propCam.Title;                                                           // カメラ名称
            String strFmtVer = CmnApp.WordCtrl.GetWord((int)eWordID.LabelCameraVersion);

            // A null or empty version shows the default word instead. Otherwise the
            // LabelCameraVersion word is used as a format string with the version as its argument.
            if (string.IsNullOrEmpty(propCam.Version))
            {
                lblVer.Text = CmnApp.WordCtrl.GetWord((int)eWordID.LabelDefaultVersion);
            }
            else
            {
                lblVer.Text = string.Format(strFmtVer, propCam.Version);                 // バージョン
            }

            // The designer creates lblSerial with Visible set to false, so this text is not shown
            // unless it is made visible.
            lblSerial.Text = propCam.SerialNo;
        }

        /// <summary>
        /// タイマイベント
        /// </summary>
        public override void OnWatchTimerTick(object sender, EventArgs e)
        {
            // Each tick that finds an image replaces the background and makes a fresh Bitmap copy.
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null)
            {
                //取得したthumbnailを画面に反映
                picBxThumbnail.BackgroundImage = MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage;
                // 表示しているサムネイル画像を記憶する
                m_ThumbnailImage = new System.Drawing.Bitmap(MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage);
            }

            //画像が取れた、もしくは、エラーした場合はタイマを止める
            if (MainApp.DeviceControl.ThumbCamInfo.m_ThumbImage != null || MainApp.DeviceControl.ThumbCamInfo.m_strVersion != null)
            {
                // A non-null m_strVersion also stops polling without an image, which leaves the
                // ThumbDef background in place.
                base.WatchTimer.Enabled = false;
            }
        }
        #endregion

    }
}
