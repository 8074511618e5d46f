using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// Camera tree in the camera registration wizard. It swaps the thumbnail list and removes
    /// single cameras.
    /// </summary>
    public interface IWizTreeCamera
    {
        /// <summary>
        /// ドラッグデータ。
        /// </summary>
        RegCameraDragData DragData { get; set; }

        /// <summary>
        /// // サムネイルページ再ロード
        /// </summary>
        /// <param name="thumbnailType">メニューページタイプ。</param>
        /// <param name="deviceProperty">デバイスプロパティ。</param>
        void ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType thumbnailType,
                                     SADeviceProperty deviceProperty);

        /// <summary>
        /// プロパティレコーダを取得する。
        /// </summary>
        PropRecorder ActiveProtRec { get; }

        /// <summary>
        /// 1つのカメラ情報をツリーから削除する
        /// </summary>
        /// <param name="dragData"></param>
        void RemoveThumbnailCamera(RegCameraDragData dragData);
    }
}
