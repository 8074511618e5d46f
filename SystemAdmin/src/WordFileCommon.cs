using System.Windows.Forms;

namespace SystemAdmin
{
    /// <summary>
    /// Result codes returned by the tool's operations. Success is 0 and cancellation is 1; every
    /// error code is 30000 or above, because ERR is fixed at 30000 and each later member takes the
    /// previous value plus one (ErrIsNotParentProcess is 30001, ERR_BAD_PARM is 30002). Inserting
    /// or reordering members in the error region shifts the numbers of all members after it, so any
    /// stored or compared numeric values would change. A test of value &gt;= ERR separates failures
    /// from OK and CANCELED.
    /// </summary>
    public enum eRET
    {
        /// <summary>
        /// 成功
        /// </summary>
        OK = 0,

        /// <summary>
        /// キャンセル
        /// </summary>
        CANCELED = 1,

        #region エラーコード

        /// <summary>
        /// エラー
        /// </summary>
        ERR = 30000,

        /// <summary>
        /// 親Processが不正
        /// </summary>
        ErrIsNotParentProcess,

        /// <summary>
        /// 引数が不正
        /// </summary>
        ERR_BAD_PARM,

        /// <summary>
        /// Systemエラー
        /// </summary>
        ERR_SYSTEM,

        /// <summary>
        /// Workファイルが削除できなかった
        /// </summary>
        ErrDestroySysFile,

        /// <summary>
        /// AST100.exeが実行中
        /// </summary>
        ERR_RUNNING_ASM100,

        /// <summary>
        /// アプリのファイルが壊れている
        /// </summary>
        ERR_BROKEN_SOME_SYSTEM_FILE,

        /// <summary>
        /// 給排気表を読み込みに失敗
        /// </summary>
        ERR_READ_WORD_FILE,

        /// <summary>
        /// アプリケーションが閉じられていなかったので、処理を中断
        /// </summary>
        ERR_APP_TO_BE_CLOSED,

        /// <summary>
        /// NICカード情報を取得できなかった
        /// </summary>
        ERR_GET_NETWORK_CARD_INFO,

        /// <summary>
        /// ディレクトリ作成エラー
        /// </summary>
        ERR_CREATE_DIRECTORY,

        /// <summary>
        /// SYSTFILよりXML情報が読み込めなかった
        /// </summary>
        ERR_XML_SYSTEM_ADMIN,

        /// <summary>
        /// パスがみつからない
        /// </summary>
        ERR_NOT_FOUND_PATH,

        /// <summary>
        /// IP、MACの重複データあり
        /// </summary>
        ERR_DUP_MAC_IP,

        /// <summary>
        /// ping NG
        /// </summary>
        ERR_PING,

        /// <summary>
        /// 書き込みの保存に失敗
        /// </summary>
        ErrSaveFile,

        /// <summary>
        /// MACアドレス重複による排気デバイス検出失敗
        /// </summary>
        ErrDetectDeviceDuplicatedMacAddress,

        #endregion

        #region 起動処理で使う名前

        /// <summary>正常 (OK)</summary>
        RET_NORMAL = OK,
        /// <summary>不明なエラー (ERR)</summary>
        ERR_UNKNOWN = ERR,
        /// <summary>設定XMLファイルを開けなかった</summary>
        ERR_FAIL_OPEN_XMLSETTINGFILE = ERR_XML_SYSTEM_ADMIN,
        /// <summary>文言ファイルを読み込めなかった</summary>
        ERR_LOAD_WORDFILE = ERR_READ_WORD_FILE,
        /// <summary>システム要件を満たさない</summary>
        ERR_SYSTEM_REQUIRE = ERR_SYSTEM,
        /// <summary>作業フォルダを作成できなかった</summary>
        ERR_FAIL_CREATE_WORKFOLDER = ERR_CREATE_DIRECTORY,
        /// <summary>ネットワークカード情報を取得できなかった</summary>
        ERR_FAIL_GET_NETWORKCARD = ERR_GET_NETWORK_CARD_INFO,
        /// <summary>ネットワークカードの選択をキャンセルした</summary>
        ERR_CANCEL_NETWORKCARD = CANCELED,

        #endregion
    }
   
    /// <summary>
    /// ログ取得結果
    /// </summary>
   internal enum eRetDownloadLog
    {
        /// <summary>
        /// OK
        /// </summary>
        OK,

        /// <summary>
        /// フォルダ作成エラー
        /// </summary>
        ERR_CREATE_FOLDER,

        /// <summary>
        /// バージョン情報取得エラー
        /// </summary>
        ERR_GET_VER,

        /// <summary>
        /// ログ取得エラー
        /// </summary>
        ERR_GET_LOG,
    }


}
