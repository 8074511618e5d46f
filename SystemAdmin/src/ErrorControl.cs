namespace SystemAdmin
{
    /// <summary>
    /// エラー表示の文言
    /// </summary>
    public class ErrorControl
    {
        /// <summary>
        /// エラーメッセージの文言ID
        /// </summary>
        public enum eErrorWordID
        {
            /// <summary>
            /// 機器情報取得失敗（タイトル）
            /// </summary>
            ErrTitleInvalidDevice = 200104,

            /// <summary>
            /// 登録を外せなかったカメラの一覧のメッセージ
            /// </summary>
            ErrIdDeleteCamera1 = 200107,
        }

        /// <summary>
        /// 定数の入れ物なので生成しない
        /// </summary>
        protected ErrorControl()
        {
        }
    }
}
