namespace SystemAdmin
{
    /// <summary>
    /// 画面の表示モードなどの定数定義
    /// </summary>
    public class ConstDef
    {
        /// <summary>
        /// 表示モード（MainForm.DispMode の値）。0 は通常のセットアップ。
        /// これらのモードでは機器の一覧から管理者アカウントを入力する。
        /// </summary>
        public enum eDispMode
        {
            /// <summary>
            /// 機器の日時設定
            /// </summary>
            SETHWDATE = 1,

            /// <summary>
            /// 機器のIPアドレス設定
            /// </summary>
            SETIPADDR = 2,

            /// <summary>
            /// 機器のファームウェア書込み
            /// </summary>
            DEVFWWRITE = 3,

            /// <summary>
            /// カメラ状態のダウンロード
            /// </summary>
            DOWNCAMSTATUS = 4,

            /// <summary>
            /// 音声テスト
            /// </summary>
            SOUNDTESTS = 5,
        }

        /// <summary>
        /// 定数の入れ物なので生成しない
        /// </summary>
        protected ConstDef()
        {
        }
    }
}
