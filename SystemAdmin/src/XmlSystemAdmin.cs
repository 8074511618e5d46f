/*
 * Reads and writes program settings stored as XML under the //xml_data root, using the XmlDoc base
 * for node lookup, text access and saving. The user name and password are stored encoded with
 * CryptographyCtrl, under the key passed to the constructor. Getters fall back to fixed defaults
 * when a node is missing or its text does not parse. SetLanguage and SetCameraEnableNTP save the
 * document at once, while SetUserAccount only changes it in memory.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace SystemAdmin
{
    /// <summary>
    /// SystemAdmin.exe.configファイルの操作を行う
    /// </summary>
    class XmlSystemAdmin : XmlDoc
    {
        /// <summary>
        /// SystemAdmin.exe.config program_settingノードキー要素名定義
        /// </summary>
        // ユーザーアカウント情報
        private const string DEFAULT_SYSTEMADMIN_USERNAME = "ADMIN";
        private const string DEFAULT_SYSTEMADMIN_PASSWORD = "12345";
        
        // XMLファイル構造
        // ※対象ノード
        //   //xml_data
        //   ルートXPath
        private const string NODENAME_TOP = "//xml_data";
        //   //xml_data/UserAccount
        //   UserAccountの親XPath
        private const string NODENAME_USERACCT = "UserAccount";
        //   //xml_data/UserAccount/UserName
        //   UserName要素名
        private const string NODENAME_USERACCT_USERNAME = "UserName";
        //   //xml_data/UserAccount/Password
        //   Password要素名
        private const string NODENAME_USERACCT_PASSWORD = "Password";
        //   //xml_data/Language
        //   Language要素名
        private const string NODENAME_LANGUAGE = "Language";
        //   //xml_data/Log
        //   Log要素名
        private const string NODENAME_LOG = "Log";
        //   //xml_data/SearchDeviceTime
        //   SearchDeviceTime要素名
        private const string NodeNameSearchDeviceTime = "SearchDeviceTime";
        //   //xml_data/TimeZone
        //   TimeZone要素名
        private const string NodeNameTimeZone = "TimeZone";
        //   //xml_data/SummerTime
        //   SummerTime要素名
        private const string NodeNameSummerTime = "SummerTime";
        //   //xml_data/SummerTime/iTime##
        //   SummerTimeIn要素名
        private const string NodeNameSummerTimeIn = "iTime{0:d2}";
        //   //xml_data/SummerTime/oTime##
        //   SummerTimeOut要素名
        private const string NodeNameSummerTimeOut = "oTime{0:d2}";
        //   //xml_data/SummerTimeSwitch
        //   SummerTimeSwitch要素名
        private const string NodeNameSummerTimeSwitch = "SummerTimeSwitch";
        //   //xml_data/RefreshInterval
        //   RefreshInterval要素名
        private const string NodeNameRefreshInterval = "RefreshInterval";
        //   //xml_data/FormatDate
        //   FormatDate要素名
        private const string NodeNameFormatDate = "FormatDate";
        //   //xml_data/FormatTime
        //   FormatTime要素名
        private const string NodeNameFormatTime = "FormatTime";
        //   //xml_data/MPEG
        //   MPEG要素名
        private const string NodeNameMpeg = "MPEG";
        //   //xml_data/MPEG/EnableRtspPortNo
        //   EnableRtspPortNo要素名
        private const string NodeNameMpegEnableRtspPort = "MPEG/EnableRtspPortNo";
        //   //xml_data/Camera
        //   Camera要素名
        private const string NODENAME_CAMERA = "Camera";
        //   //xml_data/Camera/EnableNtp
        //   EnableNtp要素名
        private const string NODENAME_CAMERA_ENABLE_NTP = "EnableNtp";


        /// <summary>
        /// サマータイム設定要素名定義
        /// </summary>
        public enum eSummerTime
        {
            /// <summary>
            /// These values index the two-element array built for each summer-time period in
            /// GetSummerTimes, and NoOfTypes is that array's length.
            /// </summary>
            In = 0,         // サマータイム開始
            Out,            // サマータイム終了
            NoOfTypes,      // 種別数
        }

        /// <summary>
        /// ユーザー暗号化文字列。
        /// </summary>
        private string m_strEncKey; // ユーザー暗号化文字列
        /// <summary>
        /// The key is kept for every Encode and Decode call on the account fields and is not
        /// checked here.
        /// </summary>
        public XmlSystemAdmin(string strEnckey)
        {
            m_strEncKey = strEnckey;
        }

        /// <summary>
        /// 文字列からInt32型に変換する。
        /// </summary>
        /// <param name="strValue">文字列。</param>
        /// <param name="nDefaulValue">変換エラー時の初期値。</param>
        /// <returns></returns>
        private int ConvertInt32(string strValue, int nDefaulValue)
        {
            // Any failure returns the default: empty text throws FormatException, and values
            // beyond the Int32 range throw OverflowException, which the general catch handles. A
            // null string converts to 0 rather than to the default.
            try
            {
                return Convert.ToInt32(strValue);
            }
            catch (FormatException)
            {
                return nDefaulValue;
            }
            catch (Exception)
            {
                return nDefaulValue;
            }
        }

        /// <summary>
        /// ユーザアカウント情報取得。
        /// </summary>
        /// <param name="strUserName">ユーザ名格納先。</param>
        /// <param name="strPassword">パスワード格納先。</param>
        /// <returns>true: 取得成功、 false: 失敗。</returns>
        public bool GetUserAccount(ref string strUserName, ref string strPassword)
        {
            // Both child elements must exist, and a missing one returns false.
            XmlNode topNode = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_USERACCT);
            if (topNode == null)
                return false;

            XmlNode userNameNode = topNode.SelectSingleNode(NODENAME_USERACCT_USERNAME);
            if (userNameNode == null)
                return false;
            // strUserName is assigned before the password node is checked, so a false result can
            // still leave the user name updated.
            strUserName = CryptographyCtrl.Decode(m_strEncKey, userNameNode.InnerText);
            XmlNode passwordNode = topNode.SelectSingleNode(NODENAME_USERACCT_PASSWORD);
            if (passwordNode == null)
                return false;
            strPassword = CryptographyCtrl.Decode(m_strEncKey, passwordNode.InnerText);

            return true;
        }
        /// <summary>
        /// ユーザアカウント情報設定。
        /// </summary>
        /// <param name="strUserName">ユーザ名。</param>
        /// <param name="strPassword">パスワード。</param>
        /// <returns></returns>
        public bool SetUserAccount(string strUserName, string strPassword)
        {
            XmlNode topNode = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_USERACCT);
            if (topNode == null)
                return false;

            XmlNode userNameNode = topNode.SelectSingleNode(NODENAME_USERACCT_USERNAME);
            if (userNameNode == null)
                return false;
            // The user name is written before the password node is looked up, so a false return
            // may leave only the name changed; nothing is saved here.
            userNameNode.InnerText = CryptographyCtrl.Encode(m_strEncKey, strUserName);
            XmlNode passwordNode = topNode.SelectSingleNode(NODENAME_USERACCT_PASSWORD);
            if (passwordNode == null)
                return false;
            passwordNode.InnerText = CryptographyCtrl.Encode(m_strEncKey, strPassword);
            return true;
        }




        /// <summary>
        /// 言語情報取得
        /// </summary>
        public int GetLanguage()
        {
            // A missing node and unparsable text both yield 1.
            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_LANGUAGE);
            if (node == null)
                return 1;

            return ConvertInt32(node.InnerText, 1);
        }

        /// <summary>
        /// 言語情報をセットして保存する
        /// </summary>
        /// <param name="nLang">言語情報</param>
        public void SetLanguage(int nLang)
        {
            // Values outside 0 to 7 are replaced by 1, so 8 or -1 become 1, the same default
            // GetLanguage returns.
            if ((0 > nLang) || (8 <= nLang))
                nLang = 1;

            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_LANGUAGE);
            // Without the Language element nothing is written and nothing is saved.
            if (node == null)
                return;
            node.InnerText = nLang.ToString();

            Save();
        }

        /// <summary>
        /// Both default getters return fixed built-in values that do not depend on the XML
        /// contents.
        /// </summary>
        public string GetDefaultUserName()
        {
            return DEFAULT_SYSTEMADMIN_USERNAME;
        }
        public string GetDefaultPassword()
        {
            return DEFAULT_SYSTEMADMIN_PASSWORD;
        }

        public bool GetCameraEnableNTP()
        {
            XmlNode root = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_CAMERA);
            if (root == null)
                return false;
            XmlNode ntp = root.SelectSingleNode(NODENAME_CAMERA_ENABLE_NTP);
            if (ntp == null)
                return false;
            try
            {
                // Only a positive integer counts as enabled; 0, negative numbers and unparsable
                // text all give false, as does a missing Camera or EnableNtp node.
                return Convert.ToInt32(ntp.InnerText) > 0;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        public void SetCameraEnableNTP(bool bEnable)
        {
            XmlNode root = base.SelectSingleNode(NODENAME_TOP + "/" + NODENAME_CAMERA);
            if (root == null)
            {
                // A missing Camera element is created as the last child of the root, and a missing
                // EnableNtp element is then added as the last child of Camera, so the write below
                // always has a target.
                XmlNode AfterNode = base.SelectSingleNode(NODENAME_TOP);
                XmlElement NewElement = base.CreateElement(NODENAME_CAMERA);
                AfterNode.InsertAfter(NewElement, AfterNode.LastChild);

                root = NewElement;
            }
            XmlNode ntp = root.SelectSingleNode(NODENAME_CAMERA_ENABLE_NTP);
            if (ntp == null)
            {
                XmlElement NewElement = base.CreateElement(NODENAME_CAMERA_ENABLE_NTP);
                root.InsertAfter(NewElement, root.LastChild);

                ntp = NewElement;
            }

            // Stored as 1 or 0, which GetCameraEnableNTP reads back through its > 0 test; the
            // document is then saved.
            ntp.InnerText = bEnable ? "1" : "0";
            Save();
        }


        /// <summary>
        /// 機器探索機能の探索継続時間の取得
        /// </summary>
        /// <returns>探索継続時間(msec)。</returns>
        public int GetSearchDeviceTime()
        {
            // Starts at 0 so that a missing node is raised to the 30000 floor below.
            int nSearchTime = 0;
            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NodeNameSearchDeviceTime);
            if (node != null)
            {
                try
                {
                    nSearchTime = Convert.ToInt32(node.InnerText);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    nSearchTime = 30000;
                }
                catch (Exception)
                {
                    nSearchTime = 30000;
                }
            }
            // Clamps the result to 30000 to 300000 ms. Examples: a missing node or unparsable text
            // gives 30000, 500000 gives 300000, and 60000 stays 60000.
            if (30000 > nSearchTime)
            {
                nSearchTime = 30000;
            }
            if (300000 < nSearchTime)
            {
                nSearchTime = 300000;
            }
            return nSearchTime;
        }

        /// <summary>
        /// 機器探索機能の探索継続時間の登録
        /// </summary>
        /// <param name="nSearchTime">探索継続時間(msec)。</param>
        /// <returns></returns>
        public bool SetSearchDeviceTime(int nSearchTime)
        {
            // Writes the value without clamping; GetSearchDeviceTime applies the range when it
            // reads the value back.
            return base.SetText(NodeNameSearchDeviceTime, nSearchTime.ToString());
        }


        #region EnableRtspPortNoの取得
        /// <summary>
        /// EnableRtspPortNoの取得
        /// </summary>
        public bool GetEnableRtspPort()
        {
            bool ret = false;
            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NodeNameMpegEnableRtspPort);
            if (node != null)
            {
                try
                {
                    // Any nonzero integer enables it, negative numbers included; 0, unparsable
                    // text or a missing node give false.
                    int portNo = Convert.ToInt32(node.InnerText);
                    if (portNo != 0)
                    {
                        ret = true;
                    }
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    ret = false;
                }
                catch (Exception)
                {
                    ret = false;
                }
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// 機器探索・IPアドレス変更の要求の送り先の取得（無い時はブロードキャスト）
        /// </summary>
        public string GetSearchTargetAddress()
        {
            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/SearchTargetAddress");
            // Blank or whitespace-only text is treated like a missing node and yields the IPv4
            // limited broadcast address; otherwise the trimmed text is returned as it is, without
            // validation.
            return (node == null || node.InnerText.Trim().Length == 0) ? "255.255.255.255" : node.InnerText.Trim();
        }

        /// <summary>
        /// タイムゾーンの取得
        /// </summary>
        /// <returns>タイムゾーン。</returns>
        public int GetTimeZone()
        {
            // 26 is returned when the node is missing or when no name matches.
            int nTimeZone = 26;

            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NodeNameTimeZone);
            if (node == null)
                return nTimeZone;

            // Matches the element text, ignoring case, against the names of enum values 0 through
            // 74, and the first match's index is the result; later enum values are never tried.
            for (int i = 0; i < 75; i++)
            {
                string strTimezone = ((eSaTimeZoneKinds)i).ToString();
                if (0 == string.Compare(strTimezone, node.InnerText, true))
                {
                    nTimeZone = i;
                    break;
                }
            }
            return nTimeZone;
        }
        /// <summary>
        /// サマータイム設定情報を取得する
        /// </summary>
        /// <returns>サマータイム設定情報</returns>
        public DateTime[][] GetSummerTimes()
        {
            // A missing SummerTime node returns an empty array.
            List<DateTime[]> arrSummerTime = new List<DateTime[]>();

            XmlNode node = base.SelectSingleNode(NODENAME_TOP + "/" + NodeNameSummerTime);
            if (node == null)
                return arrSummerTime.ToArray();

            DateTime[] wkTimes = null;
            try
            {
                // Reads iTime01/oTime01, iTime02/oTime02 and so on, since {0:d2} pads to two
                // digits, and stops at the first missing element. A start without its matching end
                // is dropped, and a gap in the numbering ends the scan.
                for (int i = 1; ; i++)
                {
                    string strItemName = string.Format(NodeNameSummerTimeIn, i);
                    string strItemEndName = string.Format(NodeNameSummerTimeOut, i);
                    wkTimes = new DateTime[(int)eSummerTime.NoOfTypes];
                    XmlNode ndLeaf = node.SelectSingleNode(strItemName);
                    if (ndLeaf == null)
                        break;
                    // Any text DateTime.Parse rejects aborts the whole read with
                    // SystemAdminException instead of skipping that one period.
                    wkTimes[(int)eSummerTime.In] = DateTime.Parse(ndLeaf.InnerText);
                    ndLeaf = node.SelectSingleNode(strItemEndName);
                    if (ndLeaf == null)
                        break;
                    wkTimes[(int)eSummerTime.Out] = DateTime.Parse(ndLeaf.InnerText);
                    arrSummerTime.Add(wkTimes);
                }
            }
            catch (Exception)
            {
                throw new SystemAdminException(30004);
            }
            return arrSummerTime.ToArray();
        }
        /// <summary>
        /// NTPの取得
        /// </summary>
        /// <returns></returns>
        public int GetNtpPollingTime()
        {
            string strInterval = string.Empty;
            // If GetText leaves the string empty, ConvertInt32 returns the default 0.
            base.GetText(NodeNameRefreshInterval, ref strInterval);
            return ConvertInt32(strInterval, 0);
        }
        /// <summary>
        /// SummerTimeSwitchの取得
        /// </summary>
        /// <returns></returns>
        public int GetSummerTimeSwitch()
        {
            string strInterval = string.Empty;
            // An empty or unparsable value gives 0.
            base.GetText(NodeNameSummerTimeSwitch, ref strInterval);
            return ConvertInt32(strInterval, 0);
        }
        /// <summary>
        /// フォーマットDate
        /// </summary>
        /// <returns></returns>
        public int GetFmtDate()
        {
            string strInterval = string.Empty;
            // An empty or unparsable value gives 0.
            base.GetText(NodeNameFormatDate, ref strInterval);
            return ConvertInt32(strInterval, 0);
        }
        /// <summary>
        /// フォーマットTime
        /// </summary>
        /// <returns></returns>
        public int GetFmtTime()
        {
            string strInterval = string.Empty;
            base.GetText(NodeNameFormatTime, ref strInterval);
            // Unlike the other format getters, the fallback here is 1.
            return ConvertInt32(strInterval, 1);
        }
    }
}
