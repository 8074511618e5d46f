using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// カメラサムネイル用のインターフェイス
    /// </summary>
    interface IThumnailCamera
    {
        /// <summary>
        /// カメラサムネイル画像ダウンロード用カメラ情報
        /// </summary>
        ThumbnailCameraInfo ThumbCamInfo { get; set; }

        /// <summary>
        /// サムネイル取得開始
        /// </summary>
        void StartDownloadThumbnail();
    }
}
