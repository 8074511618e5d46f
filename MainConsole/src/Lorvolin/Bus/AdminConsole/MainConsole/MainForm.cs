/*
 * Builds a menu that starts separate tool executables found in MainApp.ExePath, one button per
 * tool. The constructor ties each button to an executable name through its Tag, so the shared
 * click handler knows which file to start. Load sets texts from the word table and may check the
 * published version online. It then picks either the camera-maintenance layout or the full layout,
 * disables buttons whose executable is absent, settles the country destination and reads the
 * direct-launch option. A click hides the form and waits for the tool to exit; Shown uses the same
 * handler to run the bulk device tool directly when the option is set.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Xml;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.MainConsole
{
    /// <summary>
    /// Tool管理者ツールメインフォーム
    /// </summary>
    public partial class MainForm : CommonForm
    {
        #region 定数定義ブロック
        /// <summary>
        /// 起動対象のEXE
        /// </summary>
        private const string EXE_SYSTEM_ADMIN = "SystemAdmin.exe";
        private const string EXE_PROP_EDITOR = "PropEditor.exe";
        private const string EXE_DOWNLOAD = "PropDownload.exe";
        private const string EXE_UPLOAD = "PropUpload.exe";
        private const string EXE_FIRMWARE_UP = "FirmVerUp.exe";
        private const string EXE_GET_LOG = "LogDownload.exe";
        private const string EXE_CAMERA_SEND = "SendCameraCGI.exe";
        
        /// <summary>
        /// ProductVersionCheck downloads the version XML from this address; the inner text of the
        /// node at ADMIN_NodeNameTop is taken as the latest published version.
        /// </summary>
        private const string ADMIN_VERSION_URL = "http://tools.example/Useful_tool/Admin_tool/AdminVersion.xml";
        private const string ADMIN_NodeNameTop = "//xml_data/Version/ADMIN";

        /// <summary>
        /// Read from SharedInstance.DataPath by CountryDestinationTypeCheck; its CountryIsCh
        /// element must hold an integer, and 1 (ChFlag.True) selects the China destination.
        /// </summary>
        private const string XML_ADMINCONSOLE_FILENAME = "AdminConsoleConfig.xml";
        private const string XML_PATH_CH_CHECKFLAG = "CountryIsCh";

        /// <summary>
        /// Joined as "OptionCommon/DirectLaunch" when querying MainApp.OptionXml during Load.
        /// </summary>
        private const string OPTION_COMMON = "OptionCommon";
        private const string DIRECT_LAUNCH = "DirectLaunch";
        private const string CHECK_ON_VALUE = "1";
        private const string CHECK_OFF_VALUE = "0";

        /// <summary>
        /// Compared with SharedInstance.EvaluationFlag; only an exact "1" shows the red evaluation
        /// banner.
        /// </summary>
        private const string EVALUATION_FLAG = "1";

        #endregion

        #region member and property

        /// <summary>
        /// Buttons that start external executables, kept in the same index order as the exeNames
        /// array built in the constructor.
        /// </summary>
        private Button[] m_btnExes;

        /// <summary>
        /// A new SelectPropForm is created for each property editor click and shown modally.
        /// </summary>
        protected SelectPropForm m_selectPropForm;
        /// <summary>
        /// Set by CountryDestinationTypeCheck during Load and passed to SelectPropForm, so Load
        /// must finish before the editor button can work as intended.
        /// </summary>
        private CountryDestinationTypes _selectPropCountry;
        /// <summary>
        /// Set in MainForm_Load and read in MainForm_Shown, which runs after Load.
        /// </summary>
        private bool m_DirectLaunch;

        #endregion

        // ***********************************************************
        //      コンストラクタ
        // ***********************************************************
        #region コンストラクタ
        public MainForm()
        {
            // Controls must exist before the arrays below refer to them.
            InitializeComponent();

            // 起動対象の実行ファイルをFormに紐付ける
            this.m_btnExes = new Button[] {this.btnSystemAdmin,
                                           this.btnCameraSend,
                                           this.btnEditor,
                                           this.btnDownload,
                                           this.btnUpload,
                                           this.btnFirmUp,
                                           this.btnDownloadLog};

            // Parallel to m_btnExes: index i of this array is the executable for button i, so the
            // two arrays must be reordered together.
            string[] exeNames = {EXE_SYSTEM_ADMIN,
                                 EXE_CAMERA_SEND,
                                 EXE_PROP_EDITOR,
                                 EXE_DOWNLOAD,
                                 EXE_UPLOAD,
                                 EXE_FIRMWARE_UP,
                                 EXE_GET_LOG};

            // 各ボタンに、クリックイベントを紐付ける
            for (int i = 0; i < m_btnExes.Length; i++)
            {
                // Every button here shares one handler, which tells the tools apart only by
                // reading the Tag set on the next line.
                this.m_btnExes[i].Click += 
                    new EventHandler(this.ExeButtons_Clicked);

                // 各ボタンにExe名を格納しておく
                m_btnExes[i].Tag = exeNames[i];

                // Overrides the designer font with the shared standard face, two points larger
                // than the standard size.
                m_btnExes[i].Font = new Font(SharedInstance.StdFontFaceName, SharedInstance.StdFontSize + 2);
            }
        }
        #endregion

        // ***********************************************************
        //     メッセージハンドラ
        // ***********************************************************
        #region メッセージハンドラ
        // フォーム構成完了時
        private void MainForm_Load(object sender, EventArgs e)
        {
            //バージョンチェック(プロパティ設定による)
            string checkVerString = string.Empty;
            // Only the value "1" turns on the online check; an absent or other value skips it.
            MainApp.ConfigXml.GetXmlText("VersionCheck", ref checkVerString);
            if (checkVerString == CHECK_ON_VALUE)
            {
                string appVer = string.Empty;
                string getVer = string.Empty;
                // 最新バージョンかどうか
                if (!ProductVersionCheck(ref appVer, ref getVer))
                {
                    // Shown only when the online version is newer; ProductVersionCheck returns
                    // true on any failure, so network errors never show this dialog.
                    VersionUpForm verUp = new VersionUpForm(getVer, appVer);
                    if (DialogResult.OK == verUp.ShowDialog())
                    {
                        verUp.Dispose();
                    }
                }
            }

            // Formのタイトルバーにバージョン表示
            this.Text = string.Format(MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuPSSCTWithVersion), Application.ProductVersion);

            //起動のアプリケーション世代を記憶する
            SharedInstance.AppVersion = Application.ProductVersion;

            //PSS共通ラベル
            lblMainTitile.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblAppNamePSSCT);
            lblMainTitile.Font = new Font(SharedInstance.StdFontFaceName, SharedInstance.StdFontSize + 4);
            //評価機試験用のラベルを表示するか
            this.lblEvaluation.Visible = false;
            // The evaluation label starts hidden and becomes visible only when the flag is "1".
            if (SharedInstance.EvaluationFlag == EVALUATION_FLAG)
            {
                this.lblEvaluation.Visible = true;
            }

            // メニューボタンに文言設定
            btnSystemAdmin.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuIPAddrSetting);
            btnEditor.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuConfigRecorder);
            btnDownload.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuDLConfigFiles);
            btnUpload.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuULConfigFiles);
            btnFirmUp.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuFirmwareVerup);
            btnDownloadLog.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuDLConfigAndLog);

            btnChangeUser.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuChangeLoginUser);
            btnCameraSend.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuConfigDeices);
            btnManual.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuReferManual);

            string AdminConsoleXmlPath = Path.Combine(SharedInstance.DataPath, XML_ADMINCONSOLE_FILENAME);

            //カメラメンテナンスモジュールか
            string camMaintainment = string.Empty;
            MainApp.ConfigXml.GetXmlText("CamMaintenance", ref camMaintainment);


            // Camera-maintenance mode removes six tool buttons, which leaves download, upload and
            // manual. It renames download and upload to save and restore settings, moves the three
            // buttons into a compact column, and replaces the icon and background with embedded
            // resources.
            if (camMaintainment == CHECK_ON_VALUE)
            {
                Controls.Remove(this.btnEditor);
                Controls.Remove(this.btnDownloadLog);
                Controls.Remove(this.btnFirmUp);
                Controls.Remove(this.btnSystemAdmin);
                Controls.Remove(this.btnChangeUser);
                Controls.Remove(this.btnCameraSend);

                // Formのタイトルバーにバージョン表示
                this.Text = string.Format(MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuCamMaintainWithVersion), Application.ProductVersion);

                //カメラメンテナンスモジュール
                lblMainTitile.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuCameraMaintainance);
                btnDownload.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuSaveSettings);
                btnUpload.Text = MainApp.WordCtrl.GetWord((int)eWordIDs.lblMenuRestoreSettings);
                
                //カメラメンテナンスは起動ファイルの実在可否によって表示を変える
                ExistsExes(EXE_DOWNLOAD, btnDownload);
                ExistsExes(EXE_UPLOAD, btnUpload);

                btnDownload.Location = new Point(20, 53);
                btnUpload.Location = new Point(20, 96);
                btnManual.Location = new Point(20, 139);
                // btnDownload is hidden by the designer, so this mode must make it visible;
                // btnUpload is already visible.
                btnDownload.Visible = true;

                //カメラメンテナンス用のアイコンリソースとイメージリソース
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Manifest resource names are the default namespace plus folder path, so renaming
                // the images folder or files makes GetManifestResourceStream return null.
                Icon icon = new Icon(assembly.GetManifestResourceStream("MainConsole.images.multi-setup.ico"));
                this.Icon = icon;

                Bitmap bitmap = new Bitmap(assembly.GetManifestResourceStream("MainConsole.images.03-menubase.gif"));
                this.BackgroundImage = bitmap;

                //フォームの表示サイズ
                this.ClientSize = new Size(419, 241);
            }
            else
            {
                //統合モジュールは起動ファイルの実在可否によって表示を変える
                ExistsExes(EXE_SYSTEM_ADMIN, btnSystemAdmin);
                // In the full layout each tool button is enabled only if its executable exists;
                // btnSystemAdmin and btnDownload stay hidden here, as set by the designer.
                ExistsExes(EXE_PROP_EDITOR, btnEditor);
                ExistsExes(EXE_DOWNLOAD, btnDownload);
                ExistsExes(EXE_UPLOAD, btnUpload);
                ExistsExes(EXE_FIRMWARE_UP, btnFirmUp);
                ExistsExes(EXE_GET_LOG, btnDownloadLog);
                ExistsExes(EXE_CAMERA_SEND, btnCameraSend);
            }

            //向け先国の機能を使用するかどうか
            CountryDestinationTypeCheck();

            //ダイレクト起動有無
            string checkStr = string.Empty;
            this.m_DirectLaunch = false;
            // Direct launch needs the option node present, non-empty and equal to "1"; any other
            // value leaves the normal menu.
            if (MainApp.OptionXml.GetXmlText2(OPTION_COMMON + '/' + DIRECT_LAUNCH, ref checkStr) &&
                            !(string.IsNullOrEmpty(checkStr)))
            {
                if (checkStr == CHECK_ON_VALUE)
                {
                    this.m_DirectLaunch = true;
                }
            }
            if (this.m_DirectLaunch)
            {
                // Minimised and kept off the taskbar so the menu is not seen while Shown starts
                // the tool.
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = false;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // ダイレクト起動
            if (this.m_DirectLaunch)
            {
                // Direct launch starts the bulk device settings tool where it is installed, waits
                // for it to exit, and then closes the menu.
                if (File.Exists(Path.Combine(MainApp.ExePath, EXE_CAMERA_SEND)))
                {
                    // Reuses the click handler with btnCameraSend as sender, so the Tag-based path
                    // and the wait for exit are the same as a manual click. If the executable is
                    // absent the form closes without starting anything.
                    this.ExeButtons_Clicked(this.btnCameraSend, new EventArgs());
                }
                this.Close();
            }
        }

        #region ClickEvent

        /// <summary>
        /// ボタン共通ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExeButtons_Clicked(object sender, EventArgs e)
        {
            // Keep the position so that it survives hiding the form.
            int leftKeep = this.Left;
            // Left and Top are written back after the tool ends, so the menu reappears where it
            // was.
            int topKeep = this.Top;
            this.Visible = false;
            // Lets the hide take effect before the UI thread blocks below; without it the form
            // could stay drawn while the tool runs.
            Application.DoEvents();
            
            // クリックされたボタンのTagからExe名を取得してパスを完成させる
            Button btnClicked      = (Button)sender;
            // A button whose Tag is not a string would fail the cast here; every button in
            // m_btnExes is given one in the constructor.
            string targetLaunchExe = Path.Combine(MainApp.ExePath, (string)btnClicked.Tag);

            // The property editor goes through the SelectPropForm dialog with the chosen country;
            // every other tool is started directly.
            if ((string)btnClicked.Tag != EXE_PROP_EDITOR)
            {
                // 起動対象のファイルを別スレッドで起動させ、終了を待つ
                Thread thrLauncher = new Thread(new ParameterizedThreadStart(LaunchExe));
                thrLauncher.Start(targetLaunchExe);
                // Join blocks the UI thread until LaunchExe returns, which is after the started
                // process exits, so the menu cannot be used while a tool runs.
                thrLauncher.Join();
            }
            else
            {
                // PropEditor起動
                m_selectPropForm = new SelectPropForm(targetLaunchExe, _selectPropCountry);
                // Modal, so the form stays hidden until the selection dialog closes.
                m_selectPropForm.ShowDialog();
            }
            this.Left = leftKeep;
            this.Top = topKeep;
            // Shown again only after the tool or dialog has finished.
            this.Visible = true;
        }

        /// <summary>
        /// 支持されたexeをスレッドの引数として起動する
        /// </summary>
        private void LaunchExe(object parm)
        {
            string exe = (string)parm;

            // The tool receives two space-separated arguments: the logging flag and then the
            // language, each from ToString. For example "True 1" if EnableLogging is true and
            // Language converts to 1.
            Process exeLauncher = Process.Start(exe, MainApp.EnableLogging.ToString() + " " + MainApp.Language.ToString());
            MainApp.AppLog.Write("Starting : OtherApp-> Path [" + exe + "]");
            MainApp.AppLog.Write("Starting : OtherApp-> Param [" + MainApp.EnableLogging.ToString() + " " + MainApp.Language.ToString() + "]");
            // Waiting here is what lets the caller's Join last as long as the tool runs; Refresh
            // and Close then release the process handle.
            exeLauncher.WaitForExit();
            exeLauncher.Refresh();
            exeLauncher.Close();
        }

        private void btnChangeUser_Click(object sender, EventArgs e)
        {
            //起動ユーザーを変更する
            string loginPw = null;
            //旧PWの取得
            AuthenticationDataClass _result = new AuthenticationDataClass();
            // The stored account is read from AppDataPath so the current password can be passed to
            // the change dialog for checking.
            _result.Load(SharedInstance.AppDataPath);
            string loginUserName = _result.PSSCT.User;
            loginPw = _result.PSSCT.Password;

            ChangeAppAccountForm userChangeWin = new ChangeAppAccountForm(loginPw, (int)eWordIDs.lblTitleChangeLoginUser, this.Icon);
            userChangeWin.Icon = global::MainConsole.Properties.Resources.AC;
            // Cancel leaves the stored account untouched; only an accepted dialog reaches the Save
            // below.
            if (DialogResult.Cancel == userChangeWin.ShowDialog())
            {
                userChangeWin.Dispose();
                return;
            }
            //新アカウント
            _result.PSSCT.User = userChangeWin.NewUserName;
            _result.PSSCT.Password = userChangeWin.NewPassword;
            // Writes the new user name and password back to the same AppDataPath the data was read
            // from.
            _result.Save(SharedInstance.AppDataPath);
            userChangeWin.Dispose();
        }

        #endregion

        /// <summary>
        /// 関連アプリケーションの実在確認メソッド
        /// </summary>
        private void ExistsExes(string exeName, Button buttonObj)
        {
            // Looks only in MainApp.ExePath, the same folder ExeButtons_Clicked and MainForm_Shown
            // start tools from.
            string targetLaunchExe = Path.Combine(MainApp.ExePath, exeName);

            //ファイルの実在チェック
            if (File.Exists(targetLaunchExe))
            {
                // Only Enabled changes; visibility is left to the designer and to Load.
                buttonObj.Enabled = true;
            }
            else
            {
                buttonObj.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// ツール使用説明書の起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenManual.Open();

        }

        /// <summary>
        /// ツールのバージョン更新確認
        /// </summary>
        /// <returns> true : 成功　false : 失敗</returns>
        private bool ProductVersionCheck(ref string appVersion, ref string getVersion)
        {
            // Starts true, meaning up to date; only a version part smaller than the server's sets
            // it false.
            bool rslt = true;
            WebClient webClient = new WebClient();

            Stream stream = null;
            StreamReader sr = null;

            appVersion = Application.ProductVersion;

            try
            {
                stream = webClient.OpenRead(ADMIN_VERSION_URL);
                // The "unicode" encoding is UTF-16 little-endian, so the server file is expected
                // in that encoding.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("unicode");
                sr = new StreamReader(stream, enc);
                string result = sr.ReadToEnd();

                //XMLファイルオープン
                StringReader strReader = new StringReader(result);
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities named in the
                // downloaded XML.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(strReader);

                //指定ノードの抽出
                XmlNode root = xmlDoc.SelectSingleNode(ADMIN_NodeNameTop);
                // A missing node leaves root null, and the exception that follows is caught below,
                // so the result is true.
                getVersion = root.InnerText;

                string[] appVer = appVersion.Split('.');
                string[] getVer = getVersion.Split('.');

                if (appVer.Length != getVer.Length)
                {
                    return rslt;
                }

                for (int i = 0; i < appVer.Length; i++)
                {
                    if (!string.IsNullOrEmpty(appVer[i]) && 
                        !string.IsNullOrEmpty(getVer[i]))
                    {                    
                        // A non-numeric part throws here and ends up in the catch, which returns
                        // true.
                        int nowVer = int.Parse(appVer[i]);
                        int nextVer = int.Parse(getVer[i]);
                        if (nowVer < nextVer)
                        {
                            rslt = false;
                            break;
                        }
                        else if (nowVer > nextVer)
                        {
                            rslt = true;
                            break;
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                MainApp.AppLog.Write(ex.ToString());
                // Any failure, whether network, XML or parse, is logged and treated as up to date,
                // so startup goes on.
                rslt = true;
            }
            finally
            {
                // ストリームを閉じる
                if (sr != null)
                    sr.Close();
                if (stream != null)
                    stream.Close();
            }
            
            return rslt;
        }

        /// <summary>
        /// 向け先国の機能を使用するかを判断する
        /// </summary>
        private void CountryDestinationTypeCheck()
        {
            // Starts from the shared destination type; only ON can be changed, here to China, and
            // every other value is used as is.
            string flag = string.Empty;
            XmlCtrl xmlCtrl = new XmlCtrl();
            _selectPropCountry = SharedInstance.CountryDestinationType;

            //特性内容設定を選択可能な機器の場合
            if (_selectPropCountry == CountryDestinationTypes.ON)
            {
                // When the type is ON, a config file that fails to load throws out of
                // MainForm_Load and stops the form from loading.
                if (!xmlCtrl.Load(Path.Combine(SharedInstance.DataPath, XML_ADMINCONSOLE_FILENAME)))
                {
                    throw new AdminConsoleException(AdminConsoleErr.NG_XmlLoadErr);
                }

                //管理コンソールアプリ設定XMLのCountryIsChを参照し、Chに設定されていれば
                //向け先を"China"に変更して起動する
                if (xmlCtrl.GetXmlText(XML_PATH_CH_CHECKFLAG, ref flag) &&
                    int.Parse(flag) == (int)ChFlag.True)
                {
                    // Reached only when CountryIsCh parses to 1; a non-numeric value makes
                    // int.Parse throw, and this method does not catch it.
                    _selectPropCountry = CountryDestinationTypes.China;
                }
            }
        }
    }
}
