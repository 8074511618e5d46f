namespace SystemAdmin
{
    /// <summary>
    /// エラー一覧フォームの形式
    /// </summary>
    public enum ErrorInformationFormStyle
    {
        /// <summary>OKボタンのみ</summary>
        OK_ONLY = 0,
        /// <summary>OKボタンと保存ボタン</summary>
        OK_SAVE = 1,
    }
}
