namespace SystemAdmin
{
    /// <summary>
    /// エラー一覧の処理の分類。値は CommonDefine.eTaskTypes の処理番号です。
    /// </summary>
    public static class ErrorInformationCategory
    {
        /// <summary>接続確認</summary>
        public const int RecCamConnect = (int)CommonDefine.eTaskTypes.CONFIRM_CONNECTION;
        /// <summary>設定のダウンロード</summary>
        public const int RecCamGetParam = (int)CommonDefine.eTaskTypes.DOWNLOAD;
        /// <summary>ネットワーク設定の変更</summary>
        public const int RecCamChangeIP = (int)CommonDefine.eTaskTypes.CHANGE_IP;
        /// <summary>設定ファイルの保存</summary>
        public const int SaveFile = (int)CommonDefine.eTaskTypes.SAVE_SYSAD_FILE;
        /// <summary>設定ファイルの読み込み</summary>
        public const int LoadFile = (int)CommonDefine.eTaskTypes.LOAD_SYSAD_FILE;

        /// <summary>
        /// 機器との通信
        /// </summary>
        public static class BldDevControllerCommunication
        {
            /// <summary>設定のアップロード</summary>
            public const int SearchSendReq = (int)CommonDefine.eTaskTypes.UPLOAD;
            /// <summary>機器の検索</summary>
            public const int SearchDevice = (int)CommonDefine.eTaskTypes.DETECT_DEVICE;
        }
    }
}
