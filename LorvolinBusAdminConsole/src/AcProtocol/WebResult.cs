namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// HTTP GET の結果
    /// </summary>
    public class WebResult
    {
        /// <summary>HTTP ステータス（応答が無い時は ProtocolHttp.STATUS_NO_RESPONSE）</summary>
        public int StatusCode { get; set; }

        /// <summary>応答本文</summary>
        public string ResponseString { get; set; }
    }
}
