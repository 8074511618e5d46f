/*
 * Shared core of a device controller that talks HTTP to a device's CGI pages, parses the replies,
 * and packs every outcome into a 32-bit code with the kind in the high 16 bits and the detail in
 * the low 16 bits. A typical call builds a ProtocolHttp with CreateHttpCtrl, runs a GET or POST,
 * checks it with the client's IsSuccess, then reads values with GetKeywordString2 for "key=value"
 * lines or GetItem for JSON-like text. Failures go through MakeDllRetCode or CgiError. A
 * process-wide semaphore caps concurrent work at four instances. The wait methods block the
 * calling thread while they poll a rebooting device.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    //--------------------------------------------------------
    /// <summary>
    /// デバイス制御クラス（共通部: 戻り値、ロック、情報取得、再起動待ち、応答の解析）。
    /// 戻り値は上位16ビットが種別、下位16ビットが詳細で、成功は ERR_NONE(0) です。
    /// </summary>
    /// <remarks>
    /// 機器が返すページ（行ごとに "キー=値"）:
    ///   /cgi-bin/setdata  … auth_type=0|1（パスワード保護）, auth_method=1|2（1:Basic 2:Digest）
    ///   /cgi-bin/getinfo  … name, ver, mac, serial, mprid, fidkey, kmskey
    /// /cgi-bin/reg_user の応答は "user_auth: 値" / "auth_method: 値" の行です。
    /// /cgi-bin/adam.cgi の応答は JSON です。
    /// </remarks>
    //--------------------------------------------------------
    public partial class DeviceCtrl
    {
        #region 定義
        /// <summary>ロックの種類</summary>
        public enum LockKids
        {
            /// <summary>並行処理の数を抑えるロック</summary>
            ExecutiveParallel,
        }

        /// <summary>バージョンの比べ方</summary>
        public enum FindVersion
        {
            /// <summary>指定以上</summary>
            EqualGreater,
        }

        /// <summary>ファームウェア送信順の添字</summary>
        public enum VersionUpIndex
        {
            /// <summary>1番目</summary>
            VER_INDEX_1_ST = 0,
            /// <summary>2番目</summary>
            VER_INDEX_2_ND = 1,
        }

        /// <summary>機器情報</summary>
        public class StGetInfo
        {
            /// <summary>機種名</summary>
            public string name;
            /// <summary>ファームウェアバージョン</summary>
            public string ver;
            /// <summary>MACアドレス</summary>
            public string mac;
            /// <summary>シリアル番号</summary>
            public string serialNo;
        }

        /// <summary>実行状態が変わった時の通知</summary>
        public delegate void DelegateCallbackChangedExecuteState(TargetDeviceInfo devInf);

        /// <summary>数値 0</summary>
        protected const int DEVICECONTROL_NUM_ZERO = 0;
        /// <summary>数値 1</summary>
        protected const int DEVICECONTROL_NUM_ONE = 1;
        /// <summary>数値 2</summary>
        protected const int DEVICECONTROL_NUM_TWO = 2;

        /// <summary>setdata の認証種別キー（"0":パスワード保護なし）</summary>
        protected const string AUTH_TYPE = "auth_type";
        /// <summary>setdata の認証方式キー（"2":Digest）</summary>
        protected const string AUTH_METHOD = "auth_method";
        /// <summary>reg_user 応答の認証種別キー（"1":ユーザー認証あり）</summary>
        protected const string REGUSER_AUTH_TYPE = "user_auth:";
        /// <summary>reg_user 応答の認証方式キー（"2" または無し:Digest）</summary>
        protected const string REGUSER_AUTH_METHOD = "auth_method:";

        /// <summary>
        /// The setdata and getinfo paths are read with GET; the adam.cgi path takes a form-encoded
        /// POST whose body is "methodName=...".
        /// </summary>
        private const string CGI_SETDATA = "/cgi-bin/setdata";
        private const string CGI_GETINFO = "/cgi-bin/getinfo";
        private const string CGI_ADAM = "/cgi-bin/adam.cgi";
        /// <summary>
        /// Content type that PostAdam sends with every adam.cgi body.
        /// </summary>
        private const string FORM = "application/x-www-form-urlencoded";

        /// <summary>同時に実行できる処理の数</summary>
        private const int EXECUTIVE_PARALLEL_MAX = 4;
        /// <summary>ファーム更新後の起動待ち（ms）と確認間隔（ms）</summary>
        private const int FIRMUP_WAIT_TIMEOUT = 1200000;
        /// <summary>
        /// 10,000 ms between polls; with the 1,200,000 ms limit this allows about 120 attempts,
        /// fewer when attempts are slow.
        /// </summary>
        private const int FIRMUP_WAIT_INTERVAL = 10000;
        /// <summary>詳細: 待ち合わせのタイムアウト</summary>
        private const int DETAIL_TIMEOUT = 5003;
        /// <summary>詳細: バージョンが変わっていない（更新済み）</summary>
        private const int DETAIL_ALREADY_UPDATED = 5020;
        #endregion

        #region インスタンス変数
        /// <summary>
        /// Static, so all DeviceCtrl instances in the process share these four slots; each instance
        /// takes at most one, tracked by m_LockExecutiveParallel.
        /// </summary>
        private static SemaphoreSlim s_semExecutiveParallel = new SemaphoreSlim(EXECUTIVE_PARALLEL_MAX);

        /// <summary>並行処理ロックを保持しているか</summary>
        protected bool m_LockExecutiveParallel;
        /// <summary>ログインユーザー名</summary>
        protected string m_strAdminUserName;
        /// <summary>ログインパスワード</summary>
        protected string m_strAdminPassword;
        /// <summary>HTTPポート番号</summary>
        protected int m_nHttpPortNo;
        /// <summary>FTPポート番号</summary>
        protected int m_nFtpPortNo;
        /// <summary>使用中の HTTP 通信</summary>
        protected ProtocolHttp stdProtHttpCommon;
        /// <summary>ファーム更新で使用中の HTTP 通信</summary>
        protected ProtocolHttp m_http;
        #endregion

        #region プロパティ
        /// <summary>機種番号</summary>
        public int ModelNo { get; set; }

        /// <summary>機器の種別</summary>
        public eSaDeviceKinds DeviceType { get; set; }

        /// <summary>初期化を伴うバージョンアップか（initial=1 を送る）</summary>
        public bool InitialVersionUP { get; set; }

        /// <summary>ファーム更新後の起動待ちに ping を使うか</summary>
        public bool ChkBoxPing { get; set; }
        #endregion

        #region コンストラクタ・デストラクタ
        /// <summary>
        /// デバイス制御を生成します。
        /// </summary>
        public DeviceCtrl()
        {
        }

        /// <summary>
        /// 保持したままのロックを解放します。
        /// </summary>
        ~DeviceCtrl()
        {
            // Gives the slot back if an instance is collected while still holding it, so the
            // shared count does not drop permanently.
            Lock(LockKids.ExecutiveParallel, false);
        }
        #endregion

        #region 戻り値
        /// <summary>
        /// 種別と詳細から戻り値を作ります。種別と詳細が等しいのはその種別の正常終了（5000/5000 など）で、ERR_NONE(0) になります。
        /// </summary>
        public static int MakeDllRetCode(int nKind, int nDetail)
        {
            // Example: kind 5007 and detail 5017 give (5007 << 16) | 5017 = 328,143,769, while
            // 5000/5000 collapses to ERR_NONE. The mask keeps a negative or oversized detail from
            // spilling into the kind bits.
            return (nKind == nDetail) ? (int)AcCommon.eErrorKind.ERR_NONE : (nKind << 16) | (nDetail & 0xFFFF);
        }

        /// <summary>
        /// 成功か（種別と詳細が等しい。通常は 0）。
        /// </summary>
        public static bool IsSuccess(int nRet)
        {
            // Compares the two 16-bit halves, so 0 counts as success and so does any code whose
            // kind equals its detail. Example: 328,143,769 has kind 5007 and detail 5017, so it
            // fails the check.
            return ((nRet >> 16) & 0xFFFF) == (nRet & 0xFFFF);
        }

        /// <summary>
        /// 詳細（下位16ビット）を取り出します。
        /// </summary>
        public static int GetDllErrDetail(int nRet)
        {
            // Any HTTP status that a failure path stored through MakeDllRetCode is read back here,
            // for example 401 for an authentication failure.
            return nRet & 0xFFFF;
        }

        /// <summary>
        /// 対応機種か。機種番号が決まっていて（-1 でない）、バージョンを返す機器を対応とします。
        /// </summary>
        public static bool IsSupportedModel(eSaDeviceKinds kind, int nModelNo, FindVersion find, string strVersion)
        {
            // kind and find are not consulted; only a non-negative model number and a non-empty
            // version string decide the result.
            return (0 <= nModelNo) && !string.IsNullOrEmpty(strVersion);
        }
        #endregion

        #region ロック
        /// <summary>
        /// 並行処理ロックを取得・解放します。保持していない時の解放は何もしません。
        /// </summary>
        protected void Lock(LockKids kind, bool bLock)
        {
            // Serialises Lock calls on the same instance, so the flag and the semaphore change
            // together.
            lock (this)
            {
                // The flag makes a repeated acquire a no-op. Without it, a second call would take
                // another slot that a single release would never return.
                if (bLock && !m_LockExecutiveParallel)
                {
                    // Blocks while four instances hold slots. It holds the instance monitor
                    // meanwhile, so a concurrent Lock call on this object waits too.
                    s_semExecutiveParallel.Wait();
                    // Set only after Wait returns, so the flag never claims a slot that was not
                    // obtained.
                    m_LockExecutiveParallel = true;
                }
                else if (!bLock && m_LockExecutiveParallel)
                {
                    // Cleared before Release, so a repeated release call finds the flag false and
                    // cannot raise the count above what was taken.
                    m_LockExecutiveParallel = false;
                    s_semExecutiveParallel.Release();
                }
            }
        }
        #endregion

        #region 情報取得
        /// <summary>
        /// 機器の HTTP 通信を作ります。
        /// </summary>
        public static ProtocolHttp CreateHttpCtrl(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, bool bHttps)
        {
            // Timeouts and retries keep ProtocolHttp's own values here; GetInfo and PostAdam
            // overwrite them afterwards.
            ProtocolHttp http = new ProtocolHttp(ipAddr, nHttpPortNo, strUser, strPass);
            if (bHttps)
            {
                // For HTTPS the host is also stored as the address text built from the raw address
                // bytes.
                http.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            return http;
        }

        /// <summary>
        /// 機器情報を取得します（60秒、再試行なし）。
        /// </summary>
        public static int GetInfo(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, string modelName,
            ref StGetInfo info, bool bHttps)
        {
            // Uses a 60,000 ms send and receive timeout, zero retries, and the Camera kind
            // whatever the device is.
            return GetInfo(eSaDeviceKinds.Camera, ipAddr, nHttpPortNo, strUser, strPass, 60 * 1000, 0, 0, modelName, ref info, bHttps);
        }

        /// <summary>
        /// 機器情報を取得します。IPv4 アドレスは InfoIpAddr と同じく第 1 オクテットが最下位バイトの数値です。
        /// </summary>
        public static int GetInfo(eSaDeviceKinds kind, int nIpAddr, int nHttpPortNo, string strUser, string strPass, ref StGetInfo info)
        {
            // The first octet is taken from the lowest byte. Example: 0x04030201 gives bytes 01,
            // 02, 03, 04, which is 1.2.3.4.
            IPAddress ipAddr = new IPAddress(new byte[] { (byte)nIpAddr, (byte)(nIpAddr >> 8), (byte)(nIpAddr >> 16), (byte)(nIpAddr >> 24) });
            return GetInfo(kind, ipAddr, nHttpPortNo, strUser, strPass, 60 * 1000, 0, 0, null, ref info, false);
        }

        /// <summary>
        /// 機器情報（/cgi-bin/getinfo）を取得します。
        /// </summary>
        /// <returns>成功:ERR_NONE、失敗:上位 ERR_EXEC_ERR、下位 HTTP ステータス</returns>
        public static int GetInfo(eSaDeviceKinds kind, IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass,
            int nTimeout, int nRetryCnt, int nRetryInterval, string modelName, ref StGetInfo info, bool bHttps)
        {
            // Each call gets a fresh client, so the timeout and retry values below affect only
            // this request.
            ProtocolHttp http = CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = nTimeout;
            http.TimeoutRecv = nTimeout;
            http.RetryCnt = nRetryCnt;
            http.RetryInterval = nRetryInterval;

            // Output slots for HttpGet; only strText is used afterwards.
            int nState = -1;
            string strText = string.Empty;
            int nRet = http.HttpGet(CGI_GETINFO, ref nState, ref strText, bHttps);
            // On failure the caller's info is left as it was, and HttpGet's return value goes into
            // the low 16 bits under ERR_EXEC_ERR.
            if (!http.IsSuccess(nRet))
            {
                return MakeDllRetCode((int)AcCommon.eErrorKind.ERR_EXEC_ERR, nRet);
            }
            // Keys missing from the reply become empty strings, not null.
            info = new StGetInfo();
            info.name = GetKeywordString2("name", strText);
            info.ver = GetKeywordString2("ver", strText);
            info.mac = GetKeywordString2("mac", strText);
            info.serialNo = GetKeywordString2("serial", strText);
            return (int)AcCommon.eErrorKind.ERR_NONE;
        }

        /// <summary>
        /// 設定ページ（/cgi-bin/setdata）を取得します。
        /// </summary>
        /// <returns>成功:ERR_NONE、失敗:HTTP ステータス</returns>
        protected int GetSetdata(IPAddress ipAddr, ref byte[] reply, bool bHttps)
        {
            // Uses the instance's port and admin credentials, so these fields must be set before
            // the call. Timeouts keep the client's own values.
            ProtocolHttp http = CreateHttpCtrl(ipAddr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, bHttps);
            int nState = -1;
            string strText = string.Empty;
            int nRet = http.HttpGet(CGI_SETDATA, ref nState, ref strText, bHttps);
            if (!http.IsSuccess(nRet))
            {
                // The raw HttpGet result is returned, not wrapped with MakeDllRetCode, so callers
                // compare it as it comes.
                return nRet;
            }
            // The reply is handed back as UTF-8 bytes of the text.
            reply = System.Text.Encoding.UTF8.GetBytes(strText);
            return (int)AcCommon.eErrorKind.ERR_NONE;
        }

        /// <summary>
        /// KMS 情報を取得します（[0]:MPRID [1]:Fidキー状態 [2]:KMSキー状態）。
        /// </summary>
        public static int GetKmsInfo(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string[] cameraId, bool bHttps)
        {
            // cameraId must already hold at least three elements. They are cleared first, so a
            // failed call leaves three empty strings.
            cameraId[0] = cameraId[1] = cameraId[2] = string.Empty;
            ProtocolHttp http = CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            int nState = -1;
            string strText = string.Empty;
            int nRet = http.HttpGet(CGI_GETINFO, ref nState, ref strText, bHttps);
            if (!http.IsSuccess(nRet))
            {
                // The same getinfo page is read as in GetInfo, but failures are mapped by CgiError
                // into the KMS-specific error values.
                return CgiError(nRet, AcCommon.Error.DeviceCtrl.GET_INFO_CGI_AUTH_ERR, AcCommon.Error.DeviceCtrl.GET_INFO_CGI_PROTOCOL_ERR);
            }
            cameraId[0] = GetKeywordString2("mprid", strText);
            cameraId[1] = GetKeywordString2("fidkey", strText);
            cameraId[2] = GetKeywordString2("kmskey", strText);
            // A key absent from the page leaves its slot empty, not null.
            return (int)AcAdmin.eErrorKind.ERR_NONE;
        }

        /// <summary>
        /// 対応機能（getCameraInfo の capability）を取得します。
        /// </summary>
        public static int GetCapability(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, ref string type, bool bHttps)
        {
            string strText = string.Empty;
            // PostAdam has already turned any success into 0, which is why the check below
            // compares with 0.
            int nRet = PostAdam(ipAddr, nHttpPortNo, strUser, strPass, "methodName=getCameraInfo", ref strText, bHttps);
            if (0 != nRet)
            {
                return CgiError(nRet, AcCommon.Error.DeviceCtrl.GET_CA_PROPTO_AUTH_ERR, AcCommon.Error.DeviceCtrl.GET_CA_PROTOCO_PROTO_ERR);
            }
            // Example: a reply containing "capability":"abc" gives "abc". A reply without that key
            // gives an empty string.
            type = GetItem(strText, "\"capability\":\"") ?? string.Empty;
            return (int)AcAdmin.eErrorKind.ERR_NONE;
        }

        /// <summary>
        /// 登録キー一覧を取得し、funcId ごとの登録キーに分けます（失敗時も空の辞書を返す）。
        /// </summary>
        /// <param name="nCount">登録キーの数</param>
        public static int GetRegKeyList(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass,
            ref int nCount, ref Dictionary<string, List<string>> dictRegKeyList, bool bHttps)
        {
            string strText = string.Empty;
            int nRet = PostAdam(ipAddr, nHttpPortNo, strUser, strPass, "methodName=getRegistrationKeyList", ref strText, bHttps);
            // On failure the parser gets null, so the out dictionary is assigned on both paths.
            dictRegKeyList = AnalyzeRegKeyList((0 == nRet) ? strText : null);
            nCount = 0;
            // The count is the total number of keys across all funcId lists. Example: lists of 2
            // and 3 keys give 5.
            foreach (List<string> keys in dictRegKeyList.Values)
            {
                nCount += keys.Count;
            }
            // The error is returned only after the dictionary and count are filled, so the caller
            // sees both even on failure.
            if (0 != nRet)
            {
                return CgiError(nRet, AcCommon.Error.DeviceCtrl.GET_REG_CGI_AUTH_ERR, AcCommon.Error.DeviceCtrl.GET_REG_CGI_PROTO_ERR);
            }
            return (int)AcAdmin.eErrorKind.ERR_NONE;
        }

        /// <summary>
        /// adam.cgi に POST します。
        /// </summary>
        /// <returns>成功:0、失敗:HTTP ステータス</returns>
        private static int PostAdam(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, string strBody, ref string strText, bool bHttps)
        {
            ProtocolHttp http = CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            // The adam.cgi calls always use 60 s timeouts.
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            int nState = -1;
            int nRet = http.HttpPost(CGI_ADAM, FORM, strBody, ref nState, ref strText);
            // Success becomes 0 so callers need not know ProtocolHttp's success codes. A failure
            // returns the raw result.
            return http.IsSuccess(nRet) ? 0 : nRet;
        }

        /// <summary>
        /// CGI の失敗を戻り値にします（401:認証エラー、その他の 4xx/5xx:ERR_INVALID_OPERATION、応答なし:通信エラー）。
        /// </summary>
        private static int CgiError(int nStatus, AcCommon.Error.DeviceCtrl authErr, AcCommon.Error.DeviceCtrl protoErr)
        {
            // 401 is reported as the caller's authentication error.
            if (HttpStatus.UNAUTHORIZED == nStatus)
            {
                return (int)authErr;
            }
            // Example: 404 / 100 = 4 and 503 / 100 = 5 both map here. Anything else, such as a
            // code that is not an HTTP status, falls through to protoErr.
            if (4 == nStatus / 100 || 5 == nStatus / 100)
            {
                return (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION;
            }
            return (int)protoErr;
        }
        #endregion

        #region 応答の解析
        /// <summary>
        /// strKey の直後から行末までを返します（見つからない時は空文字列）。
        /// </summary>
        public static string GetKeywordString(string strKey, string strText)
        {
            // Finds the first occurrence anywhere in the text, even mid-line, and matches
            // case-sensitively.
            int nTop = (strText ?? string.Empty).IndexOf(strKey, StringComparison.Ordinal);
            if (nTop < 0)
            {
                return string.Empty;
            }
            nTop += strKey.Length;
            // The value ends at the first CR or LF, or runs to the end of the text when neither
            // follows. It is not trimmed.
            int nLast = strText.IndexOfAny(new char[] { '\r', '\n' }, nTop);
            return (nLast < 0) ? strText.Substring(nTop) : strText.Substring(nTop, nLast - nTop);
        }

        /// <summary>
        /// "strKey=値" の行の値を返します（無い時は空文字列）。
        /// </summary>
        public static string GetKeywordString2(string strKey, string strText)
        {
            // Splitting on both CR and LF leaves empty entries for CRLF text; they never match and
            // are skipped.
            foreach (string line in (strText ?? string.Empty).Split('\r', '\n'))
            {
                // Requiring "=" right after the key stops "ver" from matching a "version=" line. A
                // line with leading spaces does not match. When a key repeats, the first line
                // wins.
                if (line.StartsWith(strKey + "=", StringComparison.Ordinal))
                {
                    // Surrounding whitespace is trimmed. Example: "ver=1.20 " gives "1.20".
                    return line.Substring(strKey.Length + 1).Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// strKey（"\"名前\":\"" の形）の後ろから次の '"' までを返します（無い時は null）。
        /// </summary>
        public static string GetItem(string strText, string strKey)
        {
            if (null == strText)
            {
                return null;
            }
            // The key carries its opening quote, so the value starts right after it.
            int nTop = strText.IndexOf(strKey, StringComparison.Ordinal);
            if (nTop < 0)
            {
                return null;
            }
            nTop += strKey.Length;
            // The value ends at the next double quote. Example: "cameraId":"X1" gives X1. A
            // missing closing quote gives null.
            int nLast = strText.IndexOf('"', nTop);
            return (nLast < 0) ? null : strText.Substring(nTop, nLast - nTop);
        }

        /// <summary>
        /// getCameraId の応答から cameraId を取り出します。
        /// </summary>
        public void AnalyzeCameraId(string strText, ref string cameraId)
        {
            // A missing or unterminated cameraId becomes an empty string.
            cameraId = GetItem(strText, "\"cameraId\":\"") ?? string.Empty;
        }

        /// <summary>
        /// "メジャー.マイナー" のバージョンを分けます（例 "9.99" → 9, 99、"4.10" → 4, 10）。数字でない部分は 0 です。
        /// </summary>
        public static void SplitVersion(string strVersion, ref int nMajor, ref int nMinor)
        {
            // Null becomes one empty part, so parts[0] always exists.
            string[] parts = (strVersion ?? string.Empty).Split('.');
            nMajor = ParseDigits(parts[0]);
            // Parts after the second are ignored. Example: "1.2.3" gives 1 and 2; "7" gives minor
            // 0.
            nMinor = (1 < parts.Length) ? ParseDigits(parts[1]) : 0;
        }

        /// <summary>
        /// Reads only the leading decimal digits. Example: "12a" gives 12, "v2" gives 0, and ""
        /// gives 0.
        /// </summary>
        private static int ParseDigits(string strText)
        {
            int nValue = 0;
            foreach (char c in strText)
            {
                if (c < '0' || '9' < c)
                {
                    break;
                }
                nValue = nValue * 10 + (c - '0');
            }
            return nValue;
        }
        #endregion

        #region ファームウェア更新
        /// <summary>
        /// 送信タイムアウト（ms）: 60秒に、ファイル 100KB ごとに1秒を足します。
        /// </summary>
        protected int CalculateVersionUpSendTimeout(string strFile)
        {
            // Integer division truncates. Example: a 1,048,576-byte file gives 10 extra seconds,
            // so 70,000 ms; files under 102,400 bytes get the bare 60,000 ms. The file must exist
            // for its length to be read.
            return 60000 + (int)(new FileInfo(strFile).Length / 102400) * 1000;
        }

        /// <summary>
        /// 2段階送信の表を選びます。送信表は現在のファームウェアのメジャー番号（4 以上は 4）で決まります。
        /// </summary>
        /// <returns>0:表を使わない 1:表を使う</returns>
        protected int FirmUploadTwoStepModelContentCheck(string modelName, string strCurFirmVer, ref int sendOption)
        {
            // With no current version, sendOption is left untouched and 0 is returned.
            if (string.IsNullOrEmpty(strCurFirmVer))
            {
                return 0;
            }
            int nMajor = 0;
            int nMinor = 0;
            SplitVersion(strCurFirmVer, ref nMajor, ref nMinor);
            // Example: "5.02" gives 4, "3.10" gives 3, and "x.1" gives 0.
            sendOption = Math.Min(nMajor, 4);
            return 1;
        }

        /// <summary>
        /// ファーム更新後の起動を待ちます（ping と情報取得、20分、10秒ごと）。
        /// </summary>
        protected int WaitForEndofUpdateFirmware(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, bool bHttps)
        {
            // 1,200,000 ms is 20 minutes, checked every 10,000 ms with ping first.
            return WaitForAnswer(ipAddr, nHttpPortNo, strUser, strPass, FIRMUP_WAIT_TIMEOUT, FIRMUP_WAIT_INTERVAL, true, bHttps);
        }

        /// <summary>
        /// 再起動の完了を待ちます（ping と情報取得）。
        /// </summary>
        protected int WaitForReboot(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, int nTimeout, int nInterval, bool bHttps)
        {
            return WaitForAnswer(ipAddr, nHttpPortNo, strUser, strPass, nTimeout, nInterval, true, bHttps);
        }

        /// <summary>
        /// 再起動の完了を情報取得だけで待ちます。
        /// </summary>
        protected int WaitForRebootNotPing(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, int nTimeout, int nInterval, bool bHttps)
        {
            // Used where ping cannot be relied on; only a successful getinfo counts as the device
            // being up.
            return WaitForAnswer(ipAddr, nHttpPortNo, strUser, strPass, nTimeout, nInterval, false, bHttps);
        }

        /// <summary>
        /// 機器が情報取得に答えるまで nInterval ごとに確かめます。
        /// </summary>
        /// <returns>成功:5000/5000、タイムアウト:ERR_EXEC_ERR/5003</returns>
        private int WaitForAnswer(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass, int nTimeout, int nInterval, bool bPing, bool bHttps)
        {
            // The deadline is fixed once, before the first attempt.
            DateTime limit = DateTime.Now.AddMilliseconds(nTimeout);
            while (true)
            {
                // With ping on, getinfo is tried only after an echo reply, which avoids waiting
                // out a 60 s HTTP timeout on a silent host.
                if (!bPing || IsPingAlive(ipAddr))
                {
                    StGetInfo info = null;
                    if (IsSuccess(GetInfo(ipAddr, nHttpPortNo, strUser, strPass, null, ref info, bHttps)))
                    {
                        // This is ERR_NONE, because kind and detail are equal.
                        return MakeDllRetCode(5000, 5000);
                    }
                }
                // The deadline is checked after an attempt, so even a 0 timeout gets one try. One
                // slow attempt can push the total past nTimeout by up to its 60 s HTTP timeout.
                if (DateTime.Now >= limit)
                {
                    return MakeDllRetCode((int)AcCommon.eErrorKind.ERR_EXEC_ERR, DETAIL_TIMEOUT);
                }
                // Sleeps the calling thread between attempts.
                Thread.Sleep(nInterval);
            }
        }

        private static bool IsPingAlive(IPAddress ipAddr)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    // Each echo waits up to 1,000 ms.
                    return IPStatus.Success == ping.Send(ipAddr, 1000).Status;
                }
            }
            catch (PingException)
            {
                // Only PingException is mapped to "not alive"; other exceptions reach the caller.
                return false;
            }
        }

        /// <summary>
        /// 更新後のバージョンを読み、更新前と比べます。
        /// </summary>
        /// <returns>変わった:5000/5000、同じ:ERR_EXEC_ERR/5020、取得失敗:GetInfo の戻り値</returns>
        protected int CheckChangedFirmwareVersion(IPAddress ipAddr, int nHttpPortNo, string strUser, string strPass,
            string strCurFirmVer, string modelName, bool bHttps, ref string curFirmVer)
        {
            StGetInfo info = null;
            // Reads the version with the same 60 s single-try GetInfo. A failure is returned as
            // GetInfo gave it, and curFirmVer is left unchanged.
            int nRet = GetInfo(ipAddr, nHttpPortNo, strUser, strPass, modelName, ref info, bHttps);
            if (!IsSuccess(nRet))
            {
                return nRet;
            }
            curFirmVer = info.ver;
            // Ordinal string equality. Example: "1.20" before and "1.20" after gives
            // ERR_EXEC_ERR/5020; "1.30" after gives success.
            if (curFirmVer == strCurFirmVer)
            {
                return MakeDllRetCode((int)AcCommon.eErrorKind.ERR_EXEC_ERR, DETAIL_ALREADY_UPDATED);
            }
            return MakeDllRetCode(5000, 5000);
        }
        #endregion

        #region プロパティの取得
        /// <summary>
        /// 機器の設定を取得します。この機器では対応していません（5007/5017）。
        /// </summary>
        public virtual int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo,
            String userName, String password,
            string rootSavePath, string modelName, ref string fileName, ref StGetInfo getInfo, bool bHttps)
        {
            // Virtual so a subclass can supply a real download. This base returns 328,143,769
            // (5007 << 16 | 5017) without contacting the device.
            return MakeDllRetCode(5007, 5017);
        }
        #endregion
    }
}
