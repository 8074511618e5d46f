/*
 * Drives a camera's key-registration and application features through CGI HTTP POSTs and turns
 * HTTP results into the program's integer error codes. Results are read as an error kind in the
 * upper 16 bits and a detail code in the lower 16. Callers shift right by 16 to test the kind and
 * accept ERR_NONE or ERR_INVALID_OPERATION; any other kind is repacked, keeping the lower half
 * under a new upper half. Each static sender sets up one HTTP control, posts one form body, maps a
 * failed status to a code and hands back the raw reply text. The property helpers pick the HTTPS
 * or HTTP port, call a sender and reshape 16-character ids into dashed groups of four.
 * AddApplicationS2 chains the readers, the application update and AddRegKey, then rereads the key
 * list to confirm the key landed under the expected funcId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;

using AcCamCtrl = Lorvolin.Bus.AdminConsole.AcCamCtrl.CamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    //--------------------------------------------------------
    /// <summary>
    /// デバイス制御クラス
    /// </summary>
    //--------------------------------------------------------
    public partial class DeviceCtrl
    {
        #region    静的メソッド

        //--------------------------------------------------------
        /// <summary>
        /// 登録キー操作(一覧)の戻り値を解析する
        /// </summary>
        /// <param name="sRegKeyList">登録キーレスポンス結果</param>
        /// <returns>解析結果(辞書型：key-funcId、登録キーレスポンスfuncId配列:登録キーレスポンスregInfo、登録キーのリスト)</returns>
        //--------------------------------------------------------
        public static Dictionary<string, List<string>> AnalyzeRegKeyList(string sRegKeyList)
        {
            // Scans the reply as plain text rather than parsing it as JSON. Each pass finds a
            // funcId marker, then the first regInfo key marker after that value, and pairs the
            // two. Each value is cut from the end of its marker to the first comma after it, drops
            // a '\r' just before that comma, and is then truncated at its first double quote.
            string strFuncId = "";    // 検索結果 funcIdを保持する
            string strRegInfo = "";    // 検索結果 regInfoを保持する

            // Only moves forward. After each value it is set to the index just past the text
            // sliced out, so the next search starts beyond what was already read and a marker is
            // never matched twice.
            int iStartPosition = 0;    // 検索開始位置
            int iTargetTop = 0;    // 抽出データ先頭位置
            int iTargetLast = 0;    // 抽出データ終了位置

            // Maps each funcId to every key found under it, in reply order. A repeated funcId
            // appends to its existing list, and a repeated key is added again rather than skipped.
            Dictionary<string, List<string>> dictRegKeyList = new Dictionary<string, List<string>>();
            List<string> listRegKey;
            // 受け取ったデータを解析する

            if (sRegKeyList == null)
            {
                // 受け取ったデータが空のとき
                return dictRegKeyList;
            }

            // An empty string skips the loop and returns the empty dictionary, the same result as
            // null.
            if (0 < sRegKeyList.Length)
            {
                // Example: for "funcId":"3","regInfo":{"key":"ABCD"},... the funcId slice is 3"
                // and the quote cut leaves 3. The key slice runs to the comma after the brace,
                // giving ABCD"}, and the cut leaves ABCD, so the dictionary gains 3 → [ABCD].
                do
                {
                    // JSON文字列から検索し、戻り値文字列がない、あるいは最終文字列まで検索したら、繰り返し処理を終了する

                    /*** funcId ***/

                    //「\"funcId\":\"」の文字列を探す
                    iTargetTop = sRegKeyList.IndexOf("\"funcId\":\"", iStartPosition);

                    // 検索文字列が見つからなければ終了する
                    if (iTargetTop < 0)
                    {
                        // A missing funcId marker is the normal end of the loop once every pair
                        // has been read.
                        break;
                    }

                    // 検索結果の次の文字(",")を探す
                    iTargetLast = sRegKeyList.IndexOf(",", iTargetTop);

                    // If no comma follows the marker, parsing stops here, so a value with no comma
                    // anywhere after it is never stored.
                    if (iTargetLast < 0)
                    {
                        break;
                    }

                    // 文字列終了判定 末尾が(",") 空文字列 のとき
                    iTargetLast = (sRegKeyList[(iTargetLast - 1)] == '\r')
                          ? iTargetLast - 1 : iTargetLast;

                    // The marker contains no comma, so the comma found lies at or after the
                    // marker's end. The slice length computed below is therefore never negative,
                    // and the '\r' test above never reads before index 0.
                    iTargetTop = ("\"funcId\":\"".Length) + iTargetTop;

                    //検索した文字から終了位置に文字列を切りだす
                    strFuncId = sRegKeyList.Substring(iTargetTop, iTargetLast - iTargetTop);
                    // 抽出データ開始位置
                    iStartPosition = strFuncId.Length + iTargetTop;

                    // Values in the reply are quoted, so the slice normally carries the closing
                    // quote and whatever follows it up to the comma. Cutting at the first quote
                    // keeps only the text inside the quotes.
                    if (!string.IsNullOrEmpty(strFuncId))
                    {
                        int cutPosition = strFuncId.IndexOf("\"", 0);
                        if (cutPosition > 0)
                        {
                            // funcIdの最後に不要な"を含む場合があるため、除去する
                            strFuncId = strFuncId.Remove(cutPosition);
                        }
                    }

                    /*** regInfo.key ***/
                    //「"regInfo\":{\"key\":\"」の文字列を探す
                    iTargetTop = sRegKeyList.IndexOf("\"regInfo\":{\"key\":\"", iStartPosition);
                    // 検索文字列が見つからなければ終了する
                    if (iTargetTop < 0)
                    {
                        // The search resumes just past the funcId value, so this finds the first
                        // regInfo key after that funcId even when other fields lie between them.
                        // If none exists, the funcId just read is dropped and parsing ends.
                        break;
                    }
                    // 検索結果の次の文字を探す
                    iTargetLast = sRegKeyList.IndexOf(",", iTargetTop);

                    // A key with no comma after it also ends parsing, and the funcId read in this
                    // pass is not stored.
                    if (iTargetLast < 0)
                    {
                        break;
                    }

                    // 文字列終了判定 末尾が(",") 空文字列 のとき
                    iTargetLast = (sRegKeyList[(iTargetLast - 1)] == '\r')
                          ? iTargetLast - 1 : iTargetLast;

                    // Moves the start past the marker so the slice begins at the key's first
                    // character. The slice then runs to the comma, or to the '\r' before it.
                    iTargetTop = ("\"regInfo\":{\"key\":\"".Length) + iTargetTop;

                    //検索した文字から終了位置に文字列を切りだす
                    strRegInfo = sRegKeyList.Substring(iTargetTop, iTargetLast - iTargetTop);
                    // 抽出データ開始位置
                    iStartPosition = strRegInfo.Length + iTargetTop;

                    if (!string.IsNullOrEmpty(strRegInfo))
                    {
                        int cutPosition = strRegInfo.IndexOf("\"", 0);
                        if (cutPosition > 0)
                        {
                            // regInfoの最後に不要な"を含む場合があるため、除去する
                            strRegInfo = strRegInfo.Remove(cutPosition);
                        }
                    }

                    // funcId、regInfoが取得できたらディクショナリに格納する
                    if (!string.IsNullOrEmpty(strFuncId)
                      && !string.IsNullOrEmpty(strRegInfo))
                    {
                        // A pair is stored only when both values are non-empty. A pass that yields
                        // an empty one is skipped, but iStartPosition has already advanced, so the
                        // next pass continues after it.
                        if (dictRegKeyList.ContainsKey(strFuncId) == true)
                        {
                            // key:funcId が存在する場合は、regInfoを追加する
                            listRegKey = dictRegKeyList[strFuncId];
                            listRegKey.Add(strRegInfo);
                            dictRegKeyList[strFuncId] = listRegKey;
                        }
                        else
                        {
                            // key:funcIdが存在しない場合は、キーと登録キー配列を追加する
                            listRegKey = new List<string>();
                            listRegKey.Add(strRegInfo);
                            dictRegKeyList.Add(strFuncId, listRegKey);
                        }
                    }
                } while (iStartPosition < sRegKeyList.Length);
            }

            // Also returned when parsing broke off early, so the caller gets every pair completed
            // before the first missing marker or comma.
            return dictRegKeyList;
        }

        /// <summary>
        /// 登録キー情報登録CGIを送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="strRegKey">登録コード</param>
        /// <param name="type">登録キー種別(0:fid keyの登録 1:kms keyの登録)</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int SetKmsKey(
           IPAddress ipAddr,
           int nHttpPortNo,
           string strUser,
           string strPass,
           string strRegKey,
           int type,
           bool bHttps)
        {
            // Sends the key to the set_kmskey CGI as a form body. For example, type 0 with key
            // ABCD-1234-EFGH-5678 posts func=1&key=ABCD1234EFGH5678. Only the HTTP result decides
            // the return value; the reply body is not examined.
            int nRetCode = 0; // 戻り値のエラーコード
            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            // Every sender in this class applies these same settings to the control CreateHttpCtrl
            // returns: 60 * 1000 for the send and receive timeouts, and zero for both the retry
            // count and the retry interval.
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 登録時-ErrorNo
            int nErrorNo = -1;

            // The key is posted without its dashes. strRegKey must not be null, because Replace is
            // called on it.
            string strRegistKey = null;
            strRetCGI = null;

            // 登録時-登録キー
            strRegistKey = strRegKey.Replace("-", "");

            // POST-BODY
            string strBody;
            // Only type 0 selects func=1. Every other value, not just 1, selects func=2.
            if (type == 0)
            {
                //fidKeyの場合はfuncに1を設定する
                strBody = "func=" + "1";
                //keyに登録キー情報を設定する
                strBody = strBody + "&key=" + strRegistKey;
            }
            else
            {
                //kmsKeyの場合はfuncに2を設定する
                strBody = "func=" + "2";
                //keyに登録キー情報を設定する
                strBody = strBody + "&key=" + strRegistKey;
            }

            // Success is judged from nRetCode alone through IsSuccess. The reply placed in
            // strRetCGI plays no part in the result.
            nRetCode = http.HttpPost("/cgi-bin/set_kmskey", FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                // The lower 16 bits of a failed result are compared with HTTP status constants.
                // Unauthorized gives the auth error, not found gives REG_CAM_CGI_PROTOCOL_ERR2,
                // and anything else gives the generic protocol error. These codes are returned as
                // they are, not packed with an error kind in the upper half.
                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)(AcCommon.Error.DeviceCtrl.GET_INFO_CGI_AUTH_ERR);
                }
                else if (nRetVal == HttpStatus.NOT_FOUND)
                {
                    //360,360HD登録キー登録
                    return (int)(AcCommon.Error.DeviceCtrl.REG_CAM_CGI_PROTOCOL_ERR2);

                }
                else
                {
                    // その他のエラー
                    return (int)(AcCommon.Error.DeviceCtrl.GET_INFO_CGI_PROTOCOL_ERR);
                }
            }
            //---------------------------

            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }

        //--------------------------------------------------------
        /// <summary>
        /// 登録キー情報削除CGIを送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="type">登録キー種別(0:fid keyの削除 1:kms keyの削除)</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int DelKmsKey(
           IPAddress ipAddr,
           int nHttpPortNo,
           string strUser,
           string strPass,
           int type,
           bool bHttps)
        {
            // Mirrors SetKmsKey, but posts only func to del_kmskey and sends no key. Type 0 sends
            // func=1; any other type sends func=2.
            int nRetCode = 0; // 戻り値のエラーコード
            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();


            // 削除時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = null;

            // POST-BODY
            string strBody;
            if (type == 0)
            {
                //fidKeyの場合はfuncに1を設定する
                strBody = "func=" + "1";
            }
            else
            {
                //kmsKeyの場合はfuncに2を設定する
                strBody = "func=" + "2";
            }

            nRetCode = http.HttpPost("/cgi-bin/del_kmskey", FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                // Same status mapping as SetKmsKey, except that not found maps to
                // MOD_CAM_CGI_PROTOCOL_ERR.
                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)(AcCommon.Error.DeviceCtrl.GET_INFO_CGI_AUTH_ERR);
                }
                else if (nRetVal == HttpStatus.NOT_FOUND)
                {
                    //360,360HD登録キー削除
                    return (int)(AcCommon.Error.DeviceCtrl.MOD_CAM_CGI_PROTOCOL_ERR);

                }
                else
                {
                    // その他のエラー
                    return (int)(AcCommon.Error.DeviceCtrl.GET_INFO_CGI_PROTOCOL_ERR);
                }
            }
            //---------------------------

            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }
        #endregion

        #region    非静的メソッド

        //--------------------------------------------------------
        /// <summary>
        /// アプリケーションS2更新に関する処理を行う
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="dataInfo">データ情報</param>
        /// <param name="mprId">転送コマンドを送ったカメラのmprid</param>
        /// <returns>機能処理結果のエラーコード</returns>
        //--------------------------------------------------------
        public int AddApplicationS2(IPAddress ipAddr, int nHttpPortNo, DeviceDataInfo dataInfo, string mprId)
        {

            // The steps run in a fixed order. First it reads the application list, the key list
            // and the camera info. Then it checks the mprid, the application path and the funcId.
            // From the key list it decides whether to update the application and whether to add
            // the key, carries those out, and rereads the key list. It succeeds only if the key
            // now appears under the funcId.
            int nRet = (int)AcAdmin.eErrorKind.ERR_UNKNOW_ERR; // 戻り値
            uint uiRet = 0;             // 戻り値の上位2バイト
            string appliInfoRes;        // GetAppliList戻り値 
            string camInfoRes;          // GetCameraInfo戻り値
            string addRegKeyRes = null; // AddRegKey戻り値
            string faultCode = null;    // faultCode
            Dictionary<string, List<string>> dictRegKeyList = null;

            // Cleared only on the HiSilicon path when the camera reports applications but holds no
            // keys at all. The key is then added without running the application update.
            bool bRegApply = true;      // アプリケーション更新を行うかどうか

            string strUserName = dataInfo.UserName;  // 認証用カメラユーザー名
            string strPassWord = dataInfo.Password;  // 認証用カメラパスワード

            //インストールファイル名取得
            string strAddApplication = dataInfo.AddApplication;  //登録するアプリファイルフルパス

            int Count = 0;
            int getCount = 0;

            DeviceCtrl cls = new DeviceCtrl();

            //-----------------------------------------------------
            // カメラからApplication情報を取得
            appliInfoRes = "";
            // The reply text is used later only on the HiSilicon path, where appCount is read from
            // it.
            nRet = GetAppliList(
                  ipAddr,
                  nHttpPortNo,
                  dataInfo.UserName,
                  dataInfo.Password,
                  ref appliInfoRes,
                  dataInfo.Https);

            // The shift drops the detail half: 0x00050191 gives 5. If that upper half is neither
            // ERR_NONE nor ERR_INVALID_OPERATION, the lower half 0x0191 is kept and ERR_EXEC_ERR
            // is placed above it.
            uiRet = (uint)(nRet >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE) != uiRet
              && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) != uiRet)
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR) << 16);
            }

            //-----------------------------------------------------
            // カメラから登録キー情報を取得
            dictRegKeyList = null;
            // This key list, read before anything is changed, drives every decision below. A
            // second read at the end checks the outcome.
            nRet = GetRegKeyList(
                    ipAddr,
                    nHttpPortNo,
                    dataInfo.UserName,
                    dataInfo.Password,
                    ref Count,
                    ref dictRegKeyList,
                    dataInfo.Https);

            uiRet = (uint)(nRet >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRet)
              && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRet))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR << 16));
            }

            //-----------------------------------------------------
            // カメラからカメラ情報を取得
            camInfoRes = "";
            // A failure here stops the method before any of the supplied data is checked, the same
            // as for the two reads above.
            nRet = GetCameraInfo(
                    ipAddr,
                    nHttpPortNo,
                    dataInfo.UserName,
                    dataInfo.Password,
                    ref camInfoRes,
                    dataInfo.Https);

            uiRet = (uint)(nRet >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRet)
              && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRet))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR << 16));
            }

            //-----------------------------------------------------
            //指定したアドレスのmprid(ブロードキャストで転送コマンドを送った次のカメラのmprid)が一致するかを調べる
            if ((string.IsNullOrEmpty(dataInfo.MprId) != true) && (string.IsNullOrEmpty(mprId) != true))
            {
                // Runs only when both mprids are given. Dashes are removed from both, so
                // 0123-4567-89AB-CDEF matches 0123456789ABCDEF. A mismatch returns ERR_BAD_PARAM
                // with NOT_EXISTS_MPRID_ERR before anything is sent to the camera beyond the three
                // reads.
                string target = dataInfo.MprId.Replace("-", "");
                mprId = mprId.Replace("-", "");
                if (target.CompareTo(mprId) != 0)
                {
                    return (((int)AcAdmin.eErrorKind.ERR_BAD_PARAM << 16) | (int)AcCommon.Error.DeviceCtrl.NOT_EXISTS_MPRID_ERR);
                }
            }

            // 送信する登録キー文字列を作成（｢-｣を取り除いて16文字にする）
            string registKey = dataInfo.RegKey.Replace("-", "");

            //-----------------------------------------------------
            // アプリケーションのパスがNULLのとき
            if (string.IsNullOrEmpty(strAddApplication) == true)
            {
                // The path is required even on the branch that later skips the application update,
                // because this check comes before that decision.
                return ((int)AcAdmin.eErrorKind.ERR_BAD_PARAM << 16) | ((int)AcCommon.Error.DeviceCtrl.NOT_EXISTS_APP_ERR);
            }

            //-----------------------------------------------------
            // S2でアプリケーション情報、登録キー情報を取得してあるので、登録に必要な情報はチェックする
            // 下記の通りで登録する

            string jsonInfo = null;    // アプリケーションファイル名
            string appInfo = null;
            string fid = null;

            // アプリ名情報を取得する
            jsonInfo = Path.GetFileName(strAddApplication);
            // 登録キーの登録を行うかどうか（転送キーが登録済みの場合は登録しない）
            bool bAppAbsent = true;

            // appInfo is the funcId the key is expected under. The key lists are looked up under
            // it and under the "-1" entry.
            appInfo = dataInfo.KmsFuncIdData;
            //mprIdの中にinfo情報がなかったら、更新する属性情報が存在しない。
            if (appInfo == "")
            {
                // funcIdが空の場合
                return ((int)AcAdmin.eErrorKind.ERR_BAD_PARAM << 16) | ((int)AcCommon.Error.DeviceCtrl.NOT_EXISTS_KMS_FUNCID_ERR);
            }


            // HiSilicon models branch first on the number of installed applications. Other models
            // check the expected funcId's list and then the "-1" list in turn.
            if (DeviceInfoBasic.IsModelHiSilicon(dataInfo.Model))
            {
                fid = string.Empty;
                // Convert.ToInt32 returns 0 for a null string and throws FormatException for
                // non-numeric text, so the application-list reply must give appCount as a number.
                fid = GetItem(appliInfoRes, "\"appCount\":\"");
                if (Convert.ToInt32(fid) >= 1) //カメラにアプリが最低一つ登録されている場合
                {
                    //appRegKeyInfoの中にinfoがある場合
                    if (dictRegKeyList.ContainsKey(appInfo) == true)
                    {
                        //mprIdの中のiinfoの配列を抽出
                        List<string> arrRegKey = dictRegKeyList[appInfo];   //funcId

                        //mprIdの中のappRegKeyInfoが決定できない場合
                        if (arrRegKey.Count <= 0)
                        {
                            // An empty list counts as the key not being found, so the key will be
                            // added.
                            bAppAbsent = true;
                        }
                        else
                        {
                            //mprIdの中のappRegKeyInfoの一覧に転送キーが存在するか
                            bAppAbsent = true;
                            // Finding the dash-free key already under the expected funcId means it
                            // is registered there. The method then ends with
                            // OTHER_CAM_AREA_REGIST_ERR before any update.
                            for (int j = 0; j < arrRegKey.Count; j++)
                            {
                                if (registKey.CompareTo(arrRegKey[j]) == 0)
                                {
                                    bAppAbsent = false; ;
                                    break;
                                }
                            }
                        }
                        if (bAppAbsent == false)
                        {
                            // (0x10000) * kind equals kind << 16, so ERR_INVALID_OPERATION sits in
                            // the upper half with the detail code below it. For example, a kind of
                            // 2 gives 0x20000 before the OR.
                            return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.OTHER_CAM_AREA_REGIST_ERR);
                        }
                    }
                    else
                    {
                        // The expected funcId is absent here. With an empty dictionary, only the
                        // key is added. If any other funcId is present, the method stops with
                        // NOT_OTHER_CAM_AREA_REGIST_ERR.
                        if (dictRegKeyList.Count <= 0)
                        {
                            // 登録キーが一つもない場合は、アプリケーション更新を行わずに登録キーのみ登録する
                            bRegApply = false;
                        }
                        else
                        {
                            return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.NOT_OTHER_CAM_AREA_REGIST_ERR);
                        }
                    }
                }
                else
                {
                    //appRegKeyInfoの中に"-1"があり、かつ、転送キーと一致するか
                    if (dictRegKeyList.ContainsKey("-1") == true)
                    {
                        //"-1" と一致する appRegKeyInfo の配列を抽出
                        List<string> arrRegKey = dictRegKeyList["-1"];

                        //appRegKeyInfoに"-1"の情報がない場合
                        if (arrRegKey.Count <= 0)
                        {
                            //mprIdの中のappRegKeyInfoの一覧に転送キーが存在しない場合
                            return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.NOT_REGIST_KEY_ID_ERR);
                        }
                        else
                        {
                            //mprIdの中のappRegKeyInfoの一覧に転送キーが存在すれば、登録キーの登録は行わない
                            bAppAbsent = true;
                            // With appCount below 1, only the "-1" list matters. A match means the
                            // key is already there, so AddRegKey is skipped while the application
                            // update still runs. An empty "-1" list has already failed with
                            // NOT_REGIST_KEY_ID_ERR. With no "-1" entry, both steps run.
                            for (int j = 0; j < arrRegKey.Count; j++)
                            {
                                if (registKey.CompareTo(arrRegKey[j]) == 0)
                                {
                                    bAppAbsent = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //appRegKeyInfoの中にinfoがある場合
                if (dictRegKeyList.ContainsKey(appInfo) == true)
                {
                    //mprIdの中のiinfoの配列を抽出
                    List<string> arrRegKey = dictRegKeyList[appInfo];   //funcId

                    //mprIdの中のappRegKeyInfoが存在する場合
                    if (arrRegKey.Count > 0)
                    {
                        //mprIdの中のappRegKeyInfoの一覧に転送キーが存在するか
                        bAppAbsent = true;
                        // As on the HiSilicon path, a key already under the expected funcId stops
                        // the method. A missing funcId or an empty list does not stop it, and the
                        // "-1" check below still runs.
                        for (int j = 0; j < arrRegKey.Count; j++)
                        {
                            if (registKey.CompareTo(arrRegKey[j]) == 0)
                            {
                                bAppAbsent = false;
                                break;
                            }
                        }
                        if (bAppAbsent == false)
                        {
                            return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.OTHER_CAM_AREA_REGIST_ERR);
                        }
                    }
                }

                //appRegKeyInfoの中に"-1"があり、かつ、転送キーと一致するか
                if (dictRegKeyList.ContainsKey("-1") == true)
                {
                    //"-1" と一致する appRegKeyInfo の配列を抽出
                    List<string> arrRegKey = dictRegKeyList["-1"];

                    //appRegKeyInfoに"-1"の情報がない場合
                    if (arrRegKey.Count <= 0)
                    {
                        //mprIdの中のappRegKeyInfoの一覧に転送キーが存在しない場合
                        return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.NOT_REGIST_KEY_ID_ERR);
                    }
                    else
                    {
                        //mprIdの中のappRegKeyInfoの一覧に転送キーが存在すれば、登録キーの登録は行わない
                        bAppAbsent = true;
                        // Same "-1" handling as the HiSilicon branch: a match skips AddRegKey, an
                        // empty list fails, and a missing entry leaves both steps to run.
                        for (int j = 0; j < arrRegKey.Count; j++)
                        {
                            if (registKey.CompareTo(arrRegKey[j]) == 0)
                            {
                                bAppAbsent = false;
                                break;
                            }
                        }
                    }
                }
            }

            //-----------------------------------------------------
            // カメラにアプリケーションを登録
            if (bRegApply == true)
            {
                // A lock held on entry is released around the update and taken again afterwards, even
                // if the update fails. The update result is checked only after the lock is restored.
                AcCamCtrl.CamCtrl cam_cls = new AcCamCtrl.CamCtrl();
                // The flag is read before Lock changes it, so bLocked holds the state that must be
                // restored after the update.
                bool bLocked = m_LockExecutiveParallel;
                //寝ているかもしれないので復帰させる
                Lock(LockKids.ExecutiveParallel, false);
                // アプリケーションS2更新処理を行う
                nRet = cam_cls.UpdateKmsApplicationS2(
                      ipAddr,
                      nHttpPortNo,
                      strUserName,
                      strPassWord,
                      strAddApplication,
                      dataInfo.Https);

                //寝ているかもしれないので復帰させる
                Lock(LockKids.ExecutiveParallel, bLocked);
                // The update result gets the same upper-half test as the reads. A failure ends the
                // method before the key is added.
                uiRet = (uint)(nRet >> 16);
                if (((uint)AcAdmin.eErrorKind.ERR_NONE) != uiRet
                  && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) != uiRet)
                {
                    // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                    return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR) << 16);
                }
            }

            // カメラの登録キー情報をチェックする
            if (bAppAbsent == true)
            {
                // カメラに登録キーの登録を行う
                addRegKeyRes = "";
                faultCode = "";

                // AddRegKey receives the dash-free key. It clears faultCode itself and fills it
                // only on a failure other than unauthorized.
                nRet = AddRegKey(
                      ipAddr,
                      nHttpPortNo,
                      dataInfo.UserName,
                      dataInfo.Password,
                      registKey,
                      ref addRegKeyRes,
                      ref faultCode,
                      dataInfo.Https);

                uiRet = (uint)(nRet >> 16);
                //成功or認可エラー以外のときの処理
                if (((uint)AcAdmin.eErrorKind.ERR_NONE) != uiRet
                  && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) != uiRet)
                {
                    // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                    if (string.IsNullOrEmpty(faultCode) == true)
                    {
                        // An empty faultCode, as left after an unauthorized reply, keeps the
                        // callee's lower half under ERR_EXEC_ERR.
                        return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR) << 16);
                    }
                    // faultCodeは数値で返される
                    int.Parse(faultCode);
                    // int.Parse throws FormatException on a non-numeric faultCode, so only a
                    // numeric fault code reaches this return. Every numeric value gives the same
                    // ERR_BAD_PARAM with NOT_EXISTS_APP_ERR.
                    return ((int)AcAdmin.eErrorKind.ERR_BAD_PARAM << 16) | ((int)AcCommon.Error.DeviceCtrl.NOT_EXISTS_APP_ERR);
                }

            }

            //-----------------------------------------------------
            // 作業後、カメラからRegistKey情報取得して、正常に転送ができているのか確認する
            dictRegKeyList = null;
            // The list is reread even when AddRegKey or the update was skipped, so the result
            // reflects the camera's state rather than the earlier decisions.
            nRet = GetRegKeyList(
                    ipAddr,
                    nHttpPortNo,
                    dataInfo.UserName,
                    dataInfo.Password,
                    ref getCount,
                    ref dictRegKeyList,
                    dataInfo.Https);

            uiRet = (uint)(nRet >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRet)
              && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRet))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRet & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR << 16));
            }
            //転送ができているか確認する
            if (dictRegKeyList.ContainsKey(appInfo) == true)
            {
                //mprIdの中のiinfoの配列を抽出
                List<string> arrRegKey = dictRegKeyList[appInfo];   //funcId

                //mprIdの中のappRegKeyInfoの一覧に転送キーが存在するか
                bAppAbsent = true;
                // Success needs the dash-free key under the expected funcId. A key found only
                // under "-1" or under another funcId does not count.
                for (int j = 0; j < arrRegKey.Count; j++)
                {
                    if (registKey.CompareTo(arrRegKey[j]) == 0)
                    {
                        bAppAbsent = false; ;
                        break;
                    }
                }
                // A match returns ERR_NONE, and no match gives REGIST_KEY_TRANSFER_ERR. If the
                // funcId is missing from the new list entirely, the method falls through to
                // ERR_BAD_PARAM with NOT_EXISTS_APP_ERR.
                if (bAppAbsent == false)
                {
                    return ((int)AcAdmin.eErrorKind.ERR_NONE);
                }
                // 転送キーが登録されていない場合
                return ((0x10000) * (int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION) | ((int)AcCommon.Error.DeviceCtrl.REGIST_KEY_TRANSFER_ERR);
            }
            // ここまで来たら例外扱い
            return ((int)AcAdmin.eErrorKind.ERR_BAD_PARAM << 16) | ((int)AcCommon.Error.DeviceCtrl.NOT_EXISTS_APP_ERR);
        }

        //--------------------------------------------------------
        /// <summary>
        /// CameraIDを取得する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="cameraId">戻り値 CameraId文字列</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int GetCameraId(
           IPAddress ipAddr,
           int nHttpPortNo,
           string strUser,
           string strPass,
           ref string cameraId,
           bool bHttps)
        {
            // Posts methodName=getCameraId to CGI_ADAM. On success, AnalyzeCameraId extracts the
            // id from the reply into cameraId. On any failure, cameraId keeps the value the caller
            // passed in.
            int nRetCode = 0; // 戻り値のエラーコード
            string strRetCGI = null; // 戻り文字列
            int http_status;

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();


            // 取得時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = "";

            // POST-BODY
            string strBody = "methodName=getCameraId";

            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)(AcCommon.Error.DeviceCtrl.REG_CAM_CGI_AUTH_ERR);
                }
                else
                {
                    // Integer division gives the status class. 404 / 100 = 4 and 503 / 100 = 5
                    // both return the bare ERR_INVALID_OPERATION value, not shifted into the upper
                    // half. 302 / 100 = 3 falls through to GET_CAMERAID_CGI_PROTOCOL_ERR.
                    http_status = (nRetVal / 100);
                    if (http_status == 4 || http_status == 5)
                    {
                        // 内部エラー
                        return ((int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION);
                    }
                    // その他のエラー
                    return (int)(AcCommon.Error.DeviceCtrl.GET_CAMERAID_CGI_PROTOCOL_ERR);
                }
            }
            //---------------------------

            // 戻り値解析
            cls.AnalyzeCameraId(strRetCGI, ref cameraId);
            // Success is reported whatever AnalyzeCameraId produced. CameraIdProperty checks the
            // id's length afterwards.
            return ((int)AcAdmin.eErrorKind.ERR_NONE);

        }
        #endregion
        //--------------------------------------------------------
        /// <summary>
        /// FidKey and KmsKeyのinformation取得
        /// </summary>
        /// <param name="dataInfo">Camera information</param>
        /// <returns>Ok or Ng</returns>
        public static int KmsInfoProperty(DeviceDataInfo dataInfo, ref string mprid, ref string[] regKey, ref int[] registType)
        {
            // GetKmsInfo fills this three-element array by ref. Afterwards, index 0 is read as the
            // mprid, index 1 as the first key slot and index 2 as the second. regKey and
            // registType must each have at least two elements.
            string[] cameraId = new string[3];

            int nRetCode = 0; // 戻り値のエラーコード
            uint uiRetCode = 0; // 戻り値のエラーコード
            DeviceCtrl cls = new DeviceCtrl();

            // The outputs are reset first, so any slot not reached below, or skipped by the
            // SendCGIType test, keeps an empty key and type -1.
            mprid = "";
            regKey[0] = string.Empty;
            regKey[1] = string.Empty;
            registType[0] = -1;
            registType[1] = -1;

            IPAddress ip_address = new IPAddress(ConvertIp.ToByteArray(dataInfo.IpAddr));

            // HTTPサーバ処理
            if (dataInfo.Https)
            {
                // The port is taken from HttpsNo or HttpNo to match the Https flag. int.Parse
                // throws if the chosen field is not a number.
                nRetCode = DeviceCtrl.GetKmsInfo(ip_address,
                    int.Parse(dataInfo.HttpsNo), dataInfo.UserName, dataInfo.Password, ref cameraId, dataInfo.Https);
            }
            else
            {
                nRetCode = DeviceCtrl.GetKmsInfo(ip_address,
                    int.Parse(dataInfo.HttpNo), dataInfo.UserName, dataInfo.Password, ref cameraId, dataInfo.Https);
            }

            string mprId = cameraId[0];
            // mprid is handed back before the result is checked, so the caller sees the raw value
            // even when this method then returns an error.
            mprid = mprId;
            uiRetCode = (uint)(nRetCode >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRetCode)
                && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRetCode))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRetCode & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR << 16));
            }

            // This format error and the ones below are returned as bare detail codes, with no
            // error kind in the upper half.
            if (mprId.Length != 16)
            {
                // MPRIDが16文字でない → NG
                return (((int)Error.DeviceCtrl.RES_MPRID_FORMAT_ERR));
            }

            // カメラから取得したMPRID情報を「-」付きで分解して配列に格納する
            if (!string.IsNullOrEmpty(dataInfo.MprId) && dataInfo.SendCGIType == 1)
            {   // プロパティ情報でカメラのmprIdが設定済みの場合
                // With a stored mprid and SendCGIType 1, the camera's value must equal the stored
                // one with its dashes removed. On a match, the stored form is returned as it is,
                // dashes included.
                if (dataInfo.MprId.Replace("-", "").CompareTo(mprId) != 0)
                {   // カメラから取得したmprIdとプロパティ情報でカメラのmprIdが一致しない場合 -> 不正のmprid
                    return (((int)Error.DeviceCtrl.RES_MPRID_FORMAT_ERR));
                }
                mprid = dataInfo.MprId; // プロパティ情報でカメラのmprIdが一致すればプロパティ情報を返却

            }
            else
            {
                // Otherwise the 16 characters checked above split into exactly four groups, so
                // 0123456789ABCDEF becomes 0123-4567-89AB-CDEF.
                List<string> list = new List<string>();
                for (int i = 0; i < mprId.Length; i += 4)
                {
                    string str = mprId.Substring(i, 4);
                    list.Add(str);
                }
                string[] array = list.ToArray();
                string tmp = "-";
                mprid = array[0] + tmp + array[1] + tmp + array[2] + tmp + array[3];
            }

            // Key slots are classified only for SendCGIType 1 or 2. For any other type, regKey
            // stays empty and registType stays -1.
            if ((dataInfo.SendCGIType == 1) || (dataInfo.SendCGIType == 2))
            {
                // FidKeyを取得する
                if (cameraId[1].IndexOf(DeviceDataInfo.KMAppli_NotRegistered) != -1)
                {
                    // The tests run in order and the first match wins. Not-registered text gives 2
                    // if face-detection text is also present, otherwise 0. Face detection alone
                    // gives 1, a maintenance licence 3 and an empty slot 4. Anything else must be
                    // a 16-character key, type 5.
                    if (cameraId[1].IndexOf(DeviceDataInfo.KMAppli_FaceDetectionActivated) != -1)
                    {
                        registType[0] = 2;
                    }
                    else
                    {
                        registType[0] = 0;
                    }
                }
                else if (cameraId[1].IndexOf(DeviceDataInfo.KMAppli_FaceDetectionActivated) != -1)
                {
                    registType[0] = 1; // Fidキー
                }
                else if (cameraId[1].IndexOf(DeviceDataInfo.KMAppli_MaintenanceLicense) != -1)
                {
                    registType[0] = 3; // メンテナンスライセンス
                }
                else if (string.IsNullOrEmpty(cameraId[1]))
                {
                    registType[0] = 4; // アプリなし
                }
                else
                {
                    // A key slot must be exactly 16 characters. With that length, the split below
                    // yields four groups.
                    if (cameraId[1].Length != 16)
                    {
                        // KMS取得の登録キーが16文字でない → NG
                        return (((int)Error.DeviceCtrl.RES_KMAPPLI_FORMAT_ERR));
                    }
                    // カメラから取得した登録キー情報を「-」付きで分解して配列に格納する
                    List<string> camInfoList = new List<string>();

                    for (int i = 0; i < cameraId[1].Length; i += 4)
                    {
                        string sCameraId = cameraId[1].Substring(i, 4);
                        camInfoList.Add(sCameraId);
                    }

                    string[] camInfo = camInfoList.ToArray();
                    if (camInfo.Length < 4)
                    {
                        return (((int)Error.DeviceCtrl.RES_KMAPPLI_FORMAT_ERR));
                    }
                    string tmp = "-";
                    // Formats the key the same way as the mprid, so ABCD1234EFGH5678 becomes
                    // ABCD-1234-EFGH-5678.
                    string sRegKey = camInfo[0] + tmp + camInfo[1] + tmp + camInfo[2] + tmp + camInfo[3];
                    regKey[0] = sRegKey;
                    registType[0] = 5; // KmsKey
                }

                // KmsKeyを取得する
                if (cameraId[2].IndexOf(DeviceDataInfo.KMAppli_NotRegistered) != -1)
                {
                    // The second slot uses the same order without the face-detection cases: not
                    // registered 0, maintenance licence 3, empty 4, otherwise a 16-character key,
                    // type 5.
                    registType[1] = 0;
                }
                else if (cameraId[2].IndexOf(DeviceDataInfo.KMAppli_MaintenanceLicense) != -1)
                {
                    registType[1] = 3; // メンテナンスライセンス
                }
                else if (string.IsNullOrEmpty(cameraId[2]))
                {
                    registType[1] = 4; // アプリなし
                }
                else
                {
                    // If this error is returned for the second slot, regKey[0] and registType[0]
                    // may already hold the first slot's results.
                    if (cameraId[2].Length != 16)
                    {
                        // KMS取得の登録キーが16文字でない → NG
                        return (((int)Error.DeviceCtrl.RES_KMAPPLI_FORMAT_ERR));
                    }
                    // カメラから取得した登録キー情報を「-」付きで分解して配列に格納する
                    List<string> camInfoList = new List<string>();
                    for (int i = 0; i < cameraId[2].Length; i += 4)
                    {
                        string thirdAppinstId = cameraId[2].Substring(i, 4);
                        camInfoList.Add(thirdAppinstId);
                    }
                    string[] camInfo = camInfoList.ToArray();
                    if (camInfo.Length < 4)
                    {
                        return (((int)Error.DeviceCtrl.RES_KMAPPLI_FORMAT_ERR));
                    }
                    string tmp = "-";
                    string tRegKey = camInfo[0] + tmp + camInfo[1] + tmp + camInfo[2] + tmp + camInfo[3];
                    regKey[1] = tRegKey;
                    registType[1] = 5; // KmsKey
                }

            }
            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }

        //--------------------------------------------------------
        /// <summary>
        /// MPRID取得
        /// </summary>
        /// <param name="dataInfo">Camera information</param>
        /// <returns>Okor Ng</returns>
        public static int CameraIdProperty(DeviceDataInfo dataInfo, ref string mprid)
        {
            // Follows the same mprid path as KmsInfoProperty. The difference is that GetCameraId
            // writes the raw id straight into mprid and no key slots are read.
            int nRetCode = 0; // 戻り値のエラーコード
            uint uiRetCode = 0; // 戻り値のエラーコード
            DeviceCtrl cls = new DeviceCtrl();
            mprid = "";
            IPAddress ip_address = new IPAddress(ConvertIp.ToByteArray(dataInfo.IpAddr));

            string[] cameraId;

            // HTTPサーバ処理
            if (dataInfo.Https)
            {
                nRetCode = DeviceCtrl.GetCameraId(ip_address,
                    int.Parse(dataInfo.HttpsNo), dataInfo.UserName, dataInfo.Password, ref mprid, dataInfo.Https);
            }
            else
            {
                nRetCode = DeviceCtrl.GetCameraId(ip_address,
                    int.Parse(dataInfo.HttpNo), dataInfo.UserName, dataInfo.Password, ref mprid, dataInfo.Https);
            }

            uiRetCode = (uint)(nRetCode >> 16);
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRetCode)
                && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRetCode))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return ((nRetCode & 0xFFFF) | ((int)AcAdmin.eErrorKind.ERR_EXEC_ERR << 16));
            }

            // If a failing call passed the kind test above, mprid is still the empty string set
            // earlier, because GetCameraId returns before parsing on failure. This length test
            // then returns RES_MPRID_FORMAT_ERR.
            if (mprid.Length != 16)
            {
                // MPRIDが16文字でない → NG
                return (((int)Error.DeviceCtrl.RES_MPRID_FORMAT_ERR));
            }


            // カメラから取得したMPRID情報を「-」付きで分解して配列に格納する
            if (!string.IsNullOrEmpty(dataInfo.MprId) && dataInfo.SendCGIType == 1)
            {   // プロパティ情報でカメラのmprIdが設定済みの場合
                // As in KmsInfoProperty, a stored mprid must match without dashes, and the stored
                // form is what gets returned.
                if (dataInfo.MprId.Replace("-", "").CompareTo(mprid) != 0)
                {   // カメラから取得したmprIdとプロパティ情報でカメラのmprIdが一致しない場合 -> 不正のmprid
                    return (((int)Error.DeviceCtrl.RES_MPRID_FORMAT_ERR));
                }
                mprid = dataInfo.MprId; // プロパティ情報でカメラのmprIdが一致すればプロパティ情報を返却

            }
            else
            {
                // Groups of four are joined by dashes, so 89ABCDEF01234567 becomes
                // 89AB-CDEF-0123-4567.
                List<string> list = new List<string>();
                for (int i = 0; i < mprid.Length; i += 4)
                {
                    string str = mprid.Substring(i, 4);
                    list.Add(str);
                }
                cameraId = list.ToArray();
                string tmp = "-";
                mprid = cameraId[0] + tmp + cameraId[1] + tmp + cameraId[2] + tmp + cameraId[3];
            }
            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }
        //--------------------------------------------------------
        /// <summary>
        /// アプリケーションリスト取得を送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="appliList">戻り値 取得したアプリケーションIDリスト</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int GetAppliList(
             IPAddress ipAddr,
             int nHttpPortNo,
             string strUser,
             string strPass,
             ref string appliList,
            bool bHttps)
        {
            // Posts methodName=getApplicationList to CGI_ADAM. On success it returns the reply
            // text unparsed in appliList; on failure appliList is left as passed in.
            int nRetCode = 0; // 戻り値のエラーコード
            string strRetCGI = null; // 戻り文字列
            int http_status;

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 取得時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = "";

            // POST-BODY
            string strBody = "methodName=getApplicationList";


            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)(AcCommon.Error.DeviceCtrl.GET_APPL_CGI_AUTH_ERR);
                }
                else
                {
                    // Same status mapping as GetCameraId: classes 4 and 5 give the bare
                    // ERR_INVALID_OPERATION, and anything else gives GET_APPL_CGI_PROTOCOL_ERR.
                    http_status = (nRetVal / 100);
                    if (http_status == 4 || http_status == 5)
                    {
                        // 内部エラー
                        return ((int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION);
                    }
                    // その他のエラー
                    return (int)(AcCommon.Error.DeviceCtrl.GET_APPL_CGI_PROTOCOL_ERR);
                }
            }
            //---------------------------

            // 戻り値解析
            appliList = strRetCGI;
            return ((int)AcAdmin.eErrorKind.ERR_NONE);

        }

        //--------------------------------------------------------
        /// <summary>
        /// カメラ情報取得を送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="cameraInfo">戻り値 取得したカメラ情報</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int GetCameraInfo(
            IPAddress ipAddr,
            int nHttpPortNo,
            string strUser,
            string strPass,
            ref string cameraInfo,
            bool bHttps)
        {
            // Posts methodName=getCameraInfo and returns the raw reply in cameraInfo on success.
            // The status mapping matches GetAppliList, but with its own auth and protocol codes.
            int nRetCode = 0; // 戻り値のエラーコード
            string strRetCGI = null; // 戻り文字列
            int http_status;

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 取得時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = "";

            // POST-BODY
            string strBody = "methodName=getCameraInfo";

            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)(AcCommon.Error.DeviceCtrl.GET_CA_PROPTO_AUTH_ERR);

                }
                else
                {
                    // 404 / 100 = 4 returns ERR_INVALID_OPERATION, while a 302 gives 3 and falls
                    // through to GET_CA_PROTOCO_PROTO_ERR.
                    http_status = (nRetVal / 100);
                    if (http_status == 4 || http_status == 5)
                    {
                        // 内部エラー
                        return ((int)AcAdmin.eErrorKind.ERR_INVALID_OPERATION);
                    }
                    // その他のエラー
                    return (int)(AcCommon.Error.DeviceCtrl.GET_CA_PROTOCO_PROTO_ERR);

                }
            }
            //---------------------------

            // 戻り値解析
            cameraInfo = strRetCGI;

            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }

        //--------------------------------------------------------
        /// <summary>
        /// 登録キー情報登録CGIを送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="strRegKey">登録キー</param>
        /// <param name="addRegKeyRes">登録キー登録結果文字列</param>
        /// <param name="faultCode">faultCodeの値を返す</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //-------------------------------------------------------- 
        public static int AddRegKey(
          IPAddress ipAddr,
          int nHttpPortNo,
          string strUser,
          string strPass,
          string strRegKey,
          ref string addRegKeyRes,
          ref string faultCode,
          bool bHttps)
        {
            // Posts methodName=addRegistrationKey with the key appended exactly as given. The
            // caller supplies it in the camera's form; AddApplicationS2 passes it without dashes.
            int nRetCode = 0; // 戻り値のエラーコード

            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 取得時-ErrorNo
            int nErrorNo = -1;
            string errorNo = null;
            // POST-BODY
            strRetCGI = "";
            // faultCode is cleared before the request. It stays empty after success and after an
            // unauthorized reply, and only other failures fill it.
            faultCode = "";
            string strBody = "methodName=addRegistrationKey"
                  + "&key=" + strRegKey;

            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)AcCommon.Error.DeviceCtrl.ADD_REG_CGI_AUTH_ERR;
                }
                else
                {
                    // On other failures, the error reply from ErrResponce is searched for the
                    // faultCode field. The caller uses whatever GetItem returns to choose its own
                    // error code.
                    errorNo = http.ErrResponce;
                    faultCode = GetItem(errorNo, "\"faultCode\":\"");
                    return (int)AcCommon.Error.DeviceCtrl.ADD_RGE_CTRL_PROTO_ERR;
                }
            }
            //---------------------------
            addRegKeyRes = strRetCGI;
            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }

        //--------------------------------------------------------
        /// <summary>
        /// 登録キー情報削除CGIを送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="strRegKey">登録キー</param>
        /// <param name="delRegKeyRes">登録キー削除結果文字列</param>
        /// <param name="faultCode">faultCodeの値を返す</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int DelRegKey(
          IPAddress ipAddr,
          int nHttpPortNo,
          string strUser,
          string strPass,
          string strRegKey,
          ref string delRegKeyRes,
          ref string faultCode,
          bool bHttps)
        {
            // Counterpart of AddRegKey. It posts methodName=removeRegistrationKey with the key as
            // given and clears faultCode first. It fills faultCode from the error reply only on a
            // failure other than unauthorized, and returns the reply text in delRegKeyRes on
            // success.
            int nRetCode = 0; // 戻り値のエラーコード

            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();


            // 取得時-ErrorNo
            int nErrorNo = -1;
            string errorNo = null;
            // POST-BODY
            strRetCGI = "";
            faultCode = "";
            string strBody = "methodName=removeRegistrationKey"
                  + "&key=" + strRegKey;

            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //---------------------------
            // 機種依存部
            //   エラー判定
            if (false == http.IsSuccess(nRetCode))
            {
                // HTTPプロトコルに失敗した場合
                int nRetVal = nRetCode & (0xFFFF);

                if (nRetVal == HttpStatus.UNAUTHORIZED)
                {
                    // 認証に失敗した場合
                    return (int)AcCommon.Error.DeviceCtrl.DEL_REG_CGI_AUTH_ERR;

                }
                else
                {
                    errorNo = http.ErrResponce;
                    faultCode = GetItem(errorNo, "\"faultCode\":\"");
                    return (int)AcCommon.Error.DeviceCtrl.DEL_REG_CGI_PROTO_ERR;
                }
            }
            //---------------------------

            // 戻り値解析
            delRegKeyRes = strRetCGI;
            return ((int)AcAdmin.eErrorKind.ERR_NONE);
        }

        //--------------------------------------------------------
        /// <summary>
        /// カメラの対応機能を取得する
        /// </summary>
        /// <param name="dataInfo">カメラ情報</param>
        public static int CapabilityProperty(DeviceDataInfo dataInfo, ref string type)
        {
            // Picks the HTTPS or HTTP port as the other property helpers do, and lets
            // GetCapability fill type, which starts as the empty string.
            DeviceCtrl cls = new DeviceCtrl();
            type = "";

            int nRetCode = 0;
            uint uiRetCode = 0;

            IPAddress ip_address = new IPAddress(ConvertIp.ToByteArray(dataInfo.IpAddr));

            // HTTPサーバ処理
            if (dataInfo.Https)
            {
                nRetCode = DeviceCtrl.GetCapability(ip_address,
                    int.Parse(dataInfo.HttpsNo), dataInfo.UserName, dataInfo.Password, ref type, dataInfo.Https);
            }
            else
            {
                nRetCode = DeviceCtrl.GetCapability(ip_address,
                    int.Parse(dataInfo.HttpNo), dataInfo.UserName, dataInfo.Password, ref type, dataInfo.Https);
            }

            uiRetCode = (uint)(nRetCode >> 16);
            // Unlike the other helpers, a failure is repacked with GET_CAPA_CAM_PROTOCOL_ERR in
            // the upper half rather than ERR_EXEC_ERR. The callee's lower half is kept below it.
            if (((uint)AcAdmin.eErrorKind.ERR_NONE != uiRetCode)
               && ((uint)AcAdmin.eErrorKind.ERR_INVALID_OPERATION != uiRetCode))
            {
                // 異常終了（上位が予め不正値をセットしているので、戻り値は上位が無いエラーコードを返す）
                return (int)(nRetCode & 0xFFFF) | (((int)AcCommon.Error.DeviceCtrl.GET_CAPA_CAM_PROTOCOL_ERR << 16));
            }


            return (int)AcAdmin.eErrorKind.ERR_NONE;

        }
        //--------------------------------------------------------
        /// <summary>
        ///アプリケーション終了を送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="strInstId">アプリケーションID</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int StopApplication(
          IPAddress ipAddr,
          int nHttpPortNo,
          string strUser,
          string strPass,
          string strInstId,
          bool bHttps)
        {
            // Posts methodName=stopApplication with the install id. It returns ERR_NONE whatever
            // the POST returned, and the reply is not read.
            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 終了時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = "";

            // POST-BODY
            string strBody = "methodName=stopApplication"
                  + "&installId=" + strInstId;

            http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //--------------------------------------------------
            // 機種依存部
            //   エラー判定
            //    ※問い合わせ＋撤去処理は確認と取得のみのため、エラー確認不要

            //---------------------------

            return ((int)AcAdmin.eErrorKind.ERR_NONE);

        }
        //--------------------------------------------------------
        /// <summary>
        ///アプリケーションアンインストールを送信する
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="strInstId">アプリケーションID</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns>エラーコード</returns>
        //--------------------------------------------------------
        public static int AppliUninstall(
          IPAddress ipAddr,
          int nHttpPortNo,
          string strUser,
          string strPass,
          string strInstId,
          bool bHttps)
        {
            // Posts methodName=uninstallApplication with the install id. Any failed result,
            // whatever its status, becomes CANCELLING_FAILED_ERR; success gives ERR_NONE.
            int nRetCode = 0; // 戻り値のエラーコード

            string strRetCGI = null; // 戻り文字列

            // CGIメソッドを呼び出す
            ProtocolHttp http = DeviceCtrl.CreateHttpCtrl(ipAddr, nHttpPortNo, strUser, strPass, bHttps);
            http.TimeoutSend = 60 * 1000;
            http.TimeoutRecv = 60 * 1000;
            http.RetryCnt = 0;
            http.RetryInterval = 0;

            DeviceCtrl cls = new DeviceCtrl();

            // 終了時-ErrorNo
            int nErrorNo = -1;
            strRetCGI = "";

            // POST-BODY
            string strBody = "methodName=uninstallApplication"
      + "&installId=" + strInstId;

            nRetCode = http.HttpPost(CGI_ADAM, FORM, strBody, ref nErrorNo, ref strRetCGI);

            //--------------------------------------------------
            // 機種依存部
            if (false == http.IsSuccess(nRetCode))
            {
                //   エラー判定
                //   応答エラーは失敗を返す
                return (int)AcCommon.Error.DeviceCtrl.CANCELLING_FAILED_ERR;
            }
            //---------------------------
            return ((int)AcAdmin.eErrorKind.ERR_NONE);

        }
        /// <summary>
        /// カメラファームウェアバージョン取得
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="nHttpPortNo">ポート番号</param>
        /// <param name="strUser">ユーザID</param>
        /// <param name="strPass">パスワード</param>
        /// <param name="modelName">モデル名</param>
        /// <param name="firmwareVersion">ファームバージョン 内容不問で、一致する物が最初に見つかったもの</param>
        /// <param name="bHttps">HTTPSフラグ(true:https false:http)</param>
        /// <returns></returns>
        public virtual int GetCurrentFirmwareSystemVersion(
        IPAddress ipAddr,
        int nHttpPortNo,
        string strUser,
        string strPass,
        string modelName,
        ref string firmwareVersion,
        bool bHttps
        )
        {
            // Asks GetInfo for this instance's DeviceType and copies its ver field into
            // firmwareVersion. Only an exact ERR_NONE in the upper half counts as success here;
            // ERR_INVALID_OPERATION, tolerated elsewhere in this class, fails.
            StGetInfo info = null;
            int iRetCode = -1;

            iRetCode = GetInfo(this.DeviceType, ipAddr, nHttpPortNo, strUser, strPass,
              60 * 1000, 2, 1000,
              modelName, ref info, bHttps);

            // 0xffff0000 does not fit in an int, so unchecked is needed to use it as a mask. For
            // example, 0x00020005 masks to 0x00020000, which is compared with ERR_NONE shifted up
            // by 16.
            if (((int)AcCommon.eErrorKind.ERR_NONE << 16) != (iRetCode & unchecked((int)0xffff0000)))
            {
                // In C#, & binds tighter than |, so this is iRetCode's lower half with
                // ERR_EXEC_ERR from AcCommon placed in the upper half.
                return iRetCode & (int)0xffff | ((int)AcCommon.eErrorKind.ERR_EXEC_ERR << 16);
            }

            // Reached only after GetInfo reported success. On every failure path, firmwareVersion
            // is left as passed in.
            firmwareVersion = info.ver;

            // Success is ERR_NONE in both halves.
            return ((int)AcCommon.eErrorKind.ERR_NONE << 16) | (int)AcCommon.eErrorKind.ERR_NONE;
        }
    }
}
