namespace SystemAdmin
{
    partial class ManualRegistCamForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpdate = new System.Windows.Forms.Button();
            this.picBxThumbnail = new System.Windows.Forms.PictureBox();
            this.tabCamera = new System.Windows.Forms.TabControl();
            this.tabBasic = new System.Windows.Forms.TabPage();
            this.tabJpeg = new System.Windows.Forms.TabPage();
            this.tabMpeg = new System.Windows.Forms.TabPage();
            this.tabVoice = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.chkBoxCopyVoice = new System.Windows.Forms.CheckBox();
            this.cmbLiveAudio = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblVoice = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkBoxCopyVoiceBitRate = new System.Windows.Forms.CheckBox();
            this.radioVoiceBitRate32k = new System.Windows.Forms.RadioButton();
            this.lblVoiceBitRate = new System.Windows.Forms.Label();
            this.radioVoiceBitRate16k = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.chkBoxCopyRatePC = new System.Windows.Forms.CheckBox();
            this.cmbRecvPollingPC = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblRatePC = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkBoxCopyVoicePC = new System.Windows.Forms.CheckBox();
            this.cmbRecvVolumePC = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblVoicePC = new System.Windows.Forms.Label();
            this.tabVmd = new System.Windows.Forms.TabPage();
            this.lblExplainVmdAlarm = new System.Windows.Forms.Label();
            this.pnlVmdAddInfo = new System.Windows.Forms.Panel();
            this.chkBoxCopyVmdAddInfo = new System.Windows.Forms.CheckBox();
            this.rdioVmdAddInfoOff = new System.Windows.Forms.RadioButton();
            this.rdioVmdAddInfoOn = new System.Windows.Forms.RadioButton();
            this.lblVmdAddInfo = new System.Windows.Forms.Label();
            this.pnlVmdAlarm = new System.Windows.Forms.Panel();
            this.chkBoxCopyVmdAram = new System.Windows.Forms.CheckBox();
            this.rdioVmdOff = new System.Windows.Forms.RadioButton();
            this.rdioVmdOn = new System.Windows.Forms.RadioButton();
            this.lblVmdAram = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlCamIP = new System.Windows.Forms.Panel();
            this.pnlIPv4 = new System.Windows.Forms.Panel();
            this.txtIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv4Addr = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblIPv6AddrText = new System.Windows.Forms.Label();
            this.lblIPv6Addr = new System.Windows.Forms.Label();
            this.lblCamVer = new System.Windows.Forms.Label();
            this.btnSaveAndApply = new System.Windows.Forms.Button();
            this.pnlButtons = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBxThumbnail)).BeginInit();
            this.tabCamera.SuspendLayout();
            this.tabVoice.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabVmd.SuspendLayout();
            this.pnlVmdAddInfo.SuspendLayout();
            this.pnlVmdAlarm.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCamIP.SuspendLayout();
            this.pnlIPv4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackgroundImage = global::SystemAdmin.Properties.Resources.bt_reflesh;
            this.btnUpdate.Location = new System.Drawing.Point(732, 85);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(41, 28);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // picBxThumbnail
            // 
            this.picBxThumbnail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.picBxThumbnail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBxThumbnail.Location = new System.Drawing.Point(5, 5);
            this.picBxThumbnail.Name = "picBxThumbnail";
            this.picBxThumbnail.Size = new System.Drawing.Size(215, 162);
            this.picBxThumbnail.TabIndex = 7;
            this.picBxThumbnail.TabStop = false;
            // 
            // tabCamera
            // 
            this.tabCamera.Controls.Add(this.tabBasic);
            this.tabCamera.Controls.Add(this.tabJpeg);
            this.tabCamera.Controls.Add(this.tabMpeg);
            this.tabCamera.Controls.Add(this.tabVoice);
            this.tabCamera.Controls.Add(this.tabVmd);
            this.tabCamera.Location = new System.Drawing.Point(12, 96);
            this.tabCamera.Name = "tabCamera";
            this.tabCamera.SelectedIndex = 0;
            this.tabCamera.Size = new System.Drawing.Size(526, 548);
            this.tabCamera.TabIndex = 2;
            this.tabCamera.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabCamera_Deselecting);
            // 
            // tabBasic
            // 
            this.tabBasic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tabBasic.Location = new System.Drawing.Point(4, 23);
            this.tabBasic.Name = "tabBasic";
            this.tabBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tabBasic.Size = new System.Drawing.Size(518, 521);
            this.tabBasic.TabIndex = 0;
            this.tabBasic.Text = "基本";
            // 
            // tabJpeg
            // 
            this.tabJpeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tabJpeg.Location = new System.Drawing.Point(4, 23);
            this.tabJpeg.Name = "tabJpeg";
            this.tabJpeg.Padding = new System.Windows.Forms.Padding(3);
            this.tabJpeg.Size = new System.Drawing.Size(518, 521);
            this.tabJpeg.TabIndex = 3;
            this.tabJpeg.Text = "JPEG";
            // 
            // tabMpeg
            // 
            this.tabMpeg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tabMpeg.Location = new System.Drawing.Point(4, 23);
            this.tabMpeg.Name = "tabMpeg";
            this.tabMpeg.Padding = new System.Windows.Forms.Padding(3);
            this.tabMpeg.Size = new System.Drawing.Size(518, 521);
            this.tabMpeg.TabIndex = 4;
            this.tabMpeg.Text = "MPEG";
            // 
            // tabVoice
            // 
            this.tabVoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tabVoice.Controls.Add(this.panel7);
            this.tabVoice.Controls.Add(this.panel8);
            this.tabVoice.Controls.Add(this.panel10);
            this.tabVoice.Controls.Add(this.panel9);
            this.tabVoice.Location = new System.Drawing.Point(4, 23);
            this.tabVoice.Name = "tabVoice";
            this.tabVoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabVoice.Size = new System.Drawing.Size(518, 521);
            this.tabVoice.TabIndex = 1;
            this.tabVoice.Text = "音声";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panel7.Controls.Add(this.chkBoxCopyVoice);
            this.panel7.Controls.Add(this.cmbLiveAudio);
            this.panel7.Controls.Add(this.lblVoice);
            this.panel7.Location = new System.Drawing.Point(10, 13);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(498, 32);
            this.panel7.TabIndex = 2;
            // 
            // chkBoxCopyVoice
            // 
            this.chkBoxCopyVoice.AutoSize = true;
            this.chkBoxCopyVoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyVoice.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyVoice.Name = "chkBoxCopyVoice";
            this.chkBoxCopyVoice.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyVoice.TabIndex = 0;
            this.chkBoxCopyVoice.UseVisualStyleBackColor = false;
            // 
            // cmbLiveAudio
            // 
            this.cmbLiveAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLiveAudio.FormattingEnabled = true;
            this.cmbLiveAudio.Location = new System.Drawing.Point(244, 5);
            this.cmbLiveAudio.Name = "cmbLiveAudio";
            this.cmbLiveAudio.Size = new System.Drawing.Size(244, 22);
            this.cmbLiveAudio.TabIndex = 2;
            this.cmbLiveAudio.SelectedIndexChanged += new System.EventHandler(this.cmbLiveAudio_SelectedIndexChanged);
            // 
            // lblVoice
            // 
            this.lblVoice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblVoice.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVoice.ForeColor = System.Drawing.Color.White;
            this.lblVoice.Location = new System.Drawing.Point(0, 0);
            this.lblVoice.Name = "lblVoice";
            this.lblVoice.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblVoice.Size = new System.Drawing.Size(235, 32);
            this.lblVoice.TabIndex = 1;
            this.lblVoice.Text = "音声";
            this.lblVoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panel8.Controls.Add(this.chkBoxCopyVoiceBitRate);
            this.panel8.Controls.Add(this.radioVoiceBitRate32k);
            this.panel8.Controls.Add(this.lblVoiceBitRate);
            this.panel8.Controls.Add(this.radioVoiceBitRate16k);
            this.panel8.Location = new System.Drawing.Point(10, 48);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(498, 32);
            this.panel8.TabIndex = 3;
            // 
            // chkBoxCopyVoiceBitRate
            // 
            this.chkBoxCopyVoiceBitRate.AutoSize = true;
            this.chkBoxCopyVoiceBitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyVoiceBitRate.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyVoiceBitRate.Name = "chkBoxCopyVoiceBitRate";
            this.chkBoxCopyVoiceBitRate.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyVoiceBitRate.TabIndex = 0;
            this.chkBoxCopyVoiceBitRate.UseVisualStyleBackColor = false;
            // 
            // radioVoiceBitRate32k
            // 
            this.radioVoiceBitRate32k.Location = new System.Drawing.Point(331, 6);
            this.radioVoiceBitRate32k.Name = "radioVoiceBitRate32k";
            this.radioVoiceBitRate32k.Size = new System.Drawing.Size(79, 21);
            this.radioVoiceBitRate32k.TabIndex = 1;
            this.radioVoiceBitRate32k.TabStop = true;
            this.radioVoiceBitRate32k.Text = "32 kbps";
            this.radioVoiceBitRate32k.UseVisualStyleBackColor = true;
            // 
            // lblVoiceBitRate
            // 
            this.lblVoiceBitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblVoiceBitRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVoiceBitRate.ForeColor = System.Drawing.Color.White;
            this.lblVoiceBitRate.Location = new System.Drawing.Point(0, 0);
            this.lblVoiceBitRate.Name = "lblVoiceBitRate";
            this.lblVoiceBitRate.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblVoiceBitRate.Size = new System.Drawing.Size(235, 32);
            this.lblVoiceBitRate.TabIndex = 0;
            this.lblVoiceBitRate.Text = "ビットレート";
            this.lblVoiceBitRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioVoiceBitRate16k
            // 
            this.radioVoiceBitRate16k.Location = new System.Drawing.Point(247, 6);
            this.radioVoiceBitRate16k.Name = "radioVoiceBitRate16k";
            this.radioVoiceBitRate16k.Size = new System.Drawing.Size(79, 21);
            this.radioVoiceBitRate16k.TabIndex = 1;
            this.radioVoiceBitRate16k.TabStop = true;
            this.radioVoiceBitRate16k.Text = "16 kbps";
            this.radioVoiceBitRate16k.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panel10.Controls.Add(this.chkBoxCopyRatePC);
            this.panel10.Controls.Add(this.cmbRecvPollingPC);
            this.panel10.Controls.Add(this.lblRatePC);
            this.panel10.Location = new System.Drawing.Point(10, 118);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(498, 32);
            this.panel10.TabIndex = 5;
            // 
            // chkBoxCopyRatePC
            // 
            this.chkBoxCopyRatePC.AutoSize = true;
            this.chkBoxCopyRatePC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyRatePC.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyRatePC.Name = "chkBoxCopyRatePC";
            this.chkBoxCopyRatePC.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyRatePC.TabIndex = 0;
            this.chkBoxCopyRatePC.UseVisualStyleBackColor = false;
            // 
            // cmbRecvPollingPC
            // 
            this.cmbRecvPollingPC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecvPollingPC.FormattingEnabled = true;
            this.cmbRecvPollingPC.Location = new System.Drawing.Point(244, 5);
            this.cmbRecvPollingPC.Name = "cmbRecvPollingPC";
            this.cmbRecvPollingPC.Size = new System.Drawing.Size(244, 22);
            this.cmbRecvPollingPC.TabIndex = 1;
            // 
            // lblRatePC
            // 
            this.lblRatePC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblRatePC.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRatePC.ForeColor = System.Drawing.Color.White;
            this.lblRatePC.Location = new System.Drawing.Point(0, 0);
            this.lblRatePC.Name = "lblRatePC";
            this.lblRatePC.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblRatePC.Size = new System.Drawing.Size(235, 32);
            this.lblRatePC.TabIndex = 0;
            this.lblRatePC.Text = "受話間隔(PCで開く)";
            this.lblRatePC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.panel9.Controls.Add(this.chkBoxCopyVoicePC);
            this.panel9.Controls.Add(this.cmbRecvVolumePC);
            this.panel9.Controls.Add(this.lblVoicePC);
            this.panel9.Location = new System.Drawing.Point(10, 83);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(498, 32);
            this.panel9.TabIndex = 4;
            // 
            // chkBoxCopyVoicePC
            // 
            this.chkBoxCopyVoicePC.AutoSize = true;
            this.chkBoxCopyVoicePC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyVoicePC.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyVoicePC.Name = "chkBoxCopyVoicePC";
            this.chkBoxCopyVoicePC.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyVoicePC.TabIndex = 0;
            this.chkBoxCopyVoicePC.UseVisualStyleBackColor = false;
            // 
            // cmbRecvVolumePC
            // 
            this.cmbRecvVolumePC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecvVolumePC.FormattingEnabled = true;
            this.cmbRecvVolumePC.Location = new System.Drawing.Point(244, 6);
            this.cmbRecvVolumePC.Name = "cmbRecvVolumePC";
            this.cmbRecvVolumePC.Size = new System.Drawing.Size(244, 22);
            this.cmbRecvVolumePC.TabIndex = 1;
            // 
            // lblVoicePC
            // 
            this.lblVoicePC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblVoicePC.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVoicePC.ForeColor = System.Drawing.Color.White;
            this.lblVoicePC.Location = new System.Drawing.Point(0, 0);
            this.lblVoicePC.Name = "lblVoicePC";
            this.lblVoicePC.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblVoicePC.Size = new System.Drawing.Size(235, 32);
            this.lblVoicePC.TabIndex = 0;
            this.lblVoicePC.Text = "受話音量(PCで開く)";
            this.lblVoicePC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabVmd
            // 
            this.tabVmd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.tabVmd.Controls.Add(this.lblExplainVmdAlarm);
            this.tabVmd.Controls.Add(this.pnlVmdAddInfo);
            this.tabVmd.Controls.Add(this.pnlVmdAlarm);
            this.tabVmd.Location = new System.Drawing.Point(4, 23);
            this.tabVmd.Name = "tabVmd";
            this.tabVmd.Size = new System.Drawing.Size(518, 521);
            this.tabVmd.TabIndex = 2;
            this.tabVmd.Text = "VMD";
            // 
            // lblExplainVmdAlarm
            // 
            this.lblExplainVmdAlarm.ForeColor = System.Drawing.Color.White;
            this.lblExplainVmdAlarm.Location = new System.Drawing.Point(21, 98);
            this.lblExplainVmdAlarm.Name = "lblExplainVmdAlarm";
            this.lblExplainVmdAlarm.Size = new System.Drawing.Size(408, 82);
            this.lblExplainVmdAlarm.TabIndex = 3;
            this.lblExplainVmdAlarm.Text = "VMDアラームをONに設定したカメラに対し、以下を自動的に設定します。\r\n状態： 有効\r\n種類： 検出（NP1000のみ）\r\n検出感度： 中\r\n検出エリア：エリア１「全領域」";
            // 
            // pnlVmdAddInfo
            // 
            this.pnlVmdAddInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnlVmdAddInfo.Controls.Add(this.chkBoxCopyVmdAddInfo);
            this.pnlVmdAddInfo.Controls.Add(this.rdioVmdAddInfoOff);
            this.pnlVmdAddInfo.Controls.Add(this.rdioVmdAddInfoOn);
            this.pnlVmdAddInfo.Controls.Add(this.lblVmdAddInfo);
            this.pnlVmdAddInfo.Location = new System.Drawing.Point(10, 48);
            this.pnlVmdAddInfo.Name = "pnlVmdAddInfo";
            this.pnlVmdAddInfo.Size = new System.Drawing.Size(498, 32);
            this.pnlVmdAddInfo.TabIndex = 1;
            // 
            // chkBoxCopyVmdAddInfo
            // 
            this.chkBoxCopyVmdAddInfo.AutoSize = true;
            this.chkBoxCopyVmdAddInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyVmdAddInfo.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyVmdAddInfo.Name = "chkBoxCopyVmdAddInfo";
            this.chkBoxCopyVmdAddInfo.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyVmdAddInfo.TabIndex = 4;
            this.chkBoxCopyVmdAddInfo.UseVisualStyleBackColor = false;
            // 
            // rdioVmdAddInfoOff
            // 
            this.rdioVmdAddInfoOff.Location = new System.Drawing.Point(344, 6);
            this.rdioVmdAddInfoOff.Name = "rdioVmdAddInfoOff";
            this.rdioVmdAddInfoOff.Size = new System.Drawing.Size(79, 21);
            this.rdioVmdAddInfoOff.TabIndex = 3;
            this.rdioVmdAddInfoOff.TabStop = true;
            this.rdioVmdAddInfoOff.Text = "OFF";
            this.rdioVmdAddInfoOff.UseVisualStyleBackColor = true;
            // 
            // rdioVmdAddInfoOn
            // 
            this.rdioVmdAddInfoOn.Location = new System.Drawing.Point(246, 6);
            this.rdioVmdAddInfoOn.Name = "rdioVmdAddInfoOn";
            this.rdioVmdAddInfoOn.Size = new System.Drawing.Size(79, 21);
            this.rdioVmdAddInfoOn.TabIndex = 2;
            this.rdioVmdAddInfoOn.TabStop = true;
            this.rdioVmdAddInfoOn.Text = "ON";
            this.rdioVmdAddInfoOn.UseVisualStyleBackColor = true;
            // 
            // lblVmdAddInfo
            // 
            this.lblVmdAddInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblVmdAddInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVmdAddInfo.ForeColor = System.Drawing.Color.White;
            this.lblVmdAddInfo.Location = new System.Drawing.Point(0, 0);
            this.lblVmdAddInfo.Name = "lblVmdAddInfo";
            this.lblVmdAddInfo.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblVmdAddInfo.Size = new System.Drawing.Size(235, 32);
            this.lblVmdAddInfo.TabIndex = 0;
            this.lblVmdAddInfo.Text = "VMD付加情報";
            this.lblVmdAddInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlVmdAlarm
            // 
            this.pnlVmdAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnlVmdAlarm.Controls.Add(this.chkBoxCopyVmdAram);
            this.pnlVmdAlarm.Controls.Add(this.rdioVmdOff);
            this.pnlVmdAlarm.Controls.Add(this.rdioVmdOn);
            this.pnlVmdAlarm.Controls.Add(this.lblVmdAram);
            this.pnlVmdAlarm.Location = new System.Drawing.Point(10, 13);
            this.pnlVmdAlarm.Name = "pnlVmdAlarm";
            this.pnlVmdAlarm.Size = new System.Drawing.Size(498, 32);
            this.pnlVmdAlarm.TabIndex = 0;
            // 
            // chkBoxCopyVmdAram
            // 
            this.chkBoxCopyVmdAram.AutoSize = true;
            this.chkBoxCopyVmdAram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.chkBoxCopyVmdAram.Location = new System.Drawing.Point(4, 9);
            this.chkBoxCopyVmdAram.Name = "chkBoxCopyVmdAram";
            this.chkBoxCopyVmdAram.Size = new System.Drawing.Size(15, 14);
            this.chkBoxCopyVmdAram.TabIndex = 4;
            this.chkBoxCopyVmdAram.UseVisualStyleBackColor = false;
            // 
            // rdioVmdOff
            // 
            this.rdioVmdOff.Location = new System.Drawing.Point(344, 6);
            this.rdioVmdOff.Name = "rdioVmdOff";
            this.rdioVmdOff.Size = new System.Drawing.Size(79, 21);
            this.rdioVmdOff.TabIndex = 3;
            this.rdioVmdOff.TabStop = true;
            this.rdioVmdOff.Text = "OFF";
            this.rdioVmdOff.UseVisualStyleBackColor = true;
            // 
            // rdioVmdOn
            // 
            this.rdioVmdOn.Location = new System.Drawing.Point(246, 6);
            this.rdioVmdOn.Name = "rdioVmdOn";
            this.rdioVmdOn.Size = new System.Drawing.Size(79, 21);
            this.rdioVmdOn.TabIndex = 2;
            this.rdioVmdOn.TabStop = true;
            this.rdioVmdOn.Text = "ON";
            this.rdioVmdOn.UseVisualStyleBackColor = true;
            // 
            // lblVmdAram
            // 
            this.lblVmdAram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblVmdAram.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVmdAram.ForeColor = System.Drawing.Color.White;
            this.lblVmdAram.Location = new System.Drawing.Point(0, 0);
            this.lblVmdAram.Name = "lblVmdAram";
            this.lblVmdAram.Padding = new System.Windows.Forms.Padding(20, 0, 5, 0);
            this.lblVmdAram.Size = new System.Drawing.Size(235, 32);
            this.lblVmdAram.TabIndex = 0;
            this.lblVmdAram.Text = "VMDアラーム";
            this.lblVmdAram.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.picBxThumbnail);
            this.panel1.Location = new System.Drawing.Point(550, 119);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 172);
            this.panel1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(180, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "音声";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(186, 6);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(173, 19);
            this.textBox2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 31);
            this.label2.TabIndex = 0;
            this.label2.Text = "音声";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(186, 6);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(173, 19);
            this.textBox3.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.label5.Dock = System.Windows.Forms.DockStyle.Left;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(180, 31);
            this.label5.TabIndex = 0;
            this.label5.Text = "受話間隔(PCで開く)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label3.Size = new System.Drawing.Size(235, 32);
            this.label3.TabIndex = 0;
            this.label3.Text = "画像更新速度";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCamIP
            // 
            this.pnlCamIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlCamIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCamIP.Controls.Add(this.pnlIPv4);
            this.pnlCamIP.Controls.Add(this.lblIPv4Addr);
            this.pnlCamIP.Location = new System.Drawing.Point(12, 9);
            this.pnlCamIP.Name = "pnlCamIP";
            this.pnlCamIP.Size = new System.Drawing.Size(764, 34);
            this.pnlCamIP.TabIndex = 0;
            // 
            // pnlIPv4
            // 
            this.pnlIPv4.Controls.Add(this.txtIP2);
            this.pnlIPv4.Controls.Add(this.txtIP1);
            this.pnlIPv4.Controls.Add(this.txtIP4);
            this.pnlIPv4.Controls.Add(this.txtIP3);
            this.pnlIPv4.Location = new System.Drawing.Point(169, 3);
            this.pnlIPv4.Name = "pnlIPv4";
            this.pnlIPv4.Size = new System.Drawing.Size(144, 27);
            this.pnlIPv4.TabIndex = 3;
            // 
            // txtIP2
            // 
            this.txtIP2.EnableCopyPaste = true;
            this.txtIP2.LimitedMode = true;
            this.txtIP2.Location = new System.Drawing.Point(39, 4);
            this.txtIP2.Name = "txtIP2";
            this.txtIP2.Size = new System.Drawing.Size(28, 20);
            this.txtIP2.TabIndex = 1;
            this.txtIP2.ValidCharcters = "";
            // 
            // txtIP1
            // 
            this.txtIP1.EnableCopyPaste = true;
            this.txtIP1.LimitedMode = true;
            this.txtIP1.Location = new System.Drawing.Point(5, 4);
            this.txtIP1.Name = "txtIP1";
            this.txtIP1.Size = new System.Drawing.Size(28, 20);
            this.txtIP1.TabIndex = 0;
            this.txtIP1.ValidCharcters = "";
            // 
            // txtIP4
            // 
            this.txtIP4.EnableCopyPaste = true;
            this.txtIP4.LimitedMode = true;
            this.txtIP4.Location = new System.Drawing.Point(107, 4);
            this.txtIP4.Name = "txtIP4";
            this.txtIP4.Size = new System.Drawing.Size(28, 20);
            this.txtIP4.TabIndex = 3;
            this.txtIP4.ValidCharcters = "";
            // 
            // txtIP3
            // 
            this.txtIP3.EnableCopyPaste = true;
            this.txtIP3.LimitedMode = true;
            this.txtIP3.Location = new System.Drawing.Point(73, 4);
            this.txtIP3.Name = "txtIP3";
            this.txtIP3.Size = new System.Drawing.Size(28, 20);
            this.txtIP3.TabIndex = 2;
            this.txtIP3.ValidCharcters = "";
            // 
            // lblIPv4Addr
            // 
            this.lblIPv4Addr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv4Addr.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIPv4Addr.ForeColor = System.Drawing.Color.White;
            this.lblIPv4Addr.Location = new System.Drawing.Point(0, 0);
            this.lblIPv4Addr.Name = "lblIPv4Addr";
            this.lblIPv4Addr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4Addr.Size = new System.Drawing.Size(167, 32);
            this.lblIPv4Addr.TabIndex = 4;
            this.lblIPv4Addr.Text = "IPアドレス (IPv4)";
            this.lblIPv4Addr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblIPv6AddrText);
            this.panel3.Controls.Add(this.lblIPv6Addr);
            this.panel3.Location = new System.Drawing.Point(12, 47);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(762, 34);
            this.panel3.TabIndex = 1;
            // 
            // lblIPv6AddrText
            // 
            this.lblIPv6AddrText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIPv6AddrText.Location = new System.Drawing.Point(167, 0);
            this.lblIPv6AddrText.Name = "lblIPv6AddrText";
            this.lblIPv6AddrText.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblIPv6AddrText.Size = new System.Drawing.Size(593, 32);
            this.lblIPv6AddrText.TabIndex = 5;
            this.lblIPv6AddrText.Text = "label4";
            this.lblIPv6AddrText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIPv6Addr
            // 
            this.lblIPv6Addr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv6Addr.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIPv6Addr.ForeColor = System.Drawing.Color.White;
            this.lblIPv6Addr.Location = new System.Drawing.Point(0, 0);
            this.lblIPv6Addr.Name = "lblIPv6Addr";
            this.lblIPv6Addr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv6Addr.Size = new System.Drawing.Size(167, 32);
            this.lblIPv6Addr.TabIndex = 4;
            this.lblIPv6Addr.Text = "IPアドレス (IPv6)";
            this.lblIPv6Addr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCamVer
            // 
            this.lblCamVer.ForeColor = System.Drawing.Color.White;
            this.lblCamVer.Location = new System.Drawing.Point(552, 299);
            this.lblCamVer.Name = "lblCamVer";
            this.lblCamVer.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblCamVer.Size = new System.Drawing.Size(144, 23);
            this.lblCamVer.TabIndex = 5;
            this.lblCamVer.Text = "Version: 1.97e";
            // 
            // btnSaveAndApply
            // 
            this.btnSaveAndApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveAndApply.Location = new System.Drawing.Point(4, 29);
            this.btnSaveAndApply.Name = "btnSaveAndApply";
            this.btnSaveAndApply.Size = new System.Drawing.Size(182, 54);
            this.btnSaveAndApply.TabIndex = 2;
            this.btnSaveAndApply.Text = "設定保存 && 他の機器へコピー";
            this.btnSaveAndApply.UseVisualStyleBackColor = true;
            this.btnSaveAndApply.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSaveAndApply);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Location = new System.Drawing.Point(594, 565);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(189, 86);
            this.pnlButtons.TabIndex = 9;
            // 
            // ManualRegistCamForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(786, 653);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblCamVer);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pnlCamIP);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.tabCamera);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualRegistCamForm";
            this.ShowInTaskbar = false;
            this.Text = "EditSubRegCamDetailCamera";
            this.Load += new System.EventHandler(this.ManualRegistCamForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBxThumbnail)).EndInit();
            this.tabCamera.ResumeLayout(false);
            this.tabVoice.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.tabVmd.ResumeLayout(false);
            this.pnlVmdAddInfo.ResumeLayout(false);
            this.pnlVmdAddInfo.PerformLayout();
            this.pnlVmdAlarm.ResumeLayout(false);
            this.pnlVmdAlarm.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlCamIP.ResumeLayout(false);
            this.pnlIPv4.ResumeLayout(false);
            this.pnlIPv4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.PictureBox picBxThumbnail;
        private System.Windows.Forms.TabControl tabCamera;
        private System.Windows.Forms.TabPage tabBasic;
        private System.Windows.Forms.TabPage tabVoice;
        private System.Windows.Forms.TabPage tabVmd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label lblVoice;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblVoiceBitRate;
        private System.Windows.Forms.Panel panel10;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbRecvPollingPC;
        private System.Windows.Forms.Label lblRatePC;
        private System.Windows.Forms.Panel panel9;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbRecvVolumePC;
        private System.Windows.Forms.Label lblVoicePC;
        private System.Windows.Forms.Panel pnlVmdAlarm;
        private System.Windows.Forms.Label lblVmdAram;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioVoiceBitRate32k;
        private System.Windows.Forms.RadioButton radioVoiceBitRate16k;
        private System.Windows.Forms.RadioButton rdioVmdOff;
        private System.Windows.Forms.RadioButton rdioVmdOn;
        private System.Windows.Forms.TabPage tabJpeg;
        private System.Windows.Forms.TabPage tabMpeg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblExplainVmdAlarm;
        private System.Windows.Forms.Panel pnlCamIP;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIP4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIP3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIP1;
        private System.Windows.Forms.Label lblIPv4Addr;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblIPv6Addr;
        private System.Windows.Forms.Label lblIPv6AddrText;
        private System.Windows.Forms.Panel pnlIPv4;
        private System.Windows.Forms.Label lblCamVer;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbLiveAudio;
        private System.Windows.Forms.Panel pnlVmdAddInfo;
        private System.Windows.Forms.RadioButton rdioVmdAddInfoOff;
        private System.Windows.Forms.RadioButton rdioVmdAddInfoOn;
        private System.Windows.Forms.Label lblVmdAddInfo;
        private System.Windows.Forms.CheckBox chkBoxCopyVoice;
        private System.Windows.Forms.CheckBox chkBoxCopyVoiceBitRate;
        private System.Windows.Forms.CheckBox chkBoxCopyRatePC;
        private System.Windows.Forms.CheckBox chkBoxCopyVoicePC;
        private System.Windows.Forms.CheckBox chkBoxCopyVmdAddInfo;
        private System.Windows.Forms.CheckBox chkBoxCopyVmdAram;
        private System.Windows.Forms.Button btnSaveAndApply;
        private System.Windows.Forms.Panel pnlButtons;
    }
}
