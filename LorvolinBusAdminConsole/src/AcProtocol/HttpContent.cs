namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// multipart/form-data の1パート
    /// </summary>
    public class HttpContent
    {
        /// <summary>パートの種類</summary>
        public ProtocolHttp.ContentType Type { get; private set; }

        /// <summary>フィールド名</summary>
        public string Name { get; private set; }

        /// <summary>値（FILE の時はファイル名）</summary>
        public string Value { get; private set; }

        /// <summary>暗号化の種類</summary>
        public ProtocolHttp.EncryptType Encrypt { get; private set; }

        /// <summary>
        /// パートを作成します。
        /// </summary>
        /// <param name="type">種類（FILE はファイル本体をパス引数から読む）</param>
        /// <param name="name">フィールド名</param>
        /// <param name="value">値（文字列または数値。FILE の時はファイル名）</param>
        /// <param name="encrypt">暗号化の種類</param>
        public HttpContent(ProtocolHttp.ContentType type, string name, object value, ProtocolHttp.EncryptType encrypt)
        {
            Type = type;
            Name = name;
            Value = System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            Encrypt = encrypt;
        }
    }
}
