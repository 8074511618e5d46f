using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// カメラのサムネイルエリアのインターフェイス
    /// </summary>
    public interface ICameraThumnail
    {
        /// <summary>
        /// ドラッグデータ。
        /// </summary>
        RegCameraDragData DragData { get; set; }

        /// <summary>
        /// アクティプレコーダ。
        /// </summary>
        PropRecorder ActiveProtRec { get; }

        /// <summary>
        /// // サムネイルコントロール取得
        /// </summary>
        /// <param name="propRec">プロパティレコーダ。</param>
        /// <param name="nChNo">チャンネル。</param>
        /// <returns>サムネイルコントロール</returns>
        ThumbnailUserCtrl GetThumbnailCtrl(PropRecorder propRec, int nChNo);

        /// <summary>
        /// ドロップ
        /// </summary>
        /// <param name="dragData">ドラッグデータ。</param>
        /// <param name="nDropedChNo">ドロップ先チャンネル。</param>
        /// <param name="nAddedChNo">追加されたチャンネル。</param>
        void OnDragDrop(RegCameraDragData dragData, int nDropedChNo, ref int nAddedChNo);

        /// <summary>
        /// 選択されたカメラを取得する。
        /// </summary>
        /// <returns>カメラ情報</returns>
        PropCamera GetSelectedCamera();

        /// <summary>
        /// 選択されたサムネイルを取得する
        /// </summary>
        /// <param name="bUsedCh">使用チャンネルを含めた情報取得の有無</param>
        void SelectedCameraThumbnail(bool bUsedCh);

        /// <summary>
        /// デバイスメンテナンス用のポップアップメニューを表示する
        /// </summary>
        void ShowPopupMenuDeviceMaint(object RClickItem);
    }
}
