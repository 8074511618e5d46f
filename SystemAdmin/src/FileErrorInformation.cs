namespace SystemAdmin
{
    /// <summary>
    /// 設定ファイルの読み書きで起きたエラーの詳細。
    /// </summary>
    public class FileErrorInformation
    {
        /// <summary>ファイル名</summary>
        public string FileName { get; set; }

        /// <summary>エラーコード</summary>
        public int ErrorCode { get; set; }

        /// <summary>エラーのあった行（不明な時は 0）</summary>
        public int RowNo { get; set; }

        /// <summary>エラーのあった列（不明な時は 0）</summary>
        public int ColNo { get; set; }

        /// <summary>追加のエラー文言</summary>
        public string AddtionalErrorText { get; set; }
    }
}
