using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// 機器ツリーインターフェイス。
    /// </summary>
    public interface IDeviceTree
    {
        /// <summary>
        /// ドラッグデータ。
        /// </summary>
        RegCameraDragData DragData { get; set; }

        /// <summary>
        /// TreeViewアイテム名作成。
        /// </summary>
        /// <param name="propCam">カメラプロパティ。</param>
        /// <returns>名前。</returns>
        string CreateCameraItemName(PropCamera propCam);

        /// <summary>
        /// TreeViewアイテム名作成。
        /// </summary>
        /// <param name="registCamInfo">登録カメラ情報。</param>
        /// <returns>名前。</returns>
        string CreateCameraItemName(RegistCameraInfo registCamInfo);

        /// <summary>
        /// TreeViewアイテム名作成。
        /// </summary>
        /// <param name="propDecoder">デコーダープロパティ。</param>
        /// <returns>名前。</returns>
        string CreateItemNameDecoder(PropDecoder propDecoder);

        /// <summary>
        /// サムネイルページの更新
        /// </summary>
        /// <param name="propRec"></param>
        void UpdateThumbnailPage(PropRecorder propRec);

        /// <summary>
        /// TreeViewアイテム名作成。
        /// </summary>
        /// <param name="propRec">レコーダプロパティ。</param>
        /// <returns>名前。</returns>
        string CreateRecorderItemName(PropRecorder propRec);

        /// <summary>
        /// TreeViewアイテム名を作成する
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        string CreateItemName(object obj);

        /// <summary>
        /// 表示中の「カメラ一覧」に追加する
        /// </summary>
        /// <param name="propCam"></param>
        void AddThumbnailToAllCamera(PropCamera propCam);

        /// <summary>
        /// ドロップ
        /// </summary>
        /// <param name="selNode">ドロップされたNode。</param>
        /// <param name="droppedPropRec">ドロップ先のレコーダ。</param>
        /// <param name="dragData">ドラッグデータ。</param>
        void OnDragDrop(TreeNode selNode,
                        PropRecorder droppedPropRec,
                        RegCameraDragData dragData);

        /// <summary>
        /// ドロップ
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="dragData"></param>
        /// <param name="nAddedChNo"></param>
        void
        OnDragDrop(PropRecorder propRec, RegCameraDragData dragData, ref int nAddedChNo);

        /// <summary>
        /// サムネイルコントロール取得
        /// </summary>
        /// <param name="propRec"></param>
        /// <param name="nChNo"></param>
        /// <returns></returns>
        ThumbnailUserCtrl
        GetThumbnailCtrl(PropRecorder propRec, int nChNo);

        /// <summary>
        /// デバイスメンテナンス情報のダウンロードの実施
        /// </summary>
        /// <param name="nDownloadTargetRange">取得対象範囲(0:全てのデバイス 1:選択したデバイスのみ)</param>
        void DownloadDeviceInformation(int nDownloadTargetRange);

        /// <summary>
        /// リスト登録可能なカメラの情報一覧の表示を更新する
        /// </summary>
        /// <param name="propCamList"></param>
        void
        UpdateAllCameraThumbnailList(System.Collections.Generic.List<Lorvolin.Bus.AdminConsole.AcDocument.PropCamera> propCamList);

        /// <summary>
        ///  リスト登録可能なカメラ一覧の変更。
        /// </summary>
        /// <param name="thumbnailType">メニューページタイプ。</param>
        /// <param name="deviceProperty">デバイスプロパティ。</param>
        void ChangeViewThumbnailList(WizardRegistCamera.ThumbnailType thumbnailType,
                                     SADeviceProperty deviceProperty);
    }
}
