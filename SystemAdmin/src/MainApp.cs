/*
 * Main starts the SystemAdmin application and keeps its shared state in static fields that other
 * code reads through the public static properties. It opens a log, picks the UI language from a
 * stored setting or the OS culture, and loads the word tables. It checks three named mutexes of
 * another program, takes its own single-instance mutex, lets the user choose a network card, and
 * builds the device and string objects. Then it runs MainForm and saves the search settings after
 * the form closes. Start-up failures are thrown as SystemAdminException carrying an eRET code,
 * which the catch blocks in Main turn into localized message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDeviceManager;

using System.Globalization;


namespace SystemAdmin
{
    /// <summary>
    ///  アプリケーションクラス
    /// </summary>
    class MainApp : CmnApp
    {
        /// <summary>
        /// Settings file that holds the stored language index; Main loads it through s_xmlDoc, and
        /// if the load fails start-up ends with ERR_FAIL_OPEN_XMLSETTINGFILE.
        /// </summary>
        protected readonly string SetupFileName = Path.Combine(SharedInstance.DataPath, "AdminConsoleConfig.xml");

        // Word file name
        static private string STR_WORD_FILE = Path.Combine(SharedInstance.DataPath, "words_system_admin.csv");
        
        /// <summary>
        /// Values are keys passed to GetWord on the word table loaded by SetupWordEnvironment, so
        /// each one must exist in the loaded word files to yield text.
        /// </summary>
        internal enum eWordIDs
        {
            /// フォント [共通]
            FONT_FACENAME = 10000000,
            /// フォントサイズ [共通]
            FONT_SIZE = 10000001,
            /// パスワード変更
            PASSCHANGE_TITLE = 111011,
            ERR_TITLE = 10212002,
            ERR_WORD = 40000208,
            ERR_GET_TITLE = 40000209,
            ERR_FAIL_GET_NETWORKCARD = 40000204,
            ERR_FAIL_OPEN_FILE = 40000201,
            ErrSystem = 40000213,
            
            ErrBootTitle = 40000210,
            ErrBootText = 40000211,
            ErrBootMain = 40000212,
        };

        /// <summary>
        /// Command parameter enum
        /// </summary>
        private enum eCmdLineArgs
        {
            /// <summary>
            /// Positions in Main's args: index 0 holds the log flag and index 1 the language; Main
            /// indexes args with literal numbers that match these values.
            /// </summary>
            EnableLog = 0,  // Logフラグ
            Language = 1,   // 言語
            Max = 2
        }

        /// <summary>
        /// This Application work directory 
        /// </summary>
        public static string ExePath
        {
            get { return s_strExePath; }
        }

        /// <summary>デバイスプロパティコントロールのプロパティ</summary>
        public static DeviceProperty DevicePropertyCtrl
        {
            get
            {
                
                return s_devicePropertyControl;
            }
        }

        public static DeviceControl DeviceControl
        {
            get { return s_deviceControl; }
            set { s_deviceControl = value; }
        }

        /// <summary>メインフォームのプロパティ</summary>
        public static MainForm MainForm
        {
            get { return s_MainFrom; }
        }

        /// <summary>ゲッターの作成</summary>
        public static ComString ComString
        {
            get { return s_comString; }
        }
        /// <summary>変数情報クラスのゲッターの作成</summary>
        public static RecString RecString
        {
            get { return s_recString; }
        }


        /// <summary>
        /// Index into the network card array read in Main: 0 when there is a single card, otherwise
        /// the card picked in SelectNetworkCardForm.
        /// </summary>
        public static int NicNo
        {
            get { return SharedInstance.UseNicNo; }
        }

        public static InfoIpAddr MyIpAddr
        {
            get { return m_myIPAddr; }
            set { m_myIPAddr = value; }
        }

        public static int MySubnetMask
        {
            get { return s_nMySubnetMask; }
        }

        public static int MyGatewayAddr
        {
            get { return s_nMyGatewayAddr; }
        }

        /// <summary>エラー情報クラス</summary>
        public static ErrorInfoCtrl ErrorInfo
        {
            get { return s_ErrInfo; }
        }
        /// <summary>SystemAdminのシステム設定クラス</summary>
        public static XmlSystemAdmin xmlSystemAdmin
        {
            get { return s_xmlSystemAdmin; }
        }

        /// <summary>標準フォント種類を取得する</summary>
        public static string StdFontFaceName
        {
            get { return SharedInstance.StdFontFaceName; }
        }

        /// <summary>標準フォントサイズを取得する</summary>
        public static float	StdFontSize
        {
            get { return SharedInstance.StdFontSize; }
        }

        public static int[] ReservedHttpPorts
        {
            get { return SaCommonDefine.GetReservedHttpPorts(); }
        }

        public static int[] ReservedFtpPorts
        {
            get { return SaCommonDefine.GetReservedFtpPorts(); }
        }

		public static bool EnableMpegRtspPort
		{
			get { return s_enableMpegRtspPort; }
		}

        /// <summary>オンラインならtrue,オフラインならfalseを返す。</summary>
        public static bool Online
        {
            get { return s_online; }
            set { s_online = value; }
        }

        public static bool EnableDownloadDeviceInformation
        {
            get { return s_enableDownloadDeviceInformation; }
            set { s_enableDownloadDeviceInformation = value; }
        }

        public static string DevicePropertySaveLoadPath
        {
            get { return s_devicePropertySaveLoadPath; }
            set { s_devicePropertySaveLoadPath = value; }
        }

        /// <summary>
        /// プロパティ情報に変更があったかどうか
        /// </summary>
        private static bool PropertyModifiedFlag
        {
            get { return s_flagPropertyModified; }
            // The title is changed only on the false-to-true transition: setting true while the
            // flag is false calls MainForm.ChangeTitleText(true); setting true again, or setting
            // false, leaves the title alone and only stores the value. The first true must
            // therefore come after s_MainFrom has been created.
            set { if(!s_flagPropertyModified) if(value) MainForm.ChangeTitleText(value); s_flagPropertyModified = value; }
        }

        public static int CurrentYear
        {
            get { return s_currentYear; }
        }

        public enum ApplicationModes
        {
            NewSetupFile,       // Create new setup file mode
            OpenSetupFile,      // Open(Load) setup file mode
        };

        public static ApplicationModes ApplicationMode
        {
            get { return s_applicationMode; }
            set { s_applicationMode = value; }
        }

        /// <summary>
        /// Evaluated once when the type is initialized, before Main runs.
        /// </summary>
        public static string s_strExePath = Application.StartupPath;

        public static ErrorInfoCtrl s_ErrInfo = new ErrorInfoCtrl();
        private static int s_nMyGatewayAddr = 0;

        /// <summary>自機情報</summary>
        public static InfoIpAddr m_myIPAddr = new InfoIpAddr();

        private const string XML_PATH_LANGUAGE = "Language"; // 言語設定タグ
        private static bool s_enableMpegRtspPort = false;
        private static bool s_enableDownloadDeviceInformation = true; // デバイス情報をダウンローするかどうか true:ダウンロード true以外:ダウンロードしない。
        private static string s_devicePropertySaveLoadPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); // デバイスプロパティを保存、読み出しするときのパス

        private static bool s_flagPropertyModified = false;
        /// <summary>
        /// Captured once at type initialization, so it keeps the start-up year for the whole run.
        /// </summary>
        private static int s_currentYear = DateTime.Now.Year;

        private static ApplicationModes s_applicationMode = ApplicationModes.NewSetupFile;

        private static DeviceControl s_deviceControl;

        /// <summary>デバイス制御プロパティ</summary>
        public static DeviceProperty s_devicePropertyControl;
        /// <summary>メインフォーム</summary>
        public static MainForm s_MainFrom;

        /// <summary>自ＰＣのサブネットマスク</summary>
        private static int s_nMySubnetMask = 0;

        /// <summary>システム設定を保存するためのインスタンスを作る</summary>
        public static XmlSystemAdmin s_xmlSystemAdmin;

        /// <summary>RecStringのインスタンスを作成するためのアクセサ</summary>
        private static RecString s_recString;
        /// <summary>ComStringのインスタンスを作成するためのアクセサ</summary>
        private static ComString s_comString;

        static private bool s_online;

        /// <summary>
        /// Holds the language setting; Main writes a default index into it with SetText when no
        /// value is stored yet.
        /// </summary>
        private static XmlDoc s_xmlDoc = new XmlDoc(); // 言語選択を覚えておく設定ファイル
        /// <summary>
        /// アプリケーションメイン
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Created first so that every AppLog.Write below has a target; whether lines are
            // actually written is decided later, at the EnableLogging assignment.
            SharedInstance.AppLog = new AppLogCtrl(Path.Combine(SharedInstance.DataPath, "SystemAdmin.log"));	// ログ出力機能は初期化OFF状態.


            MainApp app = new MainApp();
            AppLog.Write("Start SystemAdmin. Ver." + Assembly.GetExecutingAssembly().GetName().Version.ToString());

		    // Created without ownership; ownership is tried only later with WaitOne(0), after the
		    // word file is loaded, so the duplicate-start message can be shown in the chosen
		    // language.
		    Mutex my_mutex_SystemAdmin = new Mutex(false, "LORVOLIN_SYSTEMADMIN_MAIN");

		    try
		    {
				AppLog.Write("Starting : Check running ASM100.");
                if (args.Length > 1)
                {
                    if (string.Compare("JPN", args[1], true) == 0)
                        SharedInstance.Language = WordingCtrl.LanguageType.Japanese;
                    else
                        SharedInstance.Language = WordingCtrl.LanguageType.English;
                }

                if (!s_xmlDoc.Load(app.SetupFileName))
                    throw new SystemAdminException((int)eRET.ERR_FAIL_OPEN_XMLSETTINGFILE);

                int laungIndex = 0;
                string nowLang_ = string.Empty;

                // The stored text is converted with Convert.ToInt32 and later cast to
                // WordingCtrl.LanguageType, where 0 is Japanese and 1 is English, as in the
                // fallback branch below.
                if (s_xmlDoc.GetText(MainApp.XML_PATH_LANGUAGE, ref nowLang_))
                    laungIndex = Convert.ToInt32(nowLang_); // システム言語ファイルを保存しておいたときの言語情報列挙体による言語指定

                else // 初めて起動する or 保存ファイルが無いときは、OS初期導入言語 (もしくはユーザインターフェイスに設定してある言語) フラグで設定
                {
                    CultureInfo culture = CultureInfo.CurrentCulture; // OS導入時の国際化言語情報オブジェクト,CurrentCultureはユーザインターフェイスの言語に設定しても変わる。
                    // LCID 1041 is Japanese (ja-JP) and gives index 0; any other culture, for
                    // example en-US with LCID 1033, gives index 1, and that index is written back
                    // into s_xmlDoc.
                    if (culture.LCID == 1041)
                        laungIndex = 0; // 日本語
                    else
                        laungIndex = 1; // English
                    s_xmlDoc.SetText(MainApp.XML_PATH_LANGUAGE, Convert.ToString(laungIndex)); // システム言語ファイルへ初期導入時の言語列挙体を保存
                }
                // Any language set from args[1] above is replaced here by the index read from the
                // settings or the culture.
                SharedInstance.Language = (WordingCtrl.LanguageType)laungIndex; //この最初の言語情報で、言語ファイルを決める

				AppLog.Write("Starting : Load word file." );
                // Must run before any CmnApp.WordCtrl.GetWord call, including those in the catch
                // blocks and in the SystemAdminException constructor.
                SetupWordEnvironment((int)SharedInstance.Language ,STR_WORD_FILE);

				// The exception built here takes its text from ErrBootMain, which is shown in the
				// generic branch of the SystemAdminException handler.
				if(IsRunningASM100() == true)
					throw new SystemAdminException((int)eRET.ERR_RUNNING_ASM100);

				AppLog.Write("Starting : Check SystemAdmin System require.");
				if(args.Length > 0)
				{
					// A case-insensitive "False" turns logging off, and any other value turns it
					// on; with no arguments, SharedInstance.EnableLog keeps whatever value it
					// already has.
					if(string.Compare("False", args[0], true, CultureInfo.CurrentCulture) == 0)
						SharedInstance.EnableLog = false;
					else
						SharedInstance.EnableLog = true;
				}
				SharedInstance.AppLog.EnableLogging = SharedInstance.EnableLog;

		        // CheckSystemRequire as shown always returns RET_NORMAL, so this throw is reached
		        // only if that method changes.
		        int nRet = CheckSystemRequire();
			    if (nRet != (int)eRET.RET_NORMAL)
				    throw new SystemAdminException(nRet);

				AppLog.Write("Starting : Check SystemAdmin duplicate.");

				// システム設定ファイルを作るシステム設定を取得する
				if(s_xmlSystemAdmin == null)
				{
					// Created only when the field is still null; its Load result decides whether
					// start-up continues.
					s_xmlSystemAdmin = new XmlSystemAdmin("Lorvolin SystemAdmin");
					if (!s_xmlSystemAdmin.Load(Path.Combine(SharedInstance.DataPath, "SystemAdmin.xml"))) // ex. "Lorvolin SystemAdmin"というセッション名で、SystemAdmin.xml内を検索する
						throw new SystemAdminException((int)eRET.ERR_FAIL_OPEN_XMLSETTINGFILE);
				}
		    
				// WaitOne(0) returns at once; false means another process holds the mutex, so this
				// second instance shows a message and returns, and the finally block closes the
				// handle.
				if(my_mutex_SystemAdmin.WaitOne(0, false) == false)
				{
					MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrBootText), CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrBootTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
                }

                if (false == IsAliveMainConsole())
                {
                    MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrBootMain), CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrBootTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

				// These WinForms calls have to come before the first window is created, which is
				// SelectNetworkCardForm or MainForm below.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				//作業フォルダ作成
				if(app.CreateWorkDirectory() == false)
					throw new AdminConsoleException((int)eRET.ERR_FAIL_CREATE_WORKFOLDER);

				AppLog.Write("Starting : Get network card info.");
				NetworkInterfaceInfo [] pNICardInfo = null;
				nRet = Network.GetNetworkCardInfo(ref pNICardInfo);
				// RetGetNicOk and RetGetNicNg are both accepted; any other code ends start-up.
				// With RetGetNicNg the card array is not read and the own IP address is set to 0.
				if(nRet != (int)Network.RET.RetGetNicOk && nRet != (int)Network.RET.RetGetNicNg)
					throw new SystemAdminException((int)eRET.ERR_FAIL_GET_NETWORKCARD);

				if(nRet != (int)Network.RET.RetGetNicNg)
				{
					// 使用するネットワークカードの選択
					AppLog.Write("Starting : Select network card.");
					// The selection dialog appears only for two or more cards; cancelling throws
					// ERR_CANCEL_NETWORKCARD, which the handler ends without a message.
					if(pNICardInfo.Length > 1)
					{
						SelectNetworkCardForm selNICardForm = new SelectNetworkCardForm(pNICardInfo);
						if(selNICardForm.ShowDialog() != DialogResult.OK)
						{
                            selNICardForm.Dispose();
							throw new SystemAdminException((int)eRET.ERR_CANCEL_NETWORKCARD);
						}
						SharedInstance.UseNicNo = selNICardForm.NicNo;

                        selNICardForm.Dispose();
					}
					else
					{
						SharedInstance.UseNicNo = 0;
					}

					// NicNo reads the SharedInstance.UseNicNo value set just above, so these three
					// reads use the selected card.
					MyIpAddr.IpAddr = pNICardInfo[NicNo].IPv4Address;
					s_nMySubnetMask = pNICardInfo[NicNo].SubnetMask;
					s_nMyGatewayAddr = pNICardInfo[NicNo].GatewayAddress;
				}
				else
				{
					MyIpAddr.IpAddr = 0;
				}

				// In the RetGetNicNg case UseNicNo was not set above and keeps its earlier value.
				s_deviceControl = new DeviceControl(NicNo);

				// These tables read text from the word table, so they must be built after
				// SetupWordEnvironment.
				SADeviceProperty.CreateStaticVariableData(SharedInstance.WordingCtrl);
				s_recString = new RecString(SharedInstance.WordingCtrl);
				s_comString = new ComString(SharedInstance.WordingCtrl);

				Online = true; //オンライン

				s_devicePropertyControl = new DeviceProperty();
				s_deviceControl.SearchDeviceTime = s_xmlSystemAdmin.GetSearchDeviceTime(); // Get ONVIF search delay time
				ProtocolBootP.TargetAddress = s_xmlSystemAdmin.GetSearchTargetAddress();
                s_enableMpegRtspPort = s_xmlSystemAdmin.GetEnableRtspPort();
				// Built last, after every static field it may read through MainApp has been set.
				s_MainFrom = new MainForm();

				AppLog.Write("Starting : Start success.");
                // Blocks until the main form closes; after that the device search time, which may
                // have changed during the run, is written back and the settings file is saved.
                Application.Run(s_MainFrom);

				s_xmlSystemAdmin.SetSearchDeviceTime(s_deviceControl.SearchDeviceTime);

				s_xmlSystemAdmin.Save();

				my_mutex_SystemAdmin.Close();
			}
		    catch(WordingException )
		    {
			    // Failures from the word or string tables show the same generic word error.
			    MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_WORD), CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_TITLE));
		    }
            catch (ComStringException )
            {
                MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_WORD), CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_TITLE));
            }
            catch (SystemAdminException e)
		    {
				// For the settings-file error the static GetWord is used, because this error can
				// be thrown before SetupWordEnvironment has run, and in that case GetWord returns
				// empty text instead of failing.
				if((int)eRET.ERR_FAIL_GET_NETWORKCARD == e.ErrorCode)
					MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_FAIL_GET_NETWORKCARD), CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_GET_TITLE));
				else if((int)eRET.ERR_FAIL_OPEN_XMLSETTINGFILE == e.ErrorCode)
					MessageBox.Show(GetWord((int)eWordIDs.ERR_FAIL_OPEN_FILE), GetWord((int)eWordIDs.ERR_TITLE));
				else if((int)eRET.ERR_CANCEL_NETWORKCARD == e.ErrorCode)
                {
                    // Cancelling the card choice ends the application without any message.
                    return;//何事も無いように終了
                }
				else
				{
					if((int)eRET.ERR_SYSTEM_REQUIRE == e.ErrorCode)
						MessageBox.Show(CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrSystem), CmnApp.WordCtrl.GetWord((int)eWordIDs.ERR_TITLE));
					else
					{
						// エラーメッセージを表示する
						string strErr = e.ErrorText;
						// For codes with no text set by the constructor, ErrorText is empty and
						// Exception.Message is shown instead; since the constructor passes no
						// message to the base class, that is the default Exception message.
						if(string.IsNullOrEmpty(strErr))
							strErr = e.Message;

						MessageBox.Show(strErr, CmnApp.WordCtrl.GetWord((int)eWordIDs.ErrBootTitle));

						if(null != CmnApp.AppLog)
							CmnApp.AppLog.Write(string.Format("Application Error. StackTrace={0:s}, Source={1:s}", e.StackTrace, e.Source));
					}
				}
			}
            finally
            {
                // Runs on every exit from the try block, including the early returns after the
                // duplicate-start and main-console messages.
                my_mutex_SystemAdmin.Close();
            }
		}

        /// <summary>WV-AS100が稼動中かをチェック</summary>
        /// <returns>WV-AS100稼動中：true，正常：false</returns>
        private static bool IsRunningASM100()
        {
            bool exist;
            // Probes the MAIN, LIVE and SETUP mutexes in that order with WaitOne(0); the first one
            // that cannot be acquired because another process holds it makes the method return
            // true. It returns false only when all three were acquired and then closed.
            Mutex mutexASM100 = new Mutex(false, "WV-AS100_MAIN");
            exist = mutexASM100.WaitOne(0, false);
            mutexASM100.Close();
            if (!exist)
            {
                return true;
            }

            mutexASM100 = new Mutex(false, "WV-AS100_LIVE");
            exist = mutexASM100.WaitOne(0, false);
            mutexASM100.Close();
            if( !exist )
            {
				return true;
            }

            mutexASM100 = new Mutex(false, "WV-AS100_SETUP");
            exist = mutexASM100.WaitOne(0, false);
            mutexASM100.Close();
            if (!exist)
            {
				return true;
            }

            return false;
        }

        /// <summary>言語ファイルを設定する
        /// <para>language ... 選択した言語のID</para>
        /// <para>strWordFileName ... アプリケーション固有の単語ファイル</para>
        /// </summary>
        private static void SetupWordEnvironment(int language, string strWordFileName)
        {
            SharedInstance.WordingCtrl = new WordingCtrl();
            // The application word file is listed before the common one; both are loaded for the
            // given language index, and any nonzero result from LoadFile throws ERR_LOAD_WORDFILE.
            string[] word_files = new string[]
            {
                strWordFileName,
                Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
            };
            if (0 != SharedInstance.WordingCtrl.LoadFile((int)language, word_files))
                throw new SystemAdminException((int)eRET.ERR_LOAD_WORDFILE);

            // フォントの名称
            SharedInstance.StdFontFaceName = CmnApp.WordCtrl.GetWord((int)eWordIDs.FONT_FACENAME);
            // 標準フォントの大きさ
            try
            {
                // The font-size word must parse as a number: "12" gives 12F, while text such as
                // "abc" throws FormatException, is caught by the general handler, and gives the
                // 13F default.
                SharedInstance.StdFontSize = Convert.ToSingle(CmnApp.WordCtrl.GetWord((int)eWordIDs.FONT_SIZE));
            }
            catch (InvalidCastException)
            {
                SharedInstance.StdFontSize = 13F;
            }
            catch (Exception)
            {
                SharedInstance.StdFontSize = 13F;
            }
        }

        /// <summary>システム要件チェック</summary>
        /// <returns>結果コード</returns>
        private static int CheckSystemRequire()
        {
            return (int)eRET.RET_NORMAL;
        }

        /// <summary>SharedInstance.WordingCtrlのGetWordを実行する</summary>
        /// <param name="wordID">単語を取得するためのID</param>
        /// <returns>paramの値に応じて得られる単語</returns>
        public static string GetWord(int wordID)
        {
            // Returns empty text when no word table exists yet, so callers that run before
            // SetupWordEnvironment, such as the settings-file error path, do not fail.
            if (null == SharedInstance.WordingCtrl)
                return string.Empty;

            return SharedInstance.WordingCtrl.GetWord(wordID);
        }
    }


    /// <summary>アプリケーション内で取り扱う例外クラス</summary>
    internal class SystemAdminException : Exception
    {
        public int ErrorCode
        {
            get { return m_nErrorCode; }
        }

        public string ErrorText
        {
            get { return m_strErrorText; }
        }

        /// <summary>
        /// Replaced by the constructor argument; this initial value is never seen by callers.
        /// </summary>
        private int m_nErrorCode = (int)eRET.ERR_UNKNOWN;
        private string m_strErrorText = string.Empty;
        
        /// <summary>
        /// Resolves display text by code when the exception is created: ERR_RUNNING_ASM100 uses the
        /// ErrBootMain word and falls back to the enum name when the lookup status is not
        /// RET_NORMAL, ERR_LOAD_WORDFILE uses the ERR_FAIL_OPEN_FILE word, and every other code
        /// gets empty text.
        /// </summary>
        public SystemAdminException(int nErrCode)
        {
            
            m_nErrorCode = nErrCode;
            int result = (int)eRET.RET_NORMAL;

            switch (nErrCode)
            {
                case (int)eRET.ERR_RUNNING_ASM100:
                    // This GetWord overload returns a status code and delivers the text through
                    // the ref argument.
                    result = CmnApp.WordCtrl.GetWord((int)MainApp.eWordIDs.ErrBootMain, ref m_strErrorText);
                    if (result != (int)eRET.RET_NORMAL)
                        m_strErrorText = eRET.ERR_RUNNING_ASM100.ToString();
                    break;

                case (int)eRET.ERR_LOAD_WORDFILE:
                    m_strErrorText = CmnApp.WordCtrl.GetWord((int)MainApp.eWordIDs.ERR_FAIL_OPEN_FILE);
                    break;

                default:
                    m_strErrorText = string.Empty;
                    break;
            }
        }
    }
}
