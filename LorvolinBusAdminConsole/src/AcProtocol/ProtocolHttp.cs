/*
 * Sends GET and POST requests to one device, building the URL from its IP address or an HTTPS host
 * name plus the port, and returns the HTTP status. Each public method goes through Send, which
 * makes a new request on each try, attaches credentials, writes any body and reads the reply with
 * the caller's encoding. PostMultipart first assembles multipart bodies in memory. Send also
 * resets and fills UriText, LastOsError and ErrResponce, so those properties describe only the
 * latest call on the instance.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 機器との HTTP/HTTPS 通信（GET/POST、フォーム・multipart 本文、Basic/Digest 認証）。
    /// 各メソッドは HTTP ステータスを返します（2xx が成功）。応答が得られない時は STATUS_NO_RESPONSE です。
    /// </summary>
    public class ProtocolHttp
    {
        #region 定義
        /// <summary>multipart パートの種類</summary>
        public enum ContentType
        {
            /// <summary>ファイル</summary>
            FILE,
            /// <summary>文字列</summary>
            STRING,
        }

        /// <summary>パートの暗号化の種類</summary>
        public enum EncryptType
        {
            /// <summary>暗号化なし</summary>
            NONE,
        }

        /// <summary>応答本文の文字コード</summary>
        public enum ResponseTypes
        {
            /// <summary>ASCII</summary>
            ASCII,
        }

        /// <summary>応答が得られない（接続できない・タイムアウト）時のステータス</summary>
        public const int STATUS_NO_RESPONSE = 0xFFFF;

        /// <summary>
        /// Content type Send uses when a body is given without one.
        /// </summary>
        private const string FORM_URLENCODED = "application/x-www-form-urlencoded";
        #endregion

        #region インスタンス変数
        private IPAddress m_ipAddr;
        private int m_nPortNo;
        private string m_strUserName;
        private string m_strPassword;
        #endregion

        #region プロパティ
        /// <summary>HTTPS で接続する時のホスト名（設定されていれば HTTPS を使う）</summary>
        public string HostAddressHttps { get; set; }

        /// <summary>送信タイムアウト（ms）</summary>
        public int TimeoutSend { get; set; } = 30000;

        /// <summary>受信タイムアウト（ms）</summary>
        public int TimeoutRecv { get; set; } = 30000;

        /// <summary>応答が無い時の再試行回数</summary>
        public int RetryCnt { get; set; }

        /// <summary>再試行の間隔（ms）</summary>
        public int RetryInterval { get; set; }

        /// <summary>最後に送った URI</summary>
        public string UriText { get; private set; }

        /// <summary>最後の通信エラーの内容</summary>
        public string LastOsError { get; private set; }

        /// <summary>最後のエラー応答の本文</summary>
        public string ErrResponce { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 接続先を指定します。
        /// </summary>
        public ProtocolHttp(IPAddress ipAddr, int nPortNo, string strUserName, string strPassword)
        {
            m_ipAddr = ipAddr;
            m_nPortNo = nPortNo;
            m_strUserName = strUserName;
            m_strPassword = strPassword;
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// 戻り値が成功（2xx）か
        /// </summary>
        public bool IsSuccess(int nStatus)
        {
            // STATUS_NO_RESPONSE is 65535, outside 2xx, so a call that got no reply never counts
            // as a success.
            return (200 <= nStatus && nStatus < 300);
        }

        /// <summary>
        /// GET を送ります。
        /// </summary>
        public int HttpGet(string uri, ref int httpState, ref string result, bool bHttps)
        {
            return Send("GET", uri, bHttps, null, null, null, Encoding.UTF8, ref httpState, ref result);
        }

        /// <summary>
        /// GET を送り、応答本文をバイト列で受け取ります（画像など）。
        /// </summary>
        public int HttpGet(string uri, ref int httpState, ref byte[] data, bool bHttps)
        {
            // Code page 28591 maps each byte to one character and back, so decoding the body to
            // text and encoding it again gives the original bytes.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string strText = string.Empty;
            int nRet = Send("GET", uri, bHttps, null, null, null, latin1, ref httpState, ref strText);
            data = latin1.GetBytes(strText);
            return nRet;
        }

        /// <summary>
        /// GET を送り、結果を返します。
        /// </summary>
        public WebResult HttpGet(string uri, ResponseTypes type, bool bHttps)
        {
            // Send sets the status on every path that returns, so -1 remains only if it throws.
            int nState = -1;
            string strResult = string.Empty;
            Send("GET", uri, bHttps, null, null, null, Encoding.ASCII, ref nState, ref strResult);
            return new WebResult { StatusCode = nState, ResponseString = strResult };
        }

        /// <summary>
        /// 本文付きの POST を送ります。
        /// </summary>
        public int HttpPost(string uri, string contentType, string body, ref int httpState, ref string result, bool bHttps)
        {
            return Send("POST", uri, bHttps, null, contentType, Encoding.UTF8.GetBytes(body ?? string.Empty), Encoding.UTF8, ref httpState, ref result);
        }

        /// <summary>
        /// 本文付きの POST を送ります（HostAddressHttps が設定されていれば HTTPS）。
        /// </summary>
        public int HttpPost(string uri, string contentType, string body, ref int httpState, ref string result)
        {
            // The scheme follows HostAddressHttps: when it is set, the request goes over HTTPS to
            // that host name.
            return HttpPost(uri, contentType, body, ref httpState, ref result, !string.IsNullOrEmpty(HostAddressHttps));
        }

        /// <summary>
        /// multipart/form-data の POST を送ります。FILE パートの中身は filePath から読みます。
        /// </summary>
        public int HttpPost(string uri, ReadOnlyCollection<HttpContent> contents, string filePath, ref int httpState, ref string result)
        {
            // A null auth type makes Send offer the credential for whatever scheme the server asks
            // for.
            return PostMultipart(uri, contents, filePath, null, ref httpState, ref result);
        }

        /// <summary>
        /// ファームウェアを multipart/form-data で送ります。
        /// </summary>
        /// <param name="bAuthBasic">true:Basic 認証 false:Digest 認証</param>
        public int HttpPostFirmUp(string uri, ReadOnlyCollection<HttpContent> contents, string filePath, ref int httpState, ref string result, bool bAuthBasic)
        {
            return PostMultipart(uri, contents, filePath, bAuthBasic ? "Basic" : "Digest", ref httpState, ref result);
        }
        #endregion

        #region プライベート メソッド
        private int PostMultipart(string uri, ReadOnlyCollection<HttpContent> contents, string filePath, string authType, ref int httpState, ref string result)
        {
            // Built from the current time's ticks in hex, so the boundary differs from call to
            // call.
            string boundary = "----------" + DateTime.Now.Ticks.ToString("x");
            MemoryStream ms = new MemoryStream();
            foreach (HttpContent content in contents)
            {
                StringBuilder head = new StringBuilder();
                head.Append("--").Append(boundary).Append("\r\n");
                head.AppendFormat("Content-Disposition: form-data; name=\"{0}\"", content.Name);
                if (ContentType.FILE == content.Type)
                {
                    // For a FILE part, Value only supplies the filename in the header; the bytes
                    // come from filePath, so every FILE part in one call carries the same file.
                    head.AppendFormat("; filename=\"{0}\"\r\nContent-Type: application/octet-stream", Path.GetFileName(content.Value));
                }
                head.Append("\r\n\r\n");
                Write(ms, Encoding.UTF8.GetBytes(head.ToString()));
                Write(ms, (ContentType.FILE == content.Type) ? File.ReadAllBytes(filePath) : Encoding.UTF8.GetBytes(content.Value));
                // Each part ends with CRLF before the next boundary, and the closing boundary has
                // two trailing dashes. For example, STRING part mode=1 becomes the boundary line,
                // the Content-Disposition line, a blank line, then 1 and CRLF.
                Write(ms, Encoding.ASCII.GetBytes("\r\n"));
            }
            Write(ms, Encoding.ASCII.GetBytes("--" + boundary + "--\r\n"));
            return Send("POST", uri, !string.IsNullOrEmpty(HostAddressHttps), authType, "multipart/form-data; boundary=" + boundary,
                ms.ToArray(), Encoding.UTF8, ref httpState, ref result);
        }

        private static void Write(Stream stream, byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// 要求を送り、応答のステータスと本文を受け取ります。応答が無い時は RetryCnt 回まで再試行します。
        /// </summary>
        private int Send(string method, string uri, bool bHttps, string authType, string contentType, byte[] body,
            Encoding encoding, ref int httpState, ref string result)
        {
            // Both schemes use the same port, and uri is appended as given, so it must start with
            // a slash.
            string host = bHttps ? HostAddressHttps : m_ipAddr.ToString();
            UriText = string.Format("{0}://{1}:{2}{3}", bHttps ? "https" : "http", host, m_nPortNo, uri);
            ErrResponce = string.Empty;
            LastOsError = string.Empty;

            // Runs at most RetryCnt + 1 times; RetryCnt 2 with RetryInterval 1000 allows three
            // attempts with two one-second pauses.
            for (int nTry = 0; ; nTry++)
            {
                // A new request is made on each try; WebRequest.Create is outside the try, so a
                // malformed URI throws to the caller.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(UriText);
                request.Method = method;
                request.KeepAlive = false;
                // Timeout limits the wait for the response, and ReadWriteTimeout limits each
                // stream read or write.
                request.Timeout = TimeoutRecv;
                request.ReadWriteTimeout = TimeoutSend;
                // Accepts every server certificate, so HTTPS proceeds with whatever certificate
                // the device presents.
                request.ServerCertificateValidationCallback = delegate { return true; };
                NetworkCredential credential = new NetworkCredential(m_strUserName, m_strPassword);
                // With no auth type the credential answers any scheme; with one, the cache offers
                // it only for that scheme and URI.
                if (null == authType)
                {
                    request.Credentials = credential;
                }
                else
                {
                    CredentialCache cache = new CredentialCache();
                    cache.Add(new Uri(UriText), authType, credential);
                    request.Credentials = cache;
                }

                try
                {
                    if (null != body)
                    {
                        // Only requests with a body get a content type and length; a null content
                        // type falls back to form-urlencoded.
                        request.ContentType = contentType ?? FORM_URLENCODED;
                        request.ContentLength = body.Length;
                        using (Stream reqStream = request.GetRequestStream())
                        {
                            reqStream.Write(body, 0, body.Length);
                        }
                    }
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        httpState = (int)response.StatusCode;
                        result = ReadBody(response, encoding);
                    }
                    return httpState;
                }
                catch (WebException ex)
                {
                    LastOsError = ex.Message;
                    // An HTTP error status still carries a response, so its status and body are
                    // returned at once without retrying, and the body is also kept in ErrResponce.
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (null != response)
                    {
                        using (response)
                        {
                            httpState = (int)response.StatusCode;
                            ErrResponce = ReadBody(response, encoding);
                            result = ErrResponce;
                        }
                        return httpState;
                    }
                    // Only failures with no response at all, such as a refused connection or a
                    // timeout, are retried; other exception types are not caught here.
                    if (nTry >= RetryCnt)
                    {
                        httpState = STATUS_NO_RESPONSE;
                        return httpState;
                    }
                    Thread.Sleep(RetryInterval);
                }
            }
        }

        private static string ReadBody(HttpWebResponse response, Encoding encoding)
        {
            // Decodes with the caller's encoding, whatever charset the response declares.
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
        #endregion
    }
}
