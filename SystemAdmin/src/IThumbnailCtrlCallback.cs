using Lorvolin.Bus.AdminConsole.AcDocument;

namespace SystemAdmin
{
    /// <summary>
    /// サムネイルコントロールコールバックインターフェイス
    /// </summary>
    public interface IThumbnailCtrlCallback
    {
        /// <summary>
        /// サムネイルコントロールのフォーカス時の処理を行う。
        /// </summary>
        /// <param name="nChNo"></param>
        void FocusedThumbnailCtrl(int nChNo);

        /// <summary>
        /// サムネイルコントロールのフォーカスを外した時の処理を行う。
        /// </summary>
        /// <param name="nChNo"></param>
        void LostFocusedThumnailCtrl(int nChNo);

        /// <summary>
        /// プロパティレコーダ情報を取得する。
        /// </summary>
        PropRecorder GetPropRecorder();
    }
}
