namespace SystemAdmin
{
    /// <summary>
    /// エラー一覧の1件。
    /// </summary>
    public class ErrorInformation
    {
        /// <summary>エラーが起きた処理（ErrorInformationCategory / CommonDefine.eTaskTypes の値）</summary>
        public int TaskCode { get; set; }

        /// <summary>エラーコード</summary>
        public int ErrorCode { get; set; }

        /// <summary>機器のIPv4アドレス（機器が無い時は 0）</summary>
        public int IPv4Address { get; set; }

        /// <summary>追加のエラー文言</summary>
        public string ErrorText { get; set; }

        /// <summary>エラーの詳細（FileErrorInformation など、無い時は null）</summary>
        public object ErrorObject { get; set; }
    }
}
