/*
 * Runs the CU980 firmware update screen: it checks the typed IP address and the chosen .img file,
 * then sends the file to the device over TCP on a worker thread. btnExecute_Click validates the
 * input and packs the device IP, file path and this PC's IP into a string array. ThreadCU980FirmUp
 * pings the device, builds a 26-byte header, streams the file in 1024-byte chunks and reads the
 * reply. It reports the outcome through the shared firmUpResult field, holding an ASCII code from
 * 0x30 to 0x34. The click handler waits on Join, so it reads the field only after the worker has
 * finished, and then shows the matching message.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.IO;
using System.Net.Sockets;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;


namespace Lorvolin.Bus.AdminConsole.FirmVerUp
{
    /// <summary>
    /// CU980のバージョンアップ画面用クラス
    /// </summary>
    /// <remarks></remarks>
    public partial class FirmUpInfoForm : CmnForm
    {
        /// <summary>
        /// FILESENDBYTE
        /// </summary>
        /// <remarks></remarks>
        private const int FILESENDBYTE = 1024;


        /// <summary>
        /// [?]
        /// </summary>
        /// <remarks></remarks>
        protected enum eWordIDs
        {
            /// <summary>
            /// Keys passed to CmnApp.WordCtrl.GetWord or GetWord to fetch display text for the
            /// captions and the success message, so the designer's literal texts are replaced at
            /// load.
            /// </summary>
            Dummy = 0,
            WinTitle = 600118163,
            lblIPAddress = 600118164,
            lblFirmware = 600118165,
            lblBtnReference = 130000113,
            lblBtnExecute = 600118166,
            lblExtTypeFirmware = 170100312,
            lblCU980VerUpExecuting = 600118167,
            lblCU980VerUpEnded = 600118168,
            defExtTxt = 170200000,
        }

        /// <summary>
        /// [?]
        /// </summary>
        /// <remarks></remarks>
        private enum eErrMsg
        {
            /// <summary>
            /// Message and title keys given in pairs to ShowErrMsg: one message key first, then
            /// either lblInputError for bad input or lblTitleError for transfer results.
            /// </summary>
            Dummy = 0,
            lblTitleError = 110212002,
            msgErrDevicePortOpen = 600305216,
            msgErrFileTransfer = 600305217,
            msgErrMemoryWrite = 600305218,
            msgErrDeviceTimeOut = 600305219,
            lblInputError = 140000002,
            msgErrIPAddressSetting = 600305220,
            msgErrFirmNameSetting = 600305221,

        }

        /// <summary>
        /// [?]
        /// </summary>
        /// <remarks>プロパティIPAddress</remarks>
        public System.Net.IPAddress CU980IPAddress
        {
            // Plain wrapper over m_IPAddress, with no validation or conversion.
            get { return this.m_IPAddress; }
            set { this.m_IPAddress = value; }
        }

        /// <summary>
        /// [?]
        /// </summary>
        /// <remarks></remarks>
        private System.Net.IPAddress m_IPAddress;

        /// <summary>
        /// FirmUpExecForm
        /// </summary>
        /// <remarks></remarks>
        private ProgressSnakeForm FirmUpExecForm;

        /// <summary>
        /// FirmUpEnd
        /// </summary>
        /// <remarks></remarks>
        private bool firmUpEnd;

        /// <summary>
        /// FirmUpResult
        /// </summary>
        /// <remarks></remarks>
        private int firmUpResult;

        /// <summary>
        /// Firmware の File Path
        /// </summary>
        /// <remarks>外部ツール用</remarks>
        public string FirmwarePath
        {
            // Reads and writes the text box directly, so setting a path raises TextChanged and
            // updates the Execute button like typing would.
            get { return txtFirmware.Text; }
            set { txtFirmware.Text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public FirmUpInfoForm()
        {
            InitializeComponent();

            // Both boxes start empty, so Execute starts disabled to match what
            // txtCU980FWInfo_TextChanged would decide.
            btnExecute.Enabled = false;
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">[?]</param>
        /// <param name="e">[?]</param>
        /// <remarks></remarks>
        private void FirmUpInfoForm_Load(object sender, EventArgs e)
        {
            // Captions come from the word table at load, overriding the texts set in
            // InitializeComponent.
            this.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.WinTitle);

            this.labelIPAddress.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.lblIPAddress);
            this.labelFirmware.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.lblFirmware);
            this.btnExecute.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.lblBtnExecute);
            this.btnReference.Text = CmnApp.WordCtrl.GetWord((int)eWordIDs.lblBtnReference);

            this.txtIPAddress.SetInputMode(TextBoxExt.InputMode.HankakuHinshi, ".,-*");
            this.txtFirmware.SetInputMode(TextBoxExt.InputMode.Filename, @".\");
            // Caps the IP box at 20 characters, and turns off copy-paste in the file box while the
            // designer had it on; drag-and-drop stays available through AllowDrop.
            this.txtIPAddress.MaxLength = 20;
            this.txtIPAddress.EnableCopyPaste = true;
            this.txtFirmware.EnableCopyPaste = false;
            this.txtFirmware.AllowDrop = true;
            // Setting TopMost and clearing it at once brings the form to the front without leaving
            // it pinned above other windows.
            TopMost = true;
            TopMost = false;
            Activate();
        }

        /// <summary>
        /// TextBox Change
        /// </summary>
        /// <param name="sender">[?]</param>
        /// <param name="e">[?]</param>
        /// <remarks></remarks>
        private void txtCU980FWInfo_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler, so a change in either one sets Execute enabled
            // only when both are non-empty; the content is checked later, on click.
            bool Enable = true;

            if (this.txtIPAddress.Text.Length == 0
                || this.txtFirmware.Text.Length == 0)
            {
                Enable = false;
            }
            this.btnExecute.Enabled = Enable;
        }

        /// <summary>
        /// [?]
        /// </summary>
        /// <param name="sender">[?]</param>
        /// <param name="e">[?]</param>
        /// <remarks></remarks>
        void btnExecute_Click(object sender, EventArgs e)
        {
            // All inputs are locked for the whole run, and every early return below unlocks all
            // four and focuses the box that failed.
            btnReference.Enabled = false;
            btnExecute.Enabled = false;
            txtIPAddress.Enabled = false;
            txtFirmware.Enabled = false;

            string strAddress = txtIPAddress.Text;

            //.でスプリット
            string[] strAddressSplit = strAddress.Split('.');
            // The split must yield exactly four parts, so "1.2.3" is rejected here, while "1..2.3"
            // passes this test and then fails TryParse on the empty part.
            int[] iAddressSplit = new int[strAddressSplit.Length];

            //---- 文字列数は４コであるか
            if (4 != strAddressSplit.Length)
            {
                ShowErrMsg((int)eErrMsg.msgErrIPAddressSetting, (int)eErrMsg.lblInputError);
                this.txtIPAddress.Focus();
                btnReference.Enabled = true;
                btnExecute.Enabled = true;
                txtIPAddress.Enabled = true;
                txtFirmware.Enabled = true;
                return;
            }

            //---- 4コ全て数値であるか
            for (int i = 0; i < 4; i++)
            {
                if (false == int.TryParse(strAddressSplit[i], out iAddressSplit[i]))
                {
                    ShowErrMsg((int)eErrMsg.msgErrIPAddressSetting, (int)eErrMsg.lblInputError);
                    this.txtIPAddress.Focus();
                    btnReference.Enabled = true;
                    btnExecute.Enabled = true;
                    txtIPAddress.Enabled = true;
                    txtFirmware.Enabled = true;
                    return;
                }
            }

            //---- IP
            string strIpAddress = "";
            for (int i = 0; i < 4; i++)
            {
                strIpAddress += iAddressSplit[i].ToString();
                if (i != 3)
                {
                    strIpAddress += ".";
                }
            }

            //---- IPフォーマットチェック
            int retval = CheckParam.IpFormat(strIpAddress);
            // Only a return value of 5 from CheckParam.IpFormat is accepted; any other value is
            // treated as an input error.
            if (5 != retval)
            {
                ShowErrMsg((int)eErrMsg.msgErrIPAddressSetting, (int)eErrMsg.lblInputError);
                this.txtIPAddress.Focus();
                btnReference.Enabled = true;
                btnExecute.Enabled = true;
                txtIPAddress.Enabled = true;
                txtFirmware.Enabled = true;
                return;
            }

            //---- IPマルチチェック
            uint gateway = 0;
            // Any non-zero result from CheckParam.IpValid rejects the address, with the mask
            // argument 0, gateway 0 and last argument 1.
            if (0 != CheckParam.IpValid(ConvertIp.ToInt(strIpAddress), 0, gateway, 1))
            {
                ShowErrMsg((int)eErrMsg.msgErrIPAddressSetting, (int)eErrMsg.lblInputError);
                this.txtIPAddress.Focus();
                btnReference.Enabled = true;
                btnExecute.Enabled = true;
                txtIPAddress.Enabled = true;
                txtFirmware.Enabled = true;
                return;
            }

            if (!File.Exists(txtFirmware.Text))
            {
                ShowErrMsg((int)eErrMsg.msgErrFirmNameSetting, (int)eErrMsg.lblInputError);
                this.txtFirmware.Focus();
                btnReference.Enabled = true;
                btnExecute.Enabled = true;
                txtIPAddress.Enabled = true;
                txtFirmware.Enabled = true;
                return;
            }


            //---- ファイル名.拡張子チェック

            string ext = Path.GetExtension(txtFirmware.Text);
            // The extension is compared case-sensitively, so "fw.IMG" is rejected while "fw.img"
            // passes.
            if (ext != ".img")
            {
                ShowErrMsg((int)eErrMsg.msgErrFirmNameSetting, (int)eErrMsg.lblInputError);
                this.txtFirmware.Focus();
                btnReference.Enabled = true;
                btnExecute.Enabled = true;
                txtIPAddress.Enabled = true;
                txtFirmware.Enabled = true;
                return;
            }

            //---- 自PCのIP
            int MyIpAddrValue = MainApp.MyIpAddr.IpAddr;
            Byte myIpAddr00 = ((Byte)(MyIpAddrValue & 0x000000ff));
            Byte myIpAddr01 = ((Byte)((MyIpAddrValue & 0x0000ff00) >> 8));
            Byte myIpAddr02 = ((Byte)((MyIpAddrValue & 0x00ff0000) >> 16));
            Byte myIpAddr03 = ((Byte)((MyIpAddrValue & 0xff000000) >> 24));

            string myIpAddress = myIpAddr00.ToString() + "." + myIpAddr01.ToString() + "." + myIpAddr02.ToString() + "." + myIpAddr03.ToString();

            // The worker expects exactly this order: [0] device IP, [1] firmware path, [2] this
            // PC's IP.
            string[] strFirmUpParam = new string[3];
            // The rebuilt strIpAddress is passed on, not the raw text from the box.
            strFirmUpParam[0] = strIpAddress;
            strFirmUpParam[1] = txtFirmware.Text;
            strFirmUpParam[2] = myIpAddress;

            FirmUpExecForm = new ProgressSnakeForm();
            FirmUpExecForm.Show();
            // Refresh paints the progress form now, because this thread then blocks in Join and
            // handles no window messages until the worker ends.
            FirmUpExecForm.Refresh();


            // CU980通信
            firmUpEnd = false;
            // The worker writes firmUpResult and the code reads it after Join; if no code is set,
            // it stays 0 and the switch below shows nothing.
            firmUpResult = 0;

            // CU980通信スレッド作成
            System.Threading.Thread CU980Thread
                = new Thread(new ParameterizedThreadStart(this.ThreadCU980FirmUp));
            CU980Thread.Start(strFirmUpParam);
            // The UI thread waits here until the transfer and reply handling have finished.
            CU980Thread.Join();

            //--- All Firmware Update End Form Clear
            if (FirmUpExecForm != null)
            {
                // ProgressDisplayOff closes and disposes the form on this thread, so IsDisposed is
                // already true when the loop below first checks it.
                ProgressDisplayOff();
                while (false == FirmUpExecForm.IsDisposed)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            // Maps the ASCII code from the worker to a message: 0x30 success, 0x31 transfer error,
            // 0x32 memory write error, 0x33 timeout, 0x34 connection failure.
            switch (firmUpResult)
            {
                case 0x30: //'0':
                    ShowMsg(GetWord((int)eWordIDs.lblCU980VerUpEnded), GetWord((int)eWordIDs.WinTitle));
                    break;

                case 0x31: //'1':
                    ShowErrMsg((int)eErrMsg.msgErrFileTransfer, (int)eErrMsg.lblTitleError);
                    break;

                case 0x32: //'2':
                    ShowErrMsg((int)eErrMsg.msgErrMemoryWrite, (int)eErrMsg.lblTitleError);
                    break;

                case 0x33: //'3':
                    ShowErrMsg((int)eErrMsg.msgErrDeviceTimeOut, (int)eErrMsg.lblTitleError);
                    break;

                case 0x34: //'4':
                    ShowErrMsg((int)eErrMsg.msgErrDevicePortOpen, (int)eErrMsg.lblTitleError);
                    break;
            }

            btnReference.Enabled = true;
            btnExecute.Enabled = true;
            txtIPAddress.Enabled = true;
            txtFirmware.Enabled = true;
        }

        /// <summary>
        /// ThreadCU980FirmUp
        /// </summary>
        /// <param name="threadParameter"></param>
        /// <remarks></remarks>
        protected void ThreadCU980FirmUp(Object threadParameter)
        {
            //---- スレッドパラメータ確認
            string[] FirmUpParam = (string[])threadParameter;
            // A null parameter is reported as a connection failure (0x34) before any network work
            // starts.
            if (null == FirmUpParam)
            {
                firmUpResult = 0x34; //'4'             // すでにポートを使用していて接続に失敗
                return;
            }

            //---- IPポート探索
            IPAddress iPAddress = IPAddress.Parse(FirmUpParam[0]);
            ProtocolIcmp CheckConnect = new ProtocolIcmp();

            // The device gets up to 3 seconds to answer the ping; any result other than 200 ends
            // the run with 0x34 and no TCP connection is made.
            int iResult = CheckConnect.Ping(iPAddress, 3 * 1000);

            if (iResult != 200)
            {
                firmUpResult = 0x34;    //'4'             // すでにポートを使用していて接続に失敗
                return;
            }

            //---- フラーム送信ファイルを読み込む
            byte[] byFileData = null;

            // The whole file is loaded into memory; its length fixes both the size field in the
            // header and the number of chunks.
            FileStream inStream = new FileStream(FirmUpParam[1], FileMode.Open, FileAccess.Read);

            try
            {
                byFileData = new Byte[inStream.Length];
                inStream.Read(byFileData, 0, byFileData.Length);
                inStream.Close();
            }
            finally
            {
                if (inStream != null)
                {
                    inStream.Close();
                }
            }

            // Stays 0 until the network stream exists; the finally block reads the reply only when
            // it is non-zero, so a failed connect keeps its 0x34.
            int iThreadStep = 0;

            //---- パラメータ編集
            byte[] byFirm = new Byte[26];
            // Header layout: [0] 0x02, [1] 0x25, [2..16] the 15-character padded IP, [17..24] the
            // 8-digit size, [25] 0x03.
            byFirm[0] = 0x02;
            byFirm[1] = 0x25;

            //---- IPアドレス パラメータ編集
            string strIpAddress = FirmUpParam[2];

            //---- IPアドレスを"."で分割
            string[] strHostAddress = strIpAddress.Split('.');
            // Write position in byFirm; four 3-digit octets plus three dots fill indexes 2 through
            // 16.
            int iFirmWareParamIndax = 2;

            char[] strMyIpAddress;
            for (int j = 0; j < 4; j++)
            {
                strHostAddress[j] = "00" + strHostAddress[j];
                strHostAddress[j] = strHostAddress[j].Substring(strHostAddress[j].Length - 3);
                strMyIpAddress = strHostAddress[j].ToCharArray();

                for (int i = 0; i < 3; i++)
                {
                    byFirm[iFirmWareParamIndax] = ((Byte)strMyIpAddress[i]);
                    iFirmWareParamIndax++;
                }
                if (j != 3)
                {
                    byFirm[iFirmWareParamIndax] = 0x2E; //".";
                    iFirmWareParamIndax++;
                }

            }

            // Keeps the last 8 digits: 12345 bytes gives "00012345"; a length of 9 digits or more
            // loses its leading digits.
            string strfileSize = "0000000" + byFileData.Length.ToString();
            strfileSize = strfileSize.Substring(strfileSize.Length - 8);
            strMyIpAddress = strfileSize.ToCharArray();

            for (int i = 0; i < 8; i++)
            {
                byFirm[i + 17] = ((Byte)strMyIpAddress[i]);
            }

            byFirm[25] = 0x03;

            // For 2500 bytes: 2 full chunks, a remainder of 452 raises the count to 3 and the last
            // write is 452 bytes; for 2048 the count stays 2 and the last write is a full 1024;
            // for 0 the count is 1 and the last write is empty.
            int iLoopNum = byFileData.Length / FILESENDBYTE;
            int iSendNum = FILESENDBYTE;

            if ((byFileData.Length % FILESENDBYTE) != 0 || byFileData.Length == 0)
            {
                iLoopNum++;
                iSendNum = byFileData.Length % FILESENDBYTE;
            }

            byte[] byRecieve = new Byte[16];
            int iRecieveSize = 0;
            bool receiveOk = false;

            TcpClient tcpClient = null;

            NetworkStream networkStream = null;

            System.IO.MemoryStream bufferStream = new System.IO.MemoryStream();

            byte[] tmpBuf = new byte[16];
            int resultSize = 0;

            try
            {
                // The connect uses the device's IP string and port 7601; a failure here throws
                // SocketException while iThreadStep is still 0.
                tcpClient = new TcpClient(FirmUpParam[0], 7601);

                networkStream = tcpClient.GetStream();

                iThreadStep = 1;

                // A read or write that takes longer than 10 seconds raises IOException, which is
                // reported as 0x33.
                networkStream.ReadTimeout = 10000;
                networkStream.WriteTimeout = 10000;

                // STX / コマンド / 自PCのIPアドレス(xxx.xxx.xxx.xxx) / ファイルサイズ(8桁) / ETX
                networkStream.Write(byFirm, 0, 26);

                // Sends every chunk except the last, which is written separately with iSendNum so
                // a partial final chunk fits.
                for (int i = 0; i < iLoopNum - 1; i++)
                {
                    networkStream.Write(byFileData, i * FILESENDBYTE, FILESENDBYTE);
                }

                iThreadStep = 2;

                networkStream.Write(byFileData, (iLoopNum - 1) * FILESENDBYTE, iSendNum);

                iThreadStep = 3;

                while (true)
                {
                    // A zero-byte read means the device closed the connection; only this exit sets
                    // receiveOk, so the reply is checked only then.
                    resultSize = networkStream.Read(tmpBuf, 0, tmpBuf.Length);
                    if (resultSize == 0)
                    {
                        receiveOk = true;
                        break;
                    }

                    bufferStream.Write(tmpBuf, 0, resultSize);
                    iRecieveSize += resultSize;

                    // Leaves the loop when the last byte received is 0x0a and nothing more is
                    // waiting; this exit keeps receiveOk false, so finally reports 0x33.
                    if (!(networkStream.DataAvailable) && tmpBuf[resultSize - 1] == 0x0a)
                    {
                        break;
                    }
                }
                // GetBuffer returns the stream's internal array, which can be longer than the
                // data; only the first iRecieveSize bytes are meaningful.
                byRecieve = bufferStream.GetBuffer();

                bufferStream.Close();
                networkStream.Close();
                tcpClient.Close();
            }
            catch (IOException)
            {
                // Releases whatever was opened; finally then leaves 0x33, since receiveOk is still
                // false.
                if (bufferStream != null)
                {
                    bufferStream.Close();
                }
                if (networkStream != null)
                {
                    networkStream.Close();
                }
                if (tcpClient != null)
                {
                    tcpClient.Close();
                }
                this.firmUpResult = 0x33;   //'3'             // ファームウェアバージョンンプ失敗2
            }
            catch (SocketException)
            {
                // Sets 0x34 when the failure happened before the stream existed; if the stream was
                // already open, finally overwrites it with 0x33 because no reply was received.
                this.firmUpResult = 0x34;   //'4'             // ファームウェアバージョンンプ失敗
            }
            finally
            {
                // When a connection was made, the outcome depends only on the reply; the values
                // set by the catch blocks above then matter only in the no-connection case.
                if (iThreadStep != 0)
                {
                    if (false == receiveOk)
                    {
                        this.firmUpResult = 0x33; //'3';
                    }
                    else
                    {
                        //---- OKNG受信チェック
                        if (iRecieveSize == 4)
                        {
                            // A valid reply is exactly 4 bytes: 0x02, 0x23, a status byte, 0x03; a
                            // status of 0x30, 0x31 or 0x32 is copied through, and any other status
                            // leaves firmUpResult unchanged.
                            if ((byRecieve[0] == 0x02) && (byRecieve[1] == 0x23) && (byRecieve[3] == 0x03))
                            {
                                if (byRecieve[2] == 0x30)
                                {
                                    this.firmUpResult = 0x30;   //'0';
                                }
                                else if (byRecieve[2] == 0x31)
                                {
                                    this.firmUpResult = 0x31;   //'1';
                                }
                                else if (byRecieve[2] == 0x32)
                                {
                                    this.firmUpResult = 0x32;   //'2';
                                }
                            }
                            else
                            {
                                this.firmUpResult = 0x33;   //'3';
                            }
                        }
                        else
                        {
                            this.firmUpResult = 0x33;   //'3';
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ファームウェアファイル参照ボタン押下時のイベント処理
        /// </summary>
        /// <param name="sender">送出者オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void btnReference_Click(object sender, EventArgs e)
        {
            // ファイル名を取得
            string Filename = txtFirmware.Text;
            // The current text is passed in as the starting file name; on Cancel the box keeps its
            // old value.
            if (DialogResult.Cancel == MainApp.MainForm.ShowFileSelectDialog(false
                                                                            , (int)eWordIDs.lblExtTypeFirmware
                                                                            , ref Filename))
            {
                return;
            }
            txtFirmware.Text = Filename;
        }

        /// <summary>
        /// The delegate lets ProgressDisplay and ProgressDisplayOff re-run themselves on the form's
        /// UI thread through Invoke.
        /// </summary>
        delegate void DelegateProgressDisplay();
        /// <summary>
        /// プログレス表示
        /// </summary>
        private void ProgressDisplay()
        {
            // Called from another thread, this method re-runs itself on the UI thread and returns.
            if (this.InvokeRequired == true)
            {
                this.Invoke(new DelegateProgressDisplay(ProgressDisplay));
                return;
            }

            // Sets the static ProgressDisp flag, shows a new progress form modally, and disposes
            // it once it closes; the form is assigned to FirmUpExecForm, replacing the one created
            // in btnExecute_Click.
            ProgressSnakeForm.ProgressDisp = true;
            FirmUpExecForm = new ProgressSnakeForm();
            FirmUpExecForm.ShowDialog();
            FirmUpExecForm.Dispose();
        }

        delegate void DelegateProgressDisplayOff();
        /// <summary>
        /// プログレス非表示
        /// </summary>
        private void ProgressDisplayOff()
        {
            if (this.InvokeRequired == true)
            {
                // Moves the close to the UI thread when called from elsewhere, because the
                // progress form belongs to it.
                this.Invoke(new DelegateProgressDisplayOff(ProgressDisplayOff));
                return;
            }

            // Requires FirmUpExecForm to be set, as btnExecute_Click does before calling; Dispose
            // after Close makes IsDisposed true for the wait loop there.
            FirmUpExecForm.Close();
            FirmUpExecForm.Dispose();
        }

        /// <summary>
        /// DnD時の処理
        /// </summary>
        /// <param name="sender">[?]</param>
        /// <param name="e">[?]</param>
        private void txtFirmware_DragDrop(object sender, DragEventArgs e)
        {
            string[] FileName;

            // Only the first dropped file is used, and setting Text raises TextChanged, which
            // updates the Execute button.
            FileName = (string[])(e.Data.GetData(DataFormats.FileDrop, false));
            // 選択したファイル名表示
            this.txtFirmware.Text = FileName[0];
        }

        /// <summary>
        /// DnD時の処理
        /// </summary>
        /// <param name="sender">[?]</param>
        /// <param name="e">[?]</param>
        private void txtFirmware_DragEnter(object sender, DragEventArgs e)
        {
            // コントロール内にドラッグされたとき実行される
            // ドラッグされたデータ形式を調べ、ファイルのときはコピーとする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Allowing Copy only for file drops means WinForms raises DragDrop only for them,
                // so txtFirmware_DragDrop can cast the data to a file name array.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
    }
}

#pragma warning restore 1591
