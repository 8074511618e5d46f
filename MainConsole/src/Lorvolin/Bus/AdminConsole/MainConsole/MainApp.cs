/*
 * Startup for the admin console menu. Main fills SharedInstance step by step: it sets up the
 * action log, loads the config XML from DataPath and the option XML from AppDataPath, and stores
 * the evaluation, network, language, country and logging settings. Then it loads the wording
 * files, refuses to start beside another instance, asks for an account or a login when
 * CamMaintenance is "0", and runs MainForm. The order matters because SetupWordEnvironment reads
 * the language stored just before it, and the startup messages need the wording it loads. Failures
 * are thrown as AdminConsoleException, and Main's catch blocks turn the error code into a message
 * or a silent exit.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
	/// <summary>
	/// アプリケーション のメイン エントリ ポイントを含んだクラスです。
	/// </summary>
	internal static class MainApp
	{
		#region 文言番号の定義

		/// <summary>
		///     文言番号。
		/// </summary>
		private enum eWordIDs
		{
			/// <summary>
			///     文言番号
			/// </summary>
			Dummy = 0,

			/// <summary>
			///     フォントフェース名
			/// </summary>
			FontFaceName								= 110000010,
			/// <summary>
			///     フォントサイズ
			/// </summary>
			FontSize									= 110000001,

			/// <summary>
			///     起動エラー
			/// </summary>
			lblTitleStartupError							= 301000055,

			/// <summary>
			///     多重起動エラーメッセージ
			/// </summary>
			msgErrMultiBoot								= 140000211,

			/// <summary>
			///     管理コンソール 起動
			/// </summary>
			lblTitleStartUp							= 301000001,

			/// <summary>
			///	Admin 初期パスワードエラーメッセージ（変更する）
			/// </summary>
			msgChangeAdminInitialPassword						= 301000002,

			/// <summary>
			///     ブートファイルが不正です。
			/// </summary>
			msgBootFileInvalid								= 301000035,

			/// <summary>
			/// 画面左下バージョン情報
			/// </summary>
			HdrAdminConsoleVersion							= 130000138,

			/// <summary>认证情報登録フォーム
			/// </summary>
			lblMenuEntryAppAccountForm					= 301000039,
		}
		#endregion

		#region Public Const Members

		/// <summary>
		/// Read from SharedInstance.DataPath. The option file below is read from
		/// SharedInstance.AppDataPath instead.
		/// </summary>
		public	const	string	XML_ADMINCONSOLE_FILENAME		= "AdminConsoleConfig.xml";
        public  const   string  XML_ADMINOPTION_FILENAME        = "AdminConsoleOption.xml";

		/// <summary>
		/// Language and Log are keys in the option XML. CountryDestination is read from the config
		/// XML.
		/// </summary>
		private	const	string	XML_PATH_LANGUAGE				= "Language";
		private	const	string	XML_PATH_LOGGING				= "Log";
        private const   string  XML_PATH_COUNTRYDESTINATION		= "CountryDestination";

		/// <summary>
		/// With "0" the test 0 &lt; value fails, so a missing Log key leaves logging off.
		/// </summary>
		private	const	string	XML_VALUE_DEFAULT_LOG			= "0";							// ログ出力はしないがデフォルト
		private const	string	XML_VALUE_DEFAULT_USER			= "ADMIN";						// 管理者ユーザのデフォルト
		private const	string	XML_VALUE_DEFAULT_PASS			= "<DEFAULT_PASSWORD>";			// 管理者パスワードのデフォルト


        private const string ENC_ADMINCONSOLE_KEY = "<ENCRYPTION_KEY>";
		#endregion

		#region Mutex

		/// <summary>
		/// Main takes this mutex with WaitOne(0) to detect a second running copy. The EasySetup
		/// name is only checked for existence, and the Main name is created while the menu form
		/// runs.
		/// </summary>
		public const string MutexNameAdminConsole     = "LORVOLIN_ADMINCONSOLE";
		public const string MutexNameAdminConsoleMain = "LORVOLIN_ADMINCONSOLE_MAIN";
		public const string MutexNameAdminEasySetup   = "LORVOLIN_ADMINCONSOLE_EASYSETUP";
		#endregion

		#region Private Const Members
		/// <summary>
		/// Passed to SetupWordEnvironment as its extra word file.
		/// </summary>
		private		static		string		STR_WORD_FILE					= "words_Common.csv";			// オペレーションコードを含む文言(Local)ファイル
		#endregion

		#region クラス変数
		/// <summary>
		/// Stays null until Main creates the form right before Application.Run.
		/// </summary>
		public static			MainForm	m_sMainFrom						= null;
		/// <summary>
		/// Directory of the running executable. MainForm combines tool names with it.
		/// </summary>
		public static			string		m_sExePath						= Application.StartupPath;


        /// <summary>
        /// When this is the only command-line argument, an existing account is accepted without
        /// showing the login form.
        /// </summary>
        private const string KEY_PARAM_LOGINFORM_NONE = "{3ADC1661-457E-4F7E-A367-7553C4DD543B}";
		#endregion

		#region インスタンス変数(staticのみ)
		#region Configクラス変数
        /// <summary>
        /// Created and loaded by Main only while still null.
        /// </summary>
        private static XmlCtrl      m_sXmlCtrl                      = null;
		#endregion
        #region OptionクラスXml変数
        private static XmlCtrl      m_sXmlCtrlOption				= null;
        #endregion
		#endregion

		#region プロパティ

		/// <summary>
		/// Exeファイルのパス
		/// </summary>
		public static string ExePath { get { return m_sExePath; } }

		/// <summary>
		///		ログ出力インスタンス
		/// </summary>
		public static AppLogCtrl AppLog { get { return SharedInstance.AppLog; } }

		/// <summary>
		/// Reflects the option's Log value once Main has set it. Before that it holds whatever
		/// SharedInstance started with.
		/// </summary>
		public static bool EnableLogging { get { return SharedInstance.EnableLog; } }

		/// <summary>
		///     設定ファイルアクセスインスタンス。
		/// </summary>
		public static XmlCtrl ConfigXml { get { return m_sXmlCtrl; } }

		/// <summary>
		///     文言関連処理インスタンス。
		/// </summary>
		public static WordingCtrl WordCtrl { get { return SharedInstance.WordingCtrl; } }


		/// <summary>
		///     文言環境で使用する言語形式。
		/// </summary>
		public static WordingCtrl.LanguageType Language { get { return SharedInstance.Language; } }


		/// <summary>
		///     メインフォーム。
		/// </summary>
		public static MainForm MainForm { get { return m_sMainFrom; } }


        /// <summary>
        ///     Option設定ファイルアクセスインスタンス。
        /// </summary>
        public static XmlCtrl OptionXml { get { return m_sXmlCtrlOption; } }


		#endregion

		#region パブリック メソッド
		/// <summary>
		/// アプリケーション のメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			// These flags are reset first, so a missing option key leaves LimitedNIC false.
			SharedInstance.InhibitLog   = false;
            SharedInstance.LimitedNIC   = false;
            SharedInstance.SVTTool      = false;
			// The log is created before any setting is read. Whether it actually writes is
			// switched later from the option's Log value.
			SharedInstance.AppLog = new AppLogCtrl( Path.Combine(SharedInstance.DataPath, "AdminConsoleAction.log"), true );
			SharedInstance.AppLog.Write("Start AdminConsole Ver."+System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());

			Mutex mutex_thisapp = new Mutex( false, MutexNameAdminConsole );

			Mutex mutex_eeditor = null;

			try
			{

				///////////////////////////////////////////////////////////////////
				// Configから、情報取得
				///////////////////////////////////////////////////////////////////
				if( ConfigXml == null)
				{
					m_sXmlCtrl = new XmlCtrl();
					// Goes through the ConfigXml property, which returns the instance just
					// assigned. A load failure throws code 5, which the catch turns into a fixed
					// message.
					if( ConfigXml.Load(Path.Combine(SharedInstance.DataPath ,XML_ADMINCONSOLE_FILENAME)) == false )
					{
						throw new AdminConsoleException( 5 );
					}
				}

				#region 評価フラグ
				string wstr = string.Empty;

                // The flag stays empty unless the key holds non-empty text. MainForm shows its
                // evaluation label only for "1".
                SharedInstance.EvaluationFlag = string.Empty;
				ConfigXml.GetXmlText2(EVALUATION_OUT, ref wstr);
				if ( !string.IsNullOrEmpty(wstr) )
                {
                SharedInstance.EvaluationFlag = wstr;
				}
				#endregion
				///////////////////////////////////////////////////////////////////
				// オプションファイルのチェック
				///////////////////////////////////////////////////////////////////
				OptionDataClass opi = new OptionDataClass();
				// Writes a default option file when none exists, so the option XML loaded just
				// below has a file to read.
				if ( !opi.ExistFile(SharedInstance.AppDataPath) )
				{
					opi.SaveFile(SharedInstance.AppDataPath);
				}


                ///////////////////////////////////////////////////////////////////
                // オプションファイルから、情報取得
                ///////////////////////////////////////////////////////////////////
                if (m_sXmlCtrlOption == null)
                {
                    m_sXmlCtrlOption = new XmlCtrl();
                    if ( OptionXml.Load(Path.Combine(SharedInstance.AppDataPath, XML_ADMINOPTION_FILENAME)) == false )
                    {
                            throw new AdminConsoleException( 5 );
                    }
                }
				#region 使用ネットワーク情報インスタンス
                wstr = string.Empty;
                // If the key cannot be read, LimitedNIC keeps the false set at the top.
                if(OptionXml.GetXmlText(XML_PATH_LIMITEDNIC, ref wstr) == true)
                {
                    // The stored text "0" turns LimitedNIC on, and any other text turns it off.
                    if(wstr == LimitedNIC_True)
                    {
                        SharedInstance.LimitedNIC = true;
                    }
                    else
                    {
                        SharedInstance.LimitedNIC = false;
                    }
                }
                #endregion

				int nLang;


				///////////////////////////////////////////////////////////////////
				// Optionから、表示言語
				///////////////////////////////////////////////////////////////////
				wstr = string.Empty;
				if( OptionXml.GetXmlText(XML_PATH_LANGUAGE, ref wstr) == true )
				{
					// A stored value that is not a number throws here and ends startup through the
					// general catch.
					nLang = Convert.ToInt32(wstr);
				}
				else
				{
					System.Globalization.CultureInfo wci = System.Globalization.CultureInfo.CurrentCulture;
					// With no stored language, the OS culture decides: Japanese LCID gives
					// Japanese, anything else English. The choice is written back into the option
					// XML.
					if (wci.LCID == WordingCtrl.CULTURE_LCID_JAPANESE)
						nLang = (int)WordingCtrl.LanguageType.Japanese;
					else
						nLang = (int)WordingCtrl.LanguageType.English;
					OptionXml.SetXmlText(XML_PATH_LANGUAGE, Convert.ToString(nLang));
				}


				#region 営業地域情報インスタンス
				wstr = string.Empty;
				if( ConfigXml.GetXmlText(XML_PATH_COUNTRYDESTINATION, ref wstr) == true )
				{
                    // Comparison ignores case, so "china" and "CHINA" both select China. Any other
                    // text, or a missing key, gives Europe.
                    if (string.Compare(wstr, SystemAdmin.CountryDestinationTypes.China.ToString(), true) == 0)
						SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.China;
					else
                    if (string.Compare(wstr, SystemAdmin.CountryDestinationTypes.Japan.ToString(), true) == 0)
						SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.Japan;
					else
						SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.Europe;
				}
				else
				{
					SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.Europe;
				}
				#endregion

				///////////////////////////////////////////////////////////////////
				// Optionから、ログを残すのか？
				///////////////////////////////////////////////////////////////////
				wstr = null;
				// wstr starts as null, so a failed read is replaced by the default "0", which is
				// also written into the option XML.
				if( OptionXml.GetXmlText(XML_PATH_LOGGING, ref wstr) == false )
				{
					wstr = XML_VALUE_DEFAULT_LOG;
					OptionXml.SetXmlText(XML_PATH_LOGGING, wstr);
				}
				int nLogging = Convert.ToInt32(wstr);
				// Only a positive number enables logging. For example "2" gives true, while "0" or
				// "-1" give false.
				SharedInstance.EnableLog = (0<nLogging) ? true : false;
				SharedInstance.AppLog.EnableLogging = SharedInstance.EnableLog;
				
				// Must be set before SetupWordEnvironment, which loads the word files for this
				// language.
				SharedInstance.Language = (WordingCtrl.LanguageType)nLang;

				///////////////////////////////////////////////////////////////////
				// 文言情報
				///////////////////////////////////////////////////////////////////
				SetupWordEnvironment( Path.Combine(SharedInstance.DataPath, STR_WORD_FILE));
					

				///////////////////////////////////////////////////////////////////
				// 起動メッセージ生成
				///////////////////////////////////////////////////////////////////
				SharedInstance.ToolVersionHdr	= SharedInstance.WordingCtrl.GetWord( (int)eWordIDs.HdrAdminConsoleVersion );


				///////////////////////////////////////////////////////////////////
				// 管理画面は２重起動を許さない
				///////////////////////////////////////////////////////////////////
				Mutex mutex_easysetup = null;
				// OpenExisting throws when the EasySetup mutex does not exist. The empty catch
				// turns that into "not running" by leaving the variable null.
				try
				{
					mutex_easysetup = Mutex.OpenExisting(MutexNameAdminEasySetup);
				}
				catch(Exception)
				{
				}

				// If EasySetup is running, WaitOne is never called. Otherwise WaitOne(0) tries to
				// take this app's mutex without waiting and fails when another copy holds it.
				if( mutex_easysetup != null || mutex_thisapp.WaitOne(0) == false )
				{
					MessageBox.Show( 
						WordCtrl.GetWord((int)MainApp.eWordIDs.msgErrMultiBoot),
						WordCtrl.GetWord((int)MainApp.eWordIDs.lblTitleStartupError),
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning, 
						MessageBoxDefaultButton.Button1,
						(MessageBoxOptions)0
						);
					// Code 4 is caught silently because the warning has already been shown.
					throw new AdminConsoleException( 4 );
				}


				///////////////////////////////////////////////////////////////////
				// アプリケーションの操作
				///////////////////////////////////////////////////////////////////
				Application.EnableVisualStyles();
				// The framework requires this call before the first window is created, so it comes
				// ahead of every form.
				Application.SetCompatibleTextRenderingDefault(false);


				///////////////////////////////////////////////////////////////////
				// Option（ID/PW）
				///////////////////////////////////////////////////////////////////

				string strMaintenance = string.Empty;

				// Only the exact value "0" runs the account loop below. A missing key or any other
				// value skips login entirely.
				ConfigXml.GetXmlText( "CamMaintenance", ref strMaintenance );

				if( strMaintenance == "0" )
				{
					// The loop ends only through break (account created, argument given, or login
					// accepted). It repeats after the auth file is deleted so that a new account
					// can be registered, and throws code 4 to quit.
					while(true)
					{
						AuthenticationDataClass tadi = new AuthenticationDataClass();

						// AuthenticationFileの確認
						if ( !tadi.ExistFile(SharedInstance.AppDataPath) )
						{
							// No auth file yet: the user must register an account. Cancel ends
							// startup.
							EntryAppAccountForm fm = new EntryAppAccountForm( (int)eWordIDs.lblMenuEntryAppAccountForm ) {Icon = global::MainConsole.Properties.Resources.AC};
							if( DialogResult.OK == fm.ShowDialog() )
							{
								// Authenticationファイルを新規作成します
								tadi.PSSCT.User = fm.User;
								tadi.PSSCT.Password = fm.Password;
								// A nonzero result means the save failed. The message shows the
								// file name and the class's last error text.
								if ( tadi.Save(SharedInstance.AppDataPath) != 0 )
								{
									string srmsg0 = String.Format( "{0}({1})\n\n{2}",
										WordCtrl.GetWord(140000007),
										AuthenticationDataClass.FILENAME,
										tadi.LastErrText);
									MessageBox.Show( 
										srmsg0,
										WordCtrl.GetWord((int)MainApp.eWordIDs.lblTitleStartupError),
										MessageBoxButtons.OK,
										MessageBoxIcon.Error,
										MessageBoxDefaultButton.Button1,
										(MessageBoxOptions)0
										);
									throw new AdminConsoleException( 4 );
								}
								// The new account is accepted without a further login.
								fm.Dispose();
								break;
							}

							fm.Dispose();
							throw new AdminConsoleException( 4 );
						}

						// AuthenticationFileの認証
						if ( tadi.Load(SharedInstance.AppDataPath) == true )
						{
							// 営業出荷など、認証だけの時は出力しない
							bool forShipment = true;

							// Exactly one argument, equal to the key, skips the login form.
							if( args.Length == 1 && args[0] == KEY_PARAM_LOGINFORM_NONE )
							{
								forShipment = false;
							}

							// ログイン画面表示でない時は出力しない
							if( !forShipment ) break;

							///////////////////////////////////////////////////////////////////
							// ログイン
							///////////////////////////////////////////////////////////////////

							// ログインチェック
							LoginForm fm = new LoginForm(SharedInstance.Language, tadi.PSSCT.User, tadi.PSSCT.Password) { Icon = global::MainConsole.Properties.Resources.AC };
							// OK ends the loop and startup goes on to the menu.
							if( DialogResult.OK == fm.ShowDialog() )
							{
								fm.Dispose();
								break;
							}
							// The login form asked to reset: both the auth and option files are
							// removed, and the next pass registers a new account.
							if (fm.IsDeleteFile)
							{
								// Authenticationファイルの削除を開始する
								fm.Dispose();
								// Authenticationファイル削除
								tadi.DeleteFile(SharedInstance.AppDataPath);
								// optionファイル削除
								opi.DeleteFile(SharedInstance.AppDataPath);
								// On the next pass ExistFile is false, so the registration branch
								// runs.
								continue;
							}

							fm.Dispose();
							// Any other way of closing the login form ends startup without a
							// message.
							throw new AdminConsoleException( 4 );


						}
						else
						{
							///////////////////////////////////////////////////////////////////
							// ファイル読込失敗
							///////////////////////////////////////////////////////////////////
							MessageBox.Show(
								WordCtrl.GetWord((int)MainApp.eWordIDs.msgBootFileInvalid),
								WordCtrl.GetWord((int)MainApp.eWordIDs.lblTitleStartupError),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error
								);


							// 認証ファイルの削除
							tadi.DeleteFile(SharedInstance.AppDataPath);

							// The unreadable file was deleted, so the next pass offers
							// registration.
							continue;
							// 認証ファイル作り直し
						}
						
					}

					// option fileが無い時に作られる
					if ( !opi.ExistFile(SharedInstance.AppDataPath) )
					{
						// The option file may have been deleted by the reset path, so it is
						// recreated with defaults here.
						opi.SaveFile(SharedInstance.AppDataPath);
					}
				}

				// Form起動
				mutex_eeditor = new Mutex( false, MutexNameAdminConsoleMain );
                // Assigned before Run so that MainApp.MainForm returns the running form.
                m_sMainFrom = new MainForm();
				Application.Run( m_sMainFrom );


			}
			catch(WordingException errw)
			{
				// WordingException carries its own code and word id for the message.
				MessageBox.Show( "[システムエラー]\n文言の操作でエラーが発生しました。ErrCode:="+errw.ErrorCode+" WordID:="+errw.WordId );
			}
			catch(AdminConsoleException errm)
			{
				if( 5 == errm.ErrorCode )
				{
					// Code 5 comes from a config or option XML that failed to load.
					MessageBox.Show( "Failed to access configXML file." );
				}
				else if( 4 == errm.ErrorCode )
				{
					// 終了指示のため表示しない。
				}
				else
				{
					MessageBox.Show( errm.Message );
				}
			}
			catch(Exception errh)
			{
				// Any other exception, including bad numbers in the settings, ends startup with
				// its text and stack.
				MessageBox.Show(
					string.Format("修正必須なエラーが発生しました。ErrText:={0:s}, Stack:={1:s}, Source:={2:s} ", errh.Message, errh.StackTrace, errh.Source) );
			}		
			finally
			{
				// Runs on every exit path and closes both mutex handles.
				mutex_thisapp.Close();
				if ( mutex_eeditor != null )
					mutex_eeditor.Close();
			}
		}
		#endregion

		#region プライベート メソッド
		/// <summary>
		/// 文言環境の生成
		/// </summary>
		private static void SetupWordEnvironment( string strWordFileName )
		{
			// Replaces any earlier wording instance in SharedInstance, which WordCtrl then
			// returns.
			SharedInstance.WordingCtrl = new WordingCtrl();

			string[] saWordFile = { 
				Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
				Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv"),
				strWordFileName
			};

			// Loads the files for the language Main stored. A nonzero result throws code 3.
			if (WordCtrl.LoadFile( (int)Language, saWordFile) != 0)
			{
				throw new AdminConsoleException( 3 );
			}
			
			SharedInstance.StdFontFaceName = WordCtrl.GetWord((int)eWordIDs.FontFaceName);
			try
			{
				// The font size comes from a word string. For example "12" gives 12f, while text
				// that is not a number falls to 13f in the catch blocks below.
				SharedInstance.StdFontSize  = Convert.ToSingle(WordCtrl.GetWord((int)eWordIDs.FontSize));
			}
			catch(System.InvalidCastException )
			{
				SharedInstance.StdFontSize = 13f;
			}
			catch(Exception)
			{
				SharedInstance.StdFontSize = 13f;
			}
		}
        #endregion

        #region Const値
        // 使用ネットワーク情報
        private const string XML_PATH_LIMITEDNIC    = "LimitedNIC";
        /// <summary>
        /// The value "0" is the one compared in Main to set LimitedNIC to true.
        /// </summary>
        private const string LimitedNIC_True        = "0";
        private const string LimitedNIC_False       = "1";
        #endregion

        /// <summary>
        /// Read from the config XML with GetXmlText2 into SharedInstance.EvaluationFlag.
        /// </summary>
        private const string EVALUATION_OUT = "Evaluation";
	}

	/// <summary>
	/// AdminConsole固有の例外
	/// </summary>
	class AdminConsoleException : Exception
	{
		#region プロパティ
		/// <summary>
		///     エラーコードを参照します。
		/// </summary>
		public int ErrorCode { get { return m_nErrorCode; } }

		/// <summary>
		///     エラーテキストを参照します。
		/// </summary>
		public string ErrorText { get { return m_strErrorText; } }
		#endregion

		#region インスタンス変数
		/// <summary>
		///     エラーコード。
		/// </summary>
		private	int			m_nErrorCode	= 2;

		/// <summary>
		///     エラーテキスト。
		/// </summary>
		private	string		m_strErrorText	= string.Empty;
		#endregion
		#region 公開：コンストラクタ
		/// <summary>
		///     例外を生成します。
		/// </summary>
		/// <param name="nErrCode">エラーコード。</param>
		public AdminConsoleException( int nErrCode )
		{
			// Replaces the field's initial value of 2.
			m_nErrorCode  = nErrCode;

			// Only codes 3 and 6 get text in ErrorText, and every other code leaves it empty.
			switch( nErrCode )
			{
				case 3:						m_strErrorText = "Failed to load words file. Please check it.";																	break;
				case 6:						m_strErrorText = "The 'SaveProperties' function is no inherited in the subclass of the CommonPageSetup class.";	break;
				default:					m_strErrorText = string.Empty;																									break;
			}
		}
		#endregion
	}
}
