namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 呼び出し側が比較する HTTP ステータスコード
    /// </summary>
    public static class HttpStatus
    {
        /// <summary>401 認証エラー</summary>
        public const int UNAUTHORIZED = 401;
        /// <summary>404 見つからない</summary>
        public const int NOT_FOUND = 404;
    }
}
