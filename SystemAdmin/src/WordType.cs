namespace SystemAdmin
{
    /// <summary>
    /// 文言ファイルの種別（AssociatedWordAttribute で文言の参照先を示す）
    /// </summary>
    public enum WordType
    {
        /// <summary>
        /// SystemAdmin の文言ファイル
        /// </summary>
        System = 0,

        /// <summary>
        /// 共通の文言ファイル
        /// </summary>
        Common
    }
}
