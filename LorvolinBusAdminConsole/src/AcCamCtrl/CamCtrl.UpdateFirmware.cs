/*
 * Uploads one or two firmware files to a camera with HTTP POST to /cgi-bin/upload, waits for the
 * camera to restart after each upload, checks the version it reports afterwards, and, for some
 * models, runs /cgi-bin/initial?cmd=html and waits for one more restart. Before any traffic, the
 * file extensions, the versions read from both files, ModelNo and the send_option from
 * FirmUploadTwoStepModelContentCheck decide which files go, in what order, and how many (cntsend).
 * The upload loop releases the ExecutiveParallel lock while the camera restarts and takes it again
 * after the loop. Helper calls and exceptions are all turned into one int DLL return code, and the
 * finally block releases the lock when m_LockExecutiveParallel is still set.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
//------ Bus
using Lorvolin.Bus.AdminConsole.AcCommon;
using ProtocolHttp = Lorvolin.Bus.AdminConsole.AcProtocol.ProtocolHttp;
using HttpContent = Lorvolin.Bus.AdminConsole.AcProtocol.HttpContent;
using WebResult = Lorvolin.Bus.AdminConsole.AcProtocol.WebResult;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// デバイスコントロール
    /// </summary>
    public partial class CamCtrl
    {
        #region Public methods

        /// <summary>
        /// Returns a DLL return code: MakeDllRetCode(5000, 5000) on success; the version-check code
        /// when its detail is 5020; the failing code from a reboot wait; or the code taken from a
        /// caught exception.
        /// </summary>
        public virtual int UpdateFirmware(IPAddress iPAddr, int nHttpPortNo, String strUserName, String strPassword, string strCurFirmVer, string strFirmDataFile, string strBinDataFile, string modelName, [MarshalAs(UnmanagedType.U1)] bool bHttps, [MarshalAs(UnmanagedType.U1)] bool bAuth)
        {

            int httpStatus;                                         // HTTP ステータスコード
            String httpResponse;                                    // HTTP レスポンス内容
            // Holds the return code of the latest helper call, and after a catch it holds the code
            // this method returns.
            int resstatus;
            WebResult webResult = null;
            ProtocolHttp http = null;                               // HTTPプロトコル
            List<HttpContent> list = null;                          // HTTPPOST用の可変引数リスト用のオブジェクト
            AdminConsoleException aceException = null;              // AdminConsoleExceptionのキャッチ用
            Exception exception = null;
            // Dotted IP text used only in the log and debug lines.
            string ipAddrStr = ConvertIp.ToString(iPAddr.GetAddressBytes());
            int retryCnt = 0;
            // By default the firmware file is at index 0 and the bin file at index 1. With cntsend
            // at one, only index 0 is sent unless a branch below raises cntsend.
            string[] fileNames = { strFirmDataFile, strBinDataFile };
            string extensionfd = Path.GetExtension(strFirmDataFile);
            string extensionbd = Path.GetExtension(strBinDataFile);
            int cntsend = DEVICECONTROL_NUM_ONE;
            ResultCheckFirmwareFileName rcf = null;
            ResultCheckFirmwareFileName rcf1 = null;

            // The order and count are recalculated only when a bin file path is given and that
            // file exists. Otherwise only strFirmDataFile is sent.
            if ((!(string.IsNullOrEmpty(strBinDataFile))) && (File.Exists(strBinDataFile) == true))
            {
                rcf = null;
                rcf1 = null;
                // Both files are checked as FIRMWARE type. rcf receives the bin file's result and
                // rcf1 the firmware file's result, and their Version strings drive the choices
                // below.
                VersionUpFile vuBin = new VersionUpFile(strBinDataFile);
                VersionUpFile vuFirm = new VersionUpFile(strFirmDataFile);
                vuBin.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.FIRMWARE, ref rcf);
                vuFirm.CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType.FIRMWARE, ref rcf1);
                // Both files are images; extensions are compared without regard to case.
                if (0 == string.Compare(extensionfd, ".img", true, System.Globalization.CultureInfo.CurrentCulture) && 0 == string.Compare(extensionbd, ".img", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    // Takes the first four characters of the bin file's version, so a version
                    // beginning "1.25" gives "1.25" to compare against the camera's current
                    // version.
                    string LostImgVer = rcf.Version.Substring(0, 4);                                      //ファーム入れた後のバージョン
                    int send_option = -1;
                    // Returns nonzero when the send_option table below applies, and sets
                    // send_option by ref. It is called even when the model-range branch is taken
                    // instead.
                    int ret_result = FirmUploadTwoStepModelContentCheck(modelName, strCurFirmVer, ref send_option);
                    // && binds tighter than ||, so models 97–104 are paired with the "1.30" limit
                    // and models 116–118 with the "1.04" limit. Both are string comparisons of the
                    // current version.
                    if ((97 <= ModelNo && ModelNo <= 104) && strCurFirmVer.CompareTo("1.30") < 0
                        || (116 <= ModelNo && ModelNo <= 118) && strCurFirmVer.CompareTo("1.04") < 0
                        )
                    {
                        // When the camera's current version sorts before the bin file's version,
                        // the bin image is sent first and the firmware image second. For example,
                        // current "1.20" against "1.25" gives two sends. Otherwise only the
                        // firmware image is sent.
                        if (0 > strCurFirmVer.CompareTo(LostImgVer))
                        {
                            fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                            fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strFirmDataFile;
                            cntsend = DEVICECONTROL_NUM_TWO;
                        }
                    }
                    else if (ret_result != 0)
                    {
                        // Bin holds the major and minor of the bin file (rcf); Pav holds those of
                        // the firmware file (rcf1).
                        int frommajorBin = 0;
                        int fromminorBin = 0;
                        int frommajorPav = 0;
                        int fromminorPav = 0;
                        SplitVersion(rcf.Version, ref frommajorBin, ref fromminorBin);
                        SplitVersion(rcf1.Version, ref frommajorPav, ref fromminorPav);
                        // Option 2: when the firmware file is 9.99, only the bin file is sent,
                        // provided its major and minor are both nonzero. When the bin file is
                        // 9.99, only the firmware file is sent. Clearing index 1 changes nothing
                        // sent, because cntsend stays at one; any other case keeps the default of
                        // sending the firmware file alone.
                        if (2 == send_option)
                        {
                            if (9 == frommajorPav && 99 == fromminorPav)
                            {
                                if (0 != frommajorBin && 0 != fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else if (9 == frommajorBin && 99 == fromminorBin)
                            {
                                fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                            }
                        }
                        else if (4 == send_option)
                        {
                            if (9 == frommajorPav && 99 == fromminorPav)
                            {
                                if (0 != frommajorBin && 0 != fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else if (9 == frommajorBin && 99 == fromminorBin)
                            {
                                fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                            }
                        }
                        else if (1 == send_option)
                        {
                            // Firmware 9.99 with a bin version up to 4.9 (major below 4, or
                            // 4.0–4.9): send only the bin file.
                            if (9 == frommajorPav && 99 == fromminorPav)
                            {
                                if (4 > frommajorBin || (4 == frommajorBin && 0 <= fromminorBin && 9 >= fromminorBin))
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else if (4 == frommajorPav && 0 <= fromminorPav && 9 >= fromminorPav)
                            {
                                if (9 == frommajorBin && 99 == fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                                else if (4 < frommajorBin || (4 == frommajorBin && 9 < fromminorBin))
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strBinDataFile;
                                    cntsend = DEVICECONTROL_NUM_TWO;
                                }
                            }
                            else if (4 > frommajorPav)
                            {
                                if (9 == frommajorBin && 99 == fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else
                            {
                                if (4 == frommajorBin && 0 <= fromminorBin && 9 >= fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strFirmDataFile;
                                    cntsend = DEVICECONTROL_NUM_TWO;
                                }
                            }
                        }
                        else if (3 == send_option)
                        {
                            // Firmware in 4.0–4.9 with bin major 2 or 3: bin then firmware, two
                            // sends.
                            if (4 == frommajorPav && 0 <= fromminorPav && 9 >= fromminorPav)
                            {
                                if (2 <= frommajorBin && 3 >= frommajorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strFirmDataFile;
                                    cntsend = DEVICECONTROL_NUM_TWO;
                                }
                            }
                            else if (9 == frommajorPav && 99 == fromminorPav)
                            {
                                if (1 <= frommajorBin && 3 >= frommajorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else if (2 <= frommajorPav && 4 > frommajorPav)
                            {
                                if (9 == frommajorBin)
                                {
                                    if (99 == fromminorBin)
                                    {
                                        fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                        fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                    }
                                }
                                else if (4 == frommajorBin && 0 <= fromminorBin && 9 >= fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strBinDataFile;
                                    cntsend = DEVICECONTROL_NUM_TWO;
                                }
                            }
                            else
                            {
                                if (9 == frommajorBin && 99 == fromminorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                        }
                        else if (0 == send_option)
                        {
                            if (9 == frommajorPav && 99 == fromminorPav)
                            {
                                if (2 <= frommajorBin && 3 >= frommajorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = strBinDataFile;
                                    cntsend = DEVICECONTROL_NUM_TWO;
                                }
                                else if (1 == frommajorBin)
                                {
                                    fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strBinDataFile;
                                    fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                                }
                            }
                            else if (9 == frommajorBin && 99 == fromminorBin)
                            {
                                fileNames[(int)VersionUpIndex.VER_INDEX_1_ST] = strFirmDataFile;
                                fileNames[(int)VersionUpIndex.VER_INDEX_2_ND] = string.Empty;
                            }
                        }
                    }
                }
                else if (0 == string.Compare(extensionfd, ".img", true, System.Globalization.CultureInfo.CurrentCulture))
                {
                    if (0 == string.Compare(extensionbd, ".bin", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        cntsend = DEVICECONTROL_NUM_TWO;
                    }
                }
            }

            try
            {
                // dtStart is reset at several later steps, so each timing log measures only its
                // own phase.
                DateTime dtStart = DateTime.Now;
  
                httpResponse = null;
                http = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);
                // The new protocol object is also stored in m_http on the instance.
                m_http = http;

                if (true == bHttps)
                {
                    // HTTPS通信しない場合は指定しても関係ない
                    http.HostAddressHttps = ConvertIp.ToString(iPAddr.GetAddressBytes());
                }

                httpStatus = -1;
                httpResponse = string.Empty;
                int sendingcam = 0;
                int timeout;
                String receivedFileName = string.Empty;

                // Sends fileNames[0] up to fileNames[cntsend - 1], each followed by a reboot wait.
                while (sendingcam < cntsend)
                {
                    // Send and receive timeouts are both set from a value
                    // CalculateVersionUpSendTimeout gives for this file.
                    timeout = CalculateVersionUpSendTimeout(fileNames[sendingcam]);
                    http.TimeoutSend = timeout;
                    http.TimeoutRecv = http.TimeoutSend;

                    // HTTPPOSTに送信するパラメタを追加．
                    list = new List<HttpContent>();

                    SharedInstance.AppLog.Write(String.Format("IP:{0} Now Sending... new firmware data! Send timeout:{1}", ipAddrStr, timeout));
                    // Only the file name goes in the "pics" part; the full path is passed
                    // separately to HttpPostFirmUp.
                    list.Add(new HttpContent(ProtocolHttp.ContentType.FILE, "pics", Path.GetFileName(fileNames[sendingcam]), ProtocolHttp.EncryptType.NONE));
                    // The "initial" field is 0 or 1, following InitialVersionUP.
                    if (!InitialVersionUP)
                    {
                        list.Add(new HttpContent(ProtocolHttp.ContentType.STRING, "initial", 0, ProtocolHttp.EncryptType.NONE));
                    }
                    else
                    {
                        list.Add(new HttpContent(ProtocolHttp.ContentType.STRING, "initial", 1, ProtocolHttp.EncryptType.NONE));

                    }


                    // Holds the extension of the file being sent. The extra wait after the reboot
                    // reads it, and the cam_evr step later reuses the variable for its parsed
                    // value.
                    receivedFileName = Path.GetExtension(fileNames[sendingcam]);
                    // Only a .bin upload gets the Randomnum field and the retry loop; other files
                    // are posted once.
                    if (0 == string.Compare(receivedFileName, ".bin", true, System.Globalization.CultureInfo.CurrentCulture))
                    {
                        // Rand計算のために.binファイル送付
                        list.Add(new HttpContent(ProtocolHttp.ContentType.STRING, "Randomnum", "9999999999999999", ProtocolHttp.EncryptType.NONE));
                        // retryCnt is declared outside the file loop, so the five tries are shared
                        // by every .bin send in this call. A fifth failed try with HTTP 500 is
                        // logged and aborts the update with code 7060.
                        while (retryCnt < 5)
                        {
                            resstatus = http.HttpPostFirmUp("/cgi-bin/upload", new ReadOnlyCollection<HttpContent>(list), fileNames[sendingcam], ref httpStatus, ref httpResponse, bAuth);
                            // The counter is raised before the result is checked, so on the fifth
                            // try retryCnt is already 5 and the retry condition fails.
                            retryCnt += DEVICECONTROL_NUM_ONE;
                            if (http.IsSuccess(resstatus))
                            {  //〓〓〓 正常終了判定
                                break;
                            }
                            else
                            {  //〓〓〓 異常終了判定

                                // A 500 response is retried after a one-minute pause while tries
                                // remain. Any other failure, or a 500 on the last try, is logged
                                // and aborts the update with code 7060.
                                if (500 == httpStatus && retryCnt < 5)
                                {   // httpstatus500，challenge取得失敗のためsleepして再実行
                                    // Sixty-second pause before the next try.
                                    Thread.Sleep(60000);
                                }
                                else
                                {   // httpstatus500以外でエラー、すぐ返却
                                    SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", http.UriText, "upload", httpStatus, httpResponse, http.LastOsError));
                                    // The detail part of the code carries the HTTP status of the
                                    // last try.
                                    throw new AdminConsoleException(MakeDllRetCode(7060, httpStatus));
                                }
                            }
                        }
                    }
                    else
                    {

                        // ファームウェア送信
                        resstatus = http.HttpPostFirmUp("/cgi-bin/upload", new ReadOnlyCollection<HttpContent>(list), fileNames[sendingcam], ref httpStatus, ref httpResponse, bAuth);

                        // A failed single post is logged and aborts with code 7061 carrying the
                        // HTTP status.
                        if (!http.IsSuccess(resstatus))
                        {   //  正常終了しない場合
                            SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", http.UriText, "upload", httpStatus, httpResponse, http.LastOsError));
                            throw new AdminConsoleException(MakeDllRetCode(7061, httpStatus));
                        }
                    }
                    // For the first file this measures from the method start. For a second file it
                    // measures from the start of the previous reboot wait.
                    DateTime dtSendFin = DateTime.Now;
                    TimeSpan tsSendFin = dtSendFin - dtStart;
                    SharedInstance.AppLog.Write(string.Format("{0} IP:{1} ファームウェアファイル送信所要時間:{2}   Now waiting for reboot...", dtSendFin.ToString(), ipAddrStr, tsSendFin.ToString()));

                    // 並行処理ロック外し
                    Lock(LockKids.ExecutiveParallel, false);

                    dtStart = DateTime.Now;
                    // 再起動待ち
                    Thread.Sleep(60000);
                    int checkuniphierS = 0;
                    checkuniphierS = DeviceInfoBasic.IsModelUniphierS((SystemAdmin.ModelCamera)ModelNo);
                    if (checkuniphierS == (int)DEVICECONTROL_NUM_ZERO)
                    {
                        Thread.Sleep(60000);
                    }

                    // ChkBoxPing chooses between WaitForEndofUpdateFirmware and
                    // WaitForRebootNotPing, which is given the values 1200000 and 60000. A failure
                    // returns at once, and the finally block still runs.
                    if (true == ChkBoxPing)
                    {
                        resstatus = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword, bHttps);
                        if (IsSuccess(resstatus) == false)
                        {
                            return resstatus;
                        }
                    }
                    else
                    {
                        // アドバンス
                        resstatus = WaitForRebootNotPing(iPAddr, nHttpPortNo, strUserName, strPassword, 1200000, 60000, bHttps);
                        if (IsSuccess(resstatus) == false)
                        {
                            return resstatus;
                        }
                    }

                    // 再起動確認出来た
                    if (IsSuccess(resstatus) == true)
                    {
                        // With two sends, an image followed by a .bin bin file waits 180 seconds,
                        // and an image with an image bin file waits 30 seconds. This runs after
                        // every send, so in the image/image case the last image also waits 30
                        // seconds. In the image/.bin case, the .bin send waits nothing extra.
                        if (cntsend == DEVICECONTROL_NUM_TWO)
                        {
                            if ((0 == string.Compare(receivedFileName, ".img", true, System.Globalization.CultureInfo.CurrentCulture)) && (0 == string.Compare(extensionbd, ".bin", true, System.Globalization.CultureInfo.CurrentCulture)))
                            {
                                System.Threading.Thread.Sleep(180000);
                            }
                            else if ((0 == string.Compare(receivedFileName, ".img", true, System.Globalization.CultureInfo.CurrentCulture)) && (0 == string.Compare(extensionbd, ".img", true, System.Globalization.CultureInfo.CurrentCulture)))
                            {
                                System.Threading.Thread.Sleep(30000);
                            }
                        }
                    }

                    // The loop ends after the second send when cntsend is two, otherwise after the
                    // first.
                    sendingcam++;
                }

                DateTime dtReboot = DateTime.Now;
                // Measures from the dtStart reset in the last loop pass, so it covers only the
                // final restart wait.
                TimeSpan tsReboot = dtReboot - dtStart;
                SharedInstance.AppLog.Write(string.Format("{0} IP:{1} ファーム更新に伴う、カメラの自発的再起動待ち所要時間:{2}", dtReboot.ToString(), ipAddrStr, tsReboot.ToString()));

                // 並行処理ロック
                Lock(LockKids.ExecutiveParallel, true);


            // 再起動成功後，カメラのバージョンを取得し、バージョンの変更を確認
            dtStart = DateTime.Now;
                string curFirmVer = string.Empty;
                int ret = 0;

                // Compares the camera's version with strCurFirmVer and returns the version it now
                // reports through curFirmVer. A failure whose detail is 5020 is accepted and
                // passed on at the end; any other failure is thrown with its own code.
                ret = CheckChangedFirmwareVersion(iPAddr, nHttpPortNo, strUserName, strPassword, strCurFirmVer, modelName, bHttps, ref curFirmVer);
                if (true != IsSuccess(ret))
                {
                    const int ALREADY_UPDATED = 5020;
                    if (ALREADY_UPDATED != GetDllErrDetail(ret))
                    {
                        throw new AdminConsoleException(ret);
                    }
                }

                // A reported "0.00" aborts with 7074/5082. An empty version leads, on the models
                // IsModelNewPTZCam selects, to a cam_evr status read instead.
                if (false == string.IsNullOrEmpty(curFirmVer))
                {
                    if (curFirmVer == "0.00")
                    {
                        throw new AdminConsoleException(MakeDllRetCode(
                            7074,
                            5082));
                    }
                }
                else
                {
                    //AN70SC,AN70ST,AN70SLでファーム更新に成功しても、
                    //カメラバージョン情報が変更されているのにも関わらず、Doneと表示されない現象が発生.
                    //他の機種に関しては、バージョンが変更されたか、再起動後自動で.evrファイルを確認しに行っているのか
                    //カメラのバージョン情報が変更されているのにも関わらず、Doneと表示されない現象が発生するわけではないので、
                    //AN70SC,AN70ST,AN70SLのみ自動で現象を確認しに行くように変更を入れる.
                    bool isNewPtzCam = DeviceInfoBasic.IsModelNewPTZCam((SystemAdmin.ModelCamera)ModelNo);
                    if (isNewPtzCam == true)
                    {
                        // Makes up to CamEvrCount reads, sleeping CamEvrInterval seconds after
                        // each failure. The last failure throws 7074/5082. A count of zero or less
                        // skips the read, and the update is then treated as passed.
                        int LoadCnt = SharedInstance.CamEvrCount;
                        int LoadSec = SharedInstance.CamEvrInterval;
                        while (0 < LoadCnt)
                        {
                            //カメラ状態_システム状態0読み込み
                            webResult = http.HttpGet("/cgi-bin/cam_evr?mode=re&add=00040EF7&size=02", ProtocolHttp.ResponseTypes.ASCII, bHttps);
                            if (false == http.IsSuccess(webResult.StatusCode))
                            {
                                LoadCnt--;
                                if (0 == LoadCnt)
                                {
                                    throw new AdminConsoleException(MakeDllRetCode(
                                       7074,
                                       5082));
                                }
                                System.Threading.Thread.Sleep(LoadSec * 1000);
                            }
                            else
                            {
                                // Setting the count to zero ends the loop after the first
                                // successful read.
                                LoadCnt = 0;
                                httpResponse = string.Copy(webResult.ResponseString);

                                int dataStart = 0;

                                // The search starts at index 1. Adding 13 steps past a prefix of
                                // the form var sData = " so that, for such a response containing
                                // var sData = "5AAA", the value runs from there to the next quote
                                // and gives 5AAA.
                                dataStart = httpResponse.IndexOf("var sData", DEVICECONTROL_NUM_ONE);
                                dataStart = dataStart + 13;
                                int dataLength = httpResponse.IndexOf('"', dataStart) - dataStart;
                                const string KeepLoading = "5AAA";
                                const string KeepOnWaiting = "5AA5";
                                receivedFileName = httpResponse.Substring(dataStart, dataLength);
                                // Either of these two values aborts with 7074/5082; any other
                                // value lets the update continue.
                                if ((receivedFileName == KeepLoading) || (receivedFileName == KeepOnWaiting))
                                {
                                    throw new AdminConsoleException(MakeDllRetCode(
                                                7074,
                                                5082));
                                }
                            }
                        }
                    }
                }
                DateTime dtCheckVer = DateTime.Now;
                TimeSpan tsCheckVer = dtCheckVer - dtStart;
                Debug.WriteLine(string.Format("{0} IP:{1} カメラバージョン変更確認所要時間:{2}", dtCheckVer.ToString(), ipAddrStr, tsCheckVer.ToString()));


                // initialにアクセスする前のリトライ設定
                ///////////////////////////////WebServer初期化     
                http.RetryCnt = 3;
                http.RetryInterval = 5000;

                DateTime dtInitStart = DateTime.Now;
                dtStart = dtInitStart;
                int checkUniphier = 0;
                checkUniphier = DeviceInfoBasic.IsModelUniphierS((SystemAdmin.ModelCamera)ModelNo);
                // Only models for which IsModelUniphierS returns zero get the web-server reset and
                // the extra restart wait. Other models skip straight to the result.
                if (checkUniphier == (int)DEVICECONTROL_NUM_ZERO)
                {
                    // 送信タイムアウトの設定
                    http.TimeoutSend = 60000;
                    http.TimeoutRecv = http.TimeoutSend;

                    // The receive timeout was set to equal the 60000 send timeout; a failure is
                    // logged and aborts with 7039 carrying the protocol status.
                    resstatus = http.HttpGet("/cgi-bin/initial?cmd=html", ref httpStatus, ref httpResponse, bHttps);

                    if (!http.IsSuccess(resstatus))
                    {
                        SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", http.UriText, "initial?cmd=html", httpStatus, httpResponse, http.LastOsError));
                        throw new AdminConsoleException(MakeDllRetCode(7039, resstatus));
                    }
                    DateTime dtCtrlHs = DateTime.Now;
                    TimeSpan tsCtrlHs = dtCtrlHs - dtInitStart;
                    Debug.WriteLine(string.Format("{0} IP:{1} カメラHTML初期化所要時間:{2}", dtCtrlHs.ToString(), ipAddrStr, tsCtrlHs.ToString()));

                    // 並行処理ロック外し
                    Lock(LockKids.ExecutiveParallel, false);

                    DateTime dtCtrlHsFin = DateTime.Now;
                    dtStart = dtCtrlHsFin; 
                    // 再起動完了待ち
                    resstatus = WaitForReboot(iPAddr, nHttpPortNo, strUserName, strPassword, 1200000, 30000, bHttps);

                    // 再起動成功判定
                    if (IsSuccess(resstatus) == false)
                    {
                        return resstatus;
                    }

                    DateTime dtCtrlHsReboot = DateTime.Now;
                    TimeSpan tsCtrlHsReboot = dtCtrlHsReboot - dtCtrlHsFin;
                    Debug.WriteLine(string.Format("{0} IP:{1} カメラHTML初期化後の再起動所要時間:{2}", dtCtrlHsReboot.ToString(), ipAddrStr, tsCtrlHsReboot.ToString()));
                }
                // Passes the 5020 "already updated" code from the version check through unchanged;
                // otherwise reports success as 5000/5000.
                if (5020 == GetDllErrDetail(ret))
                {
                    return ret;
                }
                else
                {
                    return MakeDllRetCode(5000, 5000);
                }
            }
            catch (AdminConsoleException ace)
            {
                aceException = ace;
                resstatus = aceException.ErrorCode;
                Debug.WriteLine(string.Format("IP:{0} UpdateFirmError:{1}", ipAddrStr, aceException.ToString()));

                // LOG記録
                SharedInstance.AppLog.Write(aceException.ToString());
            }
            catch (Exception ex)
            {
                exception = ex;
                resstatus = MakeDllRetCode(5005, 5002);
                Debug.WriteLine(string.Format("IP:{0} UpdateFirmError:{1}", ipAddrStr, exception.ToString()));

                // LOG記録
                SharedInstance.AppLog.Write(exception.ToString());
            }
            finally
            {
                // 並行処理ロック外し
                if (true == m_LockExecutiveParallel)
                {
                    Lock(LockKids.ExecutiveParallel, false);
                }
            }

            // Reached only after a catch; every other path returns inside the try block.
            return resstatus;

        }
        #endregion
    }

}
