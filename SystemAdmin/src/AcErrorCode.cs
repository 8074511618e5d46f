namespace SystemAdmin
{
    /// <summary>
    /// 画面の処理で SystemAdminException に渡すエラーコード
    /// </summary>
    public enum AcErrorCode
    {
        /// <summary>
        /// 機種の設定値の情報を取得できない（不明なエラーとして表示する）
        /// </summary>
        CouldNotGetInformation = eRET.ERR_UNKNOWN,
    }
}
