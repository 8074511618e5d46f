/*
 * Starts the firmware update tool. It reads a log flag and a language from the command line, sets
 * up the log and the wording, finds the local IPv4 address, creates the shared MainForm, and then
 * runs FirmUpInfoForm. Main calls Start only after setting the Windows Forms rendering options.
 * MyIpAddr and MainForm are filled in only by Start, so nothing may read them before Start has
 * run. If the words file cannot be loaded, Start returns null and Main only shows that file's
 * path.
 */
using System;
using System.IO;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.FirmVerUp
{
    /// <summary>
    /// アプリケーションクラス
    /// </summary>
    internal class MainApp : CmnApp
    {
        /// <summary>
        /// コマンドライン引数の並び（MainConsole が "ログ有無 言語" で渡す）
        /// </summary>
        private enum eCmdLineArgs
        {
            /// <summary>
            /// Each value is a position in args, so "True Japanese" puts the log flag at index 0
            /// and the language at index 1.
            /// </summary>
            EnableLog = 0,  // Logフラグ
            Language = 1,   // 言語
        }

        /// <summary>文言ファイル</summary>
        private const string WORD_FILE = "words_Common.csv";

        /// <summary>自PCのIPアドレス</summary>
        private static InfoIpAddr s_myIpAddr = new InfoIpAddr();

        /// <summary>メインフォーム</summary>
        private static MainForm s_mainForm;

        /// <summary>自PCのIPアドレス</summary>
        public static InfoIpAddr MyIpAddr
        {
            // Holds 0 until Start sets it, and also when no usable network card was found.
            get { return s_myIpAddr; }
        }

        /// <summary>メインフォーム</summary>
        public static MainForm MainForm
        {
            // Stays null until Start has run.
            get { return s_mainForm; }
        }

        /// <summary>
        /// アプリケーションメイン
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            // Both rendering calls have to come before any form is created, and Start creates two
            // forms.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FirmUpInfoForm form = Start(args);
            if (form == null)
            {
                // Without the words file there is no text to show but its name.
                MessageBox.Show(Path.Combine(SharedInstance.DataPath, WORD_FILE), "FirmVerUp", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Runs the message loop until FirmUpInfoForm closes; MainForm is only created and
            // never shown here.
            Application.Run(form);
        }

        /// <summary>
        /// 引数からログと言語を設定し、文言を読み、自PCのIPアドレスとメインフォームを用意して、
        /// バージョンアップ画面を生成する
        /// </summary>
        /// <param name="args">"ログ有無(True/False) 言語(LanguageTypeの名前)"</param>
        /// <returns>バージョンアップ画面。文言ファイルを読めない時は null</returns>
        internal static FirmUpInfoForm Start(string[] args)
        {
            // Only "False" turns logging off; any other value turns it on.
            SharedInstance.EnableLog = args.Length <= (int)eCmdLineArgs.EnableLog
                || string.Compare("False", args[(int)eCmdLineArgs.EnableLog], true, CultureInfo.InvariantCulture) != 0;
            // The log object is created even when logging is off, so later AppLog.Write calls can
            // always use it.
            SharedInstance.AppLog = new AppLogCtrl(Path.Combine(SharedInstance.DataPath, "FirmVerUp.log"), SharedInstance.EnableLog);
            AppLog.Write("Start FirmVerUp. Ver." + typeof(MainApp).Assembly.GetName().Version.ToString());

            WordingCtrl.LanguageType language;
            // Enum.TryParse ignores case, so "japanese" is accepted. A missing or unparsable value
            // falls back to Japanese when the current culture's LCID is the Japanese one, and to
            // English otherwise.
            if (args.Length <= (int)eCmdLineArgs.Language
                || !Enum.TryParse(args[(int)eCmdLineArgs.Language], true, out language))
            {
                language = (CultureInfo.CurrentCulture.LCID == WordingCtrl.CULTURE_LCID_JAPANESE)
                    ? WordingCtrl.LanguageType.Japanese : WordingCtrl.LanguageType.English;
            }
            SharedInstance.Language = language;
            SharedInstance.WordingCtrl = new WordingCtrl();
            // A non-zero result from LoadFile means the words could not be read; Main then shows
            // only the file path.
            if (0 != SharedInstance.WordingCtrl.LoadFile((int)language, new string[] { Path.Combine(SharedInstance.DataPath, WORD_FILE) }))
            {
                return null;
            }

            // The IP address is looked up before the forms are created, so their code can read
            // MyIpAddr.
            s_myIpAddr.IpAddr = GetNetworkCardAddress();
            s_mainForm = new MainForm();
            return new FirmUpInfoForm();
        }

        /// <summary>
        /// 使用するネットワークカード（稼働中で IPv4 アドレスを持つものの SharedInstance.UseNicNo 番目）の IPv4 アドレス
        /// </summary>
        /// <returns>アドレス（第1オクテットが最下位バイト）。カードが無い時は 0</returns>
        private static int GetNetworkCardAddress()
        {
            int nicNo = 0;
            // Only cards that are up and are not loopback are counted, and only the first IPv4
            // address of each card. For example, with UseNicNo = 1 the address returned is the
            // first IPv4 address of the second such card.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (nicNo++ == SharedInstance.UseNicNo)
                        {
                            return BitConverter.ToInt32(addr.Address.GetAddressBytes(), 0);
                        }
                        break;
                    }
                }
            }
            return 0;
        }
    }
}
