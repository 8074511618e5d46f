namespace SystemAdmin
{
    /// <summary>
    /// 機器一覧の状態の背景色（状態の背景色表の列）
    /// </summary>
    public enum eColorOfList
    {
        /// <summary>初期状態</summary>
        WHITE = 0,
        /// <summary>初期状態</summary>
        WHITE2,
        /// <summary>以前に検索された</summary>
        YELLOW,
        /// <summary>処理中</summary>
        YELLOW2,
        /// <summary>正常</summary>
        GREEN,
        /// <summary>バージョン異常</summary>
        ORANGE,
        /// <summary>処理異常</summary>
        BURGUNDY,
        /// <summary>通信異常</summary>
        PALE_RED,
    }
}
