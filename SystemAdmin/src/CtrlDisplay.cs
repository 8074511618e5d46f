namespace SystemAdmin
{
    /// <summary>
    /// 一覧表示の定義
    /// </summary>
    public class CtrlDisplay
    {
        /// <summary>
        /// 一覧の表示種別（状態の背景色表の行）
        /// </summary>
        public enum eDISP_KIND
        {
            /// <summary>
            /// 通常表示
            /// </summary>
            DISPLAY_MODE_NORMAL = 0,

            /// <summary>
            /// 日報表示
            /// </summary>
            DISPLAY_MODE_NIPPOU = 1,
        }

        /// <summary>
        /// 定数の入れ物なので生成しない
        /// </summary>
        protected CtrlDisplay()
        {
        }
    }
}
