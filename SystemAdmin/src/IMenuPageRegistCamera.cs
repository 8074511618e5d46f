using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// カメラ登録ページのインターフェイス
    /// </summary>
    public interface IMenuPageRegistCamera
    {
        /// <summary>
        /// ツリーにカメラを登録する
        /// </summary>
        /// <param name="selNode"></param>
        /// <param name="propCam"></param>
        /// <param name="thumbCtrl"></param>
        void AddCameraToTree(TreeNode selNode,
                             PropCamera propCam,
                             ThumbnailUserCtrl thumbCtrl);

        /// <summary>
        /// 登録済みカメラの削除
        /// </summary>
        /// <param name="dragData"></param>
        void RemoveCameraItemOnRecTree(RegCameraDragData dragData);
    }
}
