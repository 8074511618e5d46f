namespace SystemAdmin
{
    /// <summary>
    /// エラー一覧（MainApp.ErrorInfo）に積むエラーの分類
    /// </summary>
    public class ErrorManager
    {
        /// <summary>
        /// システム全体のエラーの処理番号（どの処理にも属さないもの）
        /// </summary>
        public enum eErrIdSystem
        {
            /// <summary>
            /// システム
            /// </summary>
            EI_SYSTEM = 0,
        }

        /// <summary>
        /// 定数の入れ物なので生成しない
        /// </summary>
        protected ErrorManager()
        {
        }
    }
}
