/*
 * Pushes firmware or application packages to a camera over HTTP or HTTPS and fetches its setup
 * file. The firmware path first reads the camera's authentication settings, through GetSetdata
 * and, when that page is missing, /cgi-bin/reg_user. From them it decides whether a temporary
 * reg_user registration (user=1, later user=0) is needed and whether the upload uses Basic
 * authentication. It then uploads to /cgi-bin/upload and waits for the camera to come back. The
 * application path posts to adam_install.cgi and then sleeps for a fixed time. Both hold the
 * ExecutiveParallel lock only around HTTP work, replace the shared stdProtHttpCommon field at each
 * step, and turn exceptions into MakeDllRetCode results.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// システム情報の取得・設定だけを受け持つ
    /// </summary>
    public partial class CamCtrl : DeviceCtrl
    {
        /// <summary>
        /// ファームウェアアップデート[KMS]
        /// </summary>
        /// <param name="iPAddr">入力データ</param>
        /// <param name="nHttpPortNo">カメラのHTTPポート番号</param>
        /// <param name="strUserName">カメラログインユーザー名</param>
        /// <param name="strPassword">カメラログインパスワード</param>
        /// <param name="strExtentionFile">指定ファームウェアファイル</param>
        /// <param name="modelName">モデル名：WVSPWR532L/WJSP161/WJSPWR531(※WJSPWR531はモデル切り出しを行わない仕様の為追記)</param>
        /// <returns>true:成功,false:失敗</returns>
        public virtual int UpdateKmsApplication(IPAddress iPAddr, int nHttpPortNo, String strUserName, String strPassword,
            string strExtentionFile, string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            // Cleared when the camera reports that registration is needed. While it is false,
            // user=1 is posted before the upload and the finally block posts user=0, so these two
            // requests bracket the update.
            bool bFlgPass = true;

            int retValue;

            int nFlg = 2;

            // Passed to HttpPostFirmUp to choose Basic authentication for the upload. It is
            // cleared when the settings cannot be read (NOT_FOUND) or when the reported method is
            // "2" or empty.
            bool bAuthBasic = true;

            // Computed before the try so that both catch blocks can log the address.
            string ipString = (AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()));


            try
            {
                // Taken before any HTTP traffic. It is released explicitly once the upload
                // finishes, and again in finally only if it is still held.
                Lock(LockKids.ExecutiveParallel, true);

                // Credentials and port are stored on the instance before GetSetdata, which is
                // given no credentials as arguments.
                m_strAdminUserName = strUserName;
                m_strAdminPassword = strPassword;
                m_nHttpPortNo = nHttpPortNo;

                // HTTP の接続方式を取得する
                // WEBと同じ仕組み真似しとく
                bool bQueryRegUser;
                Byte[] bytesReplyPadding = null;
                // A NOT_FOUND result is not fatal: registration is then assumed to be needed,
                // Basic authentication is dropped and /cgi-bin/reg_user is queried instead. Any
                // other failure returns its code at once, and finally still runs.
                retValue = GetSetdata(iPAddr, ref bytesReplyPadding, bHttps);
                if (IsSuccess(retValue) == false)
                {
                    if (HttpStatus.NOT_FOUND != retValue)
                    {
                        return retValue;
                    }
                    bFlgPass = false;
                    bAuthBasic = false;
                    bQueryRegUser = true;
                }
                else
                {
                    // The settings reply is decoded as UTF-8 and searched with GetKeywordString2
                    // for the AUTH_TYPE and AUTH_METHOD values.
                    String strReply = Encoding.UTF8.GetString(bytesReplyPadding);
                    String strTemp = string.Empty;
                    String strAuthMethod = string.Empty;
                    strTemp = GetKeywordString2(AUTH_TYPE, strReply);
                    // AUTH_TYPE "0" means a registration is required, so bFlgPass is cleared and
                    // the user=1/user=0 pair will be sent.
                    if (strTemp == "0")
                    {
                        bFlgPass = false;
                        nFlg = 1;
                    }
                    else
                    {
                        nFlg = (strTemp == "1") ? 1 : nFlg;
                    }

                    strAuthMethod = GetKeywordString2(AUTH_METHOD, strReply);
                    // A method of "2", or no method value at all, turns Basic authentication off
                    // for the upload; any other value keeps it. nFlg is decremented on every
                    // branch.
                    if (strAuthMethod == "2")
                    {
                        bAuthBasic = false;
                        nFlg--;
                    }
                    else if (strAuthMethod == string.Empty)
                    {
                        bAuthBasic = false;
                        nFlg--;
                    }
                    else
                    {
                        nFlg--;
                    }

                    bQueryRegUser = (2 == nFlg);
                }

                if (bQueryRegUser)
                {
                    // Each HTTP step creates a fresh ProtocolHttp and stores it in the shared
                    // stdProtHttpCommon field, replacing the object used by the previous step.
                    ProtocolHttp stdHttp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                    stdProtHttpCommon = stdHttp;

                    // With HTTPS, the host address is set to the text form of the camera address.
                    if (bHttps == true ) { stdProtHttpCommon.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()); } //HTTPS対応
                    int retHttpState = -1;
                    String httpGetResult = string.Empty;

                    String mUriPostData = string.Empty;
                    // An empty-body POST reads the current registration state. NOT_FOUND again
                    // means registration is needed without Basic authentication; any other failure
                    // returns immediately.
                    retValue = stdProtHttpCommon.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", mUriPostData, ref retHttpState, ref httpGetResult, bHttps);
                    if (stdProtHttpCommon.IsSuccess(retValue) == false)
                    {
                        if (HttpStatus.NOT_FOUND != retValue)
                        {
                            return retValue;
                        }
                        bFlgPass = false;
                        bAuthBasic = false;
                    }
                    else
                    {
                        bFlgPass = true;
                        bAuthBasic = true;
                        String strAuthType = string.Empty;
                        String strAuthMethod = string.Empty;
                        // The reg_user reply is parsed with GetKeywordString and spaces are
                        // removed. For example, " 1 " becomes "1" and keeps bFlgPass true, while
                        // any other type clears it; a method of "2" or empty clears bAuthBasic.
                        strAuthType = GetKeywordString(REGUSER_AUTH_TYPE, httpGetResult);
                        strAuthType = strAuthType.Replace(" ", "");
                        if (strAuthType != "1")
                        {
                            bFlgPass = false;
                        }

                        strAuthMethod = GetKeywordString(REGUSER_AUTH_METHOD, httpGetResult);
                        strAuthMethod = strAuthMethod.Replace(" ", "");
                        if (strAuthMethod == "2" || strAuthMethod == string.Empty)
                        {
                            bAuthBasic = false;
                        }
                    }
                }

                if (false == bFlgPass)
                {
                    ProtocolHttp stdHttpLog = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    stdProtHttpCommon = stdHttpLog;
                    if (bHttps == true ) { stdProtHttpCommon.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()); } //HTTPS対応
                    int retHttpStateLog = -1;
                    String httpGetResultLog = string.Empty;
                    // Registers for the update; the matching user=0 request is sent from the
                    // finally block.
                    String mUriPostDataLog = "user=1";
                    retValue = stdProtHttpCommon.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", mUriPostDataLog, ref retHttpStateLog, ref httpGetResultLog, bHttps);
                    // The status of the user=1 POST is not checked: retValue is overwritten with
                    // 5000/5000, so the update continues whatever the registration returned.
                    retValue = MakeDllRetCode(5000, 5000); //OK

                    CamCtrl.StGetInfo stGetInfo = null;
                    CamCtrl.GetInfo(iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref stGetInfo, bHttps);
                }

                // beginSend times the upload for the debug line after /cgi-bin/upload, and is
                // later reset to time the reboot wait.
                DateTime beginSend = DateTime.Now;
                ProtocolHttp stdProtHttpFimUp = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                stdProtHttpCommon = stdProtHttpFimUp;
                if (bHttps == true ) { stdProtHttpCommon.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()); } //HTTPS対応
                int retHttpStateFirmUp = -1;
                String httpGetResultFirmUp = string.Empty;

                // The send timeout comes from CalculateVersionUpSendTimeout, and the receive
                // timeout is set to the same value. stdProtHttpCommon and stdProtHttpFimUp refer
                // to the same object here.
                int time = CalculateVersionUpSendTimeout(strExtentionFile);
                stdProtHttpCommon.TimeoutSend = time;
                stdProtHttpFimUp.TimeoutRecv = stdProtHttpCommon.TimeoutSend;

                // リクエストヘッダの作成
                List<HttpContent> contents = new List<HttpContent>();

                // 対象のカメラにファームウェアファイルを送信する
                Debug.WriteLine(string.Format("IP:{0} Now Sending... new firmware data! Send timeout:{1}", ipString, time));
                // The multipart body carries the firmware file in the field "pics" and a string
                // field "initial" with value 0.
                contents.Add(new HttpContent(ProtocolHttp.ContentType.FILE, "pics", strExtentionFile, ProtocolHttp.EncryptType.NONE));
                contents.Add(new HttpContent(ProtocolHttp.ContentType.STRING, "initial", 0, ProtocolHttp.EncryptType.NONE));

                string ipStrKmsInstall = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());

                AcCommon.SharedInstance.AppLog.Write(string.Format("IP:{0} before /cgi-bin/upload.", ipStrKmsInstall));

                // bAuthBasic, chosen earlier, selects the authentication scheme. On failure, the
                // HTTP status becomes the detail of the thrown 28047 code, which the catch below
                // returns, so no reboot wait happens.
                retValue = stdProtHttpCommon.HttpPostFirmUp("/cgi-bin/upload", contents.AsReadOnly(), strExtentionFile, ref retHttpStateFirmUp, ref httpGetResultFirmUp, bAuthBasic);
                if (stdProtHttpCommon.IsSuccess(retValue) == false)
                {
                    AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", stdProtHttpCommon.UriText, "upload", retHttpStateFirmUp, httpGetResultFirmUp, stdProtHttpCommon.LastOsError));
                    throw new AcCommon.AdminConsoleException(MakeDllRetCode(28047, retHttpStateFirmUp));
                }

                AcCommon.SharedInstance.AppLog.Write(string.Format("IP:{0} after /cgi-bin/upload.", ipStrKmsInstall));

                TimeSpan sendTime = DateTime.Now - beginSend;
                DateTime now = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} ファームウェアファイル送信所要時間:{2}   Now waiting for reboot...", now.ToString(), ipStrKmsInstall, sendTime.ToString()));

                //ファーム更新中を含むHTTP関連の処理が全て終了した時点で、
                //他のHTTP通信が発生しないと仮定して、ロックを解除.
                //※ ロックをかけたままにして、本メソッド終了後のデストラクタでアンロックするのでは、
                //   カメラのリブート完了への待ち合わせが、カメラ全体の初期化のロックとなってしまっている.
                //   具体的には、他カメラで接続エラー発生がありカメラ情報リトライが走っている時に、
                //   本メソッドがロックを保持しているとそちらの待ち合わせが発生する。
                Lock(LockKids.ExecutiveParallel, false);

                // beginSend restarts here, so periodTime0 measures only the 60 s sleep plus
                // WaitForEndofUpdateFirmware.
                DateTime time1 = DateTime.Now;
                beginSend = time1;

                // A fixed 60,000 ms pause comes before WaitForEndofUpdateFirmware starts checking
                // the camera. The lock is already released, so other cameras are not held up
                // during it.
                Thread.Sleep(60000);

                // If the wait fails, its own code is replaced with 28047/28056.
                retValue = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                if (IsSuccess(retValue) == false)
                {
                    retValue = MakeDllRetCode(28047, 28056);
                    return retValue;
                }

                TimeSpan periodTime0 = (DateTime.Now - beginSend);
                DateTime delayTime = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} ファーム更新に伴う、カメラの自発的再起動待ち所要時間:{2}", delayTime.ToString(), ipStrKmsInstall, periodTime0.ToString()));
                // 28000/28000 is this method's OK code, while upload and wait failures carry 28047
                // as the main code.
                retValue = MakeDllRetCode(28000, 28000); //OK
            }
            catch (AdminConsoleException ex)
            {
                //カメラが動作中の場合を含む
                retValue = ex.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateKmsApplicationError:{1}", ipString, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            catch (Exception ex)
            {
                //StdProtocol生成時の例外等
                retValue = MakeDllRetCode(28047, 28002);
                Debug.WriteLine(string.Format("IP:{0} UpdateKmsApplicationError:{1}", ipString, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {

                // Runs on every exit, including early returns and exceptions. When bFlgPass is
                // false, user=0 is posted, even if an earlier return meant user=1 was never sent.
                // Its result is ignored and does not change retValue.
                if (!bFlgPass)
                {
                    ProtocolHttp stdHttpLog = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                    stdProtHttpCommon = stdHttpLog;
                    if (bHttps == true ) { stdProtHttpCommon.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()); } //HTTPS対応
                    int retHttpStateLog = -1;
                    String httpGetResultLog = string.Empty;
                    String mUriPostDataLog = "user=0";
                    stdProtHttpCommon.HttpPost("/cgi-bin/reg_user", "application/x-www-form-urlencoded", mUriPostDataLog, ref retHttpStateLog, ref httpGetResultLog, bHttps);
                }
                // The lock is normally released before the reboot wait. This flag check avoids
                // releasing it a second time, yet still releases it when an early return or
                // exception skipped that point.
                if (m_LockExecutiveParallel == true)
                {
                    Lock(LockKids.ExecutiveParallel, false);
                }
            }

            return retValue;
        }

        /// <summary>
        /// ファームウェアアップデート2
        /// </summary>
        /// <param name="iPAddr">入力データ</param>
        /// <param name="nHttpPortNo">カメラのHTTPポート番号</param>
        /// <param name="strUserName">カメラログインユーザー名</param>
        /// <param name="strPassword">カメラログインパスワード</param>
        /// <param name="strExtentionFile">指定ファームウェアファイル</param>
        /// <returns>true:成功,false:失敗</returns>
        public virtual int UpdateKmsApplicationS2(IPAddress iPAddr, int nHttpPortNo, String strUserName, String strPassword,
            string strExtentionFile, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int retValue;


            // Computed before the try so that both catch blocks can log the address.
            string ipString = (AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()));


            try
            {
                // Uses the same lock pattern as UpdateKmsApplication: released after the upload,
                // and in finally only if it is still held.
                Lock(LockKids.ExecutiveParallel, true);

                int retHttpState = -1;
                String httpGetResult = string.Empty;

                DateTime beginSend = DateTime.Now;

                // No settings query, reg_user registration or instance credential fields are
                // involved here; the credentials travel only in this ProtocolHttp.
                ProtocolHttp stdHttpInstall = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                stdProtHttpCommon = stdHttpInstall;
                if (bHttps == true ) { stdProtHttpCommon.HostAddressHttps = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()); } //HTTPS対応

                // The send and receive timeouts both come from CalculateVersionUpSendTimeout for
                // the package file.
                int time = CalculateVersionUpSendTimeout(strExtentionFile);
                stdProtHttpCommon.TimeoutSend = time;
                stdHttpInstall.TimeoutRecv = stdProtHttpCommon.TimeoutSend;

                // リクエストヘッダの作成
                List<HttpContent> contents = new List<HttpContent>();

                // 対象のカメラにファームウェアファイルを送信する
                Debug.WriteLine(string.Format("IP:{0} Now Sending... new Application file! Send timeout:{1}", ipString, time));

                // The multipart fields are methodName=installApplication and applicationPackage.
                // The package field carries only the file name, while the full path is passed to
                // HttpPost separately as the file to send.
                contents.Add(new HttpContent(ProtocolHttp.ContentType.STRING, "methodName", "installApplication", ProtocolHttp.EncryptType.NONE));

                contents.Add(new HttpContent(ProtocolHttp.ContentType.FILE, "applicationPackage", Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.NONE));

                string ipStrKmsInstall = AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes());
                AcCommon.SharedInstance.AppLog.Write(string.Format("IP:{0} before /cgi-bin/adam.cgi?methodName=installApplication&applicationPackage=", ipStrKmsInstall));

                // This HttpPost overload is given no HTTPS flag and no authentication-scheme
                // argument, unlike HttpPostFirmUp in the firmware path.
                retValue = stdProtHttpCommon.HttpPost("/cgi-bin/adam_install.cgi", contents.AsReadOnly(), strExtentionFile, ref retHttpState, ref httpGetResult);

                // A result of exactly 500 is let through, so the method goes on to the wait and
                // reports OK. Any other failure is thrown as 28047 with the HTTP status as its
                // detail.
                if (stdProtHttpCommon.IsSuccess(retValue) == false && retValue != 500)
                {
                    AcCommon.SharedInstance.AppLog.Write(string.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", stdProtHttpCommon.UriText, "upload", retHttpState, httpGetResult, stdProtHttpCommon.LastOsError));
                    throw new AcCommon.AdminConsoleException(MakeDllRetCode(28047, retHttpState));
                }

                AcCommon.SharedInstance.AppLog.Write(string.Format("IP:{0} after /cgi-bin/adam.cgi?methodName=installApplication&applicationPackage=", ipStrKmsInstall));

                TimeSpan sendTime = DateTime.Now - beginSend;
                DateTime now = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} アプリケーションファイル送信所要時間:{2}   Now waiting for reboot...", now.ToString(), ipStrKmsInstall, sendTime.ToString()));

                //ファーム更新中を含むHTTP関連の処理が全て終了した時点で、
                //他のHTTP通信が発生しないと仮定して、ロックを解除.
                //※ ロックをかけたままにして、本メソッド終了後のデストラクタでアンロックするのでは、
                //   カメラのリブート完了への待ち合わせが、カメラ全体の初期化のロックとなってしまっている.
                //   具体的には、他カメラで接続エラー発生がありカメラ情報リトライが走っている時に、
                //   本メソッドがロックを保持しているとそちらの待ち合わせが発生する。
                Lock(LockKids.ExecutiveParallel, false);

                // beginSend is reset so that periodTime0 covers only the fixed sleep.
                DateTime time1 = DateTime.Now;
                beginSend = time1;

                //リブートに入るまで、１０秒くらいといわれているため、
                //再起動を通知したリターンを待ち合わせするWAIT処理を廃止
                //安定性設計部から情報提供
                Thread.Sleep(10000);

                TimeSpan periodTime0 = (DateTime.Now - beginSend);
                DateTime delayTime = DateTime.Now;
                Debug.WriteLine(string.Format("{0} IP:{1} アプリケーション追加に伴う、カメラの自発的再起動待ち所要時間:{2}", delayTime.ToString(), ipStrKmsInstall, periodTime0.ToString()));

                // The camera is not checked after the sleep, so reaching this line yields
                // 28000/28000.
                retValue = MakeDllRetCode(28000, 28000); //OK
            }
            catch (AdminConsoleException ex)
            {
                //カメラが動作中の場合を含む
                retValue = ex.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateKmsApplicationError:{1}", ipString, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            catch (Exception ex)
            {
                //StdProtocol生成時の例外等
                retValue = MakeDllRetCode(28047, 28002);
                Debug.WriteLine(string.Format("IP:{0} UpdateKmsApplicationError:{1}", ipString, ex.ToString()));
                SharedInstance.AppLog.Write(ex.ToString());
            }
            finally
            {
                if (m_LockExecutiveParallel == true)
                {
                    Lock(LockKids.ExecutiveParallel, false);
                }
            }

            return retValue;
        }

        /// <summary>
        /// プロパティの取得
        /// </summary>
        /// <param name="iPAddr">入力データ</param>
        /// <param name="httpPortNo">カメラのHTTPポート番号</param>
        /// <param name="ftpPortNo">カメラのFTPポート番号</param>
        /// <param name="userName">カメラログインユーザー名</param>
        /// <param name="password">カメラログインパスワード</param>
        /// <param name="rootSavePath">保存先フォルダ</param>
        /// <param name="fileName">出力ファイル名</param>
        /// <returns></returns>
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo,
            String userName, String password,
            string rootSavePath, string modelName, ref string fileName, ref StGetInfo getInfo
            , [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int nRet = 0;
            string strModelName;

            try
            {
                // Credentials and both ports are stored on the instance, because DownloadSetupFile
                // receives no credentials or ports as arguments.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;

                //カメラ名_IPアドレス_vバージョン
                strModelName = string.Format("{0:s}_{1:s}_v{2:s}", getInfo.name, AcCommon.ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);

                // strModelName is built from getInfo as name_address_vversion; for example, name
                // "Cam1" and ver "2.10" give Cam1_<address text>_v2.10. It is passed as the file
                // name without extension. A null getInfo throws NullReferenceException, which the
                // general catch turns into 5007/5002.
                nRet = DownloadSetupFile(iPAddr, rootSavePath, strModelName, bHttps);
                if (!IsSuccess(nRet))
                {
                    // The code from DownloadSetupFile is thrown so that the AdminConsoleException
                    // catch returns it unchanged.
                    throw new AdminConsoleException(nRet);
                }

                // 5000/5000 is this method's OK code.
                nRet = MakeDllRetCode(5000, 5000); //OK

            }
            catch (AdminConsoleException ex)
            {
                Debug.WriteLine(ex.ToString());
                //カメラが動作中の場合を含む
                nRet = ex.ErrorCode;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                //StdProtocol生成時の例外等
                nRet = MakeDllRetCode(5007, 5002);
            }

            return nRet;
        }

        #region オーバーロード
        /// <summary>
        /// プロパティの取得
        /// </summary>
        /// <param name="ipAddr">対象カメラのIPアドレス</param>
        /// <param name="strWinSavePath">保存先を作成する上位の親フォルダ</param>
        /// <param name="strWinSaveFileName">保存される際のファイル名(拡張子無し)</param>
        /// <returns></returns>
        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName,
            [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int nRet;
            // Returns the fixed code 5007/5017 without touching the camera or the paths. The
            // method is virtual, so a derived class can supply the actual download.
            nRet = MakeDllRetCode(5007, 5017);
            return nRet;
        }

        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName)
        {
            int nRet;
            // This overload, without the HTTPS flag, returns the same fixed code 5007/5017.
            nRet = MakeDllRetCode(5007, 5017);
            return nRet;
        }
        #endregion
    }
}
