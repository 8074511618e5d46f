namespace SystemAdmin
{
    partial class ManualRegistRecForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabCameraList = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblHdrHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.lblHdrModel = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.lblHdrCompress = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.lblHdrIPAddr = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.lblHdrCh = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.pnlItems = new System.Windows.Forms.Panel();
            this.lblHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.lblModelName = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.pnlIPAddr = new System.Windows.Forms.Panel();
            this.cmbIPAddr = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnlCompress = new System.Windows.Forms.Panel();
            this.cmbCompress = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblChNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            System.Windows.Forms.Panel panel3 = new System.Windows.Forms.Panel();
            this.txtIpHostASM4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIpHostASM3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIpHostASM2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtIpHostASM1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIpHostASM = new System.Windows.Forms.Label();
            this.pnlRecHttpPortNo = new System.Windows.Forms.Panel();
            this.txtRecHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblRecHttpPortNo = new System.Windows.Forms.Label();
            this.pnlCamIP = new System.Windows.Forms.Panel();
            this.txtCamIp4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIp3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIp2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIp1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.slblCamAddr = new System.Windows.Forms.Label();
            this.pnlPcIP = new System.Windows.Forms.Panel();
            this.txtPcIp4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIp2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIp3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIp1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.slblPcAddr = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tabCameraList.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.pnlIPAddr.SuspendLayout();
            this.pnlCompress.SuspendLayout();
            panel3.SuspendLayout();
            this.pnlRecHttpPortNo.SuspendLayout();
            this.pnlCamIP.SuspendLayout();
            this.pnlPcIP.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCameraList
            // 
            this.tabCameraList.Controls.Add(this.tabPage1);
            this.tabCameraList.Location = new System.Drawing.Point(15, 120);
            this.tabCameraList.Name = "tabCameraList";
            this.tabCameraList.SelectedIndex = 0;
            this.tabCameraList.Size = new System.Drawing.Size(645, 543);
            this.tabCameraList.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.tabPage1.Controls.Add(this.lblHdrHttpPortNo);
            this.tabPage1.Controls.Add(this.lblHdrModel);
            this.tabPage1.Controls.Add(this.lblHdrCompress);
            this.tabPage1.Controls.Add(this.lblHdrIPAddr);
            this.tabPage1.Controls.Add(this.lblHdrCh);
            this.tabPage1.Controls.Add(this.pnlItems);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(637, 516);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // lblHdrHttpPortNo
            // 
            this.lblHdrHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblHdrHttpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHdrHttpPortNo.Location = new System.Drawing.Point(519, 7);
            this.lblHdrHttpPortNo.Name = "lblHdrHttpPortNo";
            this.lblHdrHttpPortNo.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHdrHttpPortNo.Size = new System.Drawing.Size(114, 24);
            this.lblHdrHttpPortNo.TabIndex = 6;
            this.lblHdrHttpPortNo.Text = "HTTPポート番号";
            this.lblHdrHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHdrModel
            // 
            this.lblHdrModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblHdrModel.ForeColor = System.Drawing.Color.White;
            this.lblHdrModel.Location = new System.Drawing.Point(402, 7);
            this.lblHdrModel.Name = "lblHdrModel";
            this.lblHdrModel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHdrModel.Size = new System.Drawing.Size(114, 24);
            this.lblHdrModel.TabIndex = 6;
            this.lblHdrModel.Text = "品番";
            this.lblHdrModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHdrCompress
            // 
            this.lblHdrCompress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblHdrCompress.ForeColor = System.Drawing.Color.White;
            this.lblHdrCompress.Location = new System.Drawing.Point(272, 7);
            this.lblHdrCompress.Name = "lblHdrCompress";
            this.lblHdrCompress.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHdrCompress.Size = new System.Drawing.Size(127, 24);
            this.lblHdrCompress.TabIndex = 7;
            this.lblHdrCompress.Text = "圧縮方式";
            this.lblHdrCompress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHdrIPAddr
            // 
            this.lblHdrIPAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblHdrIPAddr.ForeColor = System.Drawing.Color.White;
            this.lblHdrIPAddr.Location = new System.Drawing.Point(66, 7);
            this.lblHdrIPAddr.Name = "lblHdrIPAddr";
            this.lblHdrIPAddr.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHdrIPAddr.Size = new System.Drawing.Size(203, 24);
            this.lblHdrIPAddr.TabIndex = 4;
            this.lblHdrIPAddr.Text = "IPアドレス";
            this.lblHdrIPAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHdrCh
            // 
            this.lblHdrCh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblHdrCh.ForeColor = System.Drawing.Color.White;
            this.lblHdrCh.Location = new System.Drawing.Point(7, 7);
            this.lblHdrCh.Name = "lblHdrCh";
            this.lblHdrCh.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblHdrCh.Size = new System.Drawing.Size(55, 24);
            this.lblHdrCh.TabIndex = 5;
            this.lblHdrCh.Text = "Camera";
            this.lblHdrCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlItems
            // 
            this.pnlItems.Controls.Add(this.lblHttpPortNo);
            this.pnlItems.Controls.Add(this.lblModelName);
            this.pnlItems.Controls.Add(this.pnlIPAddr);
            this.pnlItems.Controls.Add(this.pnlCompress);
            this.pnlItems.Controls.Add(this.lblChNo);
            this.pnlItems.Location = new System.Drawing.Point(7, 32);
            this.pnlItems.Margin = new System.Windows.Forms.Padding(0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(627, 30);
            this.pnlItems.TabIndex = 8;
            // 
            // lblHttpPortNo
            // 
            this.lblHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(229)))));
            this.lblHttpPortNo.ForeColor = System.Drawing.Color.Black;
            this.lblHttpPortNo.Location = new System.Drawing.Point(513, 1);
            this.lblHttpPortNo.Name = "lblHttpPortNo";
            this.lblHttpPortNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHttpPortNo.Size = new System.Drawing.Size(112, 29);
            this.lblHttpPortNo.TabIndex = 0;
            this.lblHttpPortNo.Text = "--";
            this.lblHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblModelName
            // 
            this.lblModelName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(229)))));
            this.lblModelName.ForeColor = System.Drawing.Color.Black;
            this.lblModelName.Location = new System.Drawing.Point(396, 1);
            this.lblModelName.Name = "lblModelName";
            this.lblModelName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblModelName.Size = new System.Drawing.Size(113, 29);
            this.lblModelName.TabIndex = 0;
            this.lblModelName.Text = "--";
            this.lblModelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIPAddr
            // 
            this.pnlIPAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(229)))));
            this.pnlIPAddr.Controls.Add(this.cmbIPAddr);
            this.pnlIPAddr.Location = new System.Drawing.Point(59, 1);
            this.pnlIPAddr.Name = "pnlIPAddr";
            this.pnlIPAddr.Size = new System.Drawing.Size(203, 30);
            this.pnlIPAddr.TabIndex = 4;
            // 
            // cmbIPAddr
            // 
            this.cmbIPAddr.DropDownHeight = 300;
            this.cmbIPAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIPAddr.FormattingEnabled = true;
            this.cmbIPAddr.IntegralHeight = false;
            this.cmbIPAddr.Location = new System.Drawing.Point(9, 4);
            this.cmbIPAddr.Name = "cmbIPAddr";
            this.cmbIPAddr.Size = new System.Drawing.Size(180, 22);
            this.cmbIPAddr.TabIndex = 0;
            // 
            // pnlCompress
            // 
            this.pnlCompress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(229)))));
            this.pnlCompress.Controls.Add(this.cmbCompress);
            this.pnlCompress.Location = new System.Drawing.Point(265, 1);
            this.pnlCompress.Name = "pnlCompress";
            this.pnlCompress.Size = new System.Drawing.Size(127, 30);
            this.pnlCompress.TabIndex = 4;
            // 
            // cmbCompress
            // 
            this.cmbCompress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompress.FormattingEnabled = true;
            this.cmbCompress.Location = new System.Drawing.Point(7, 4);
            this.cmbCompress.Name = "cmbCompress";
            this.cmbCompress.Size = new System.Drawing.Size(109, 22);
            this.cmbCompress.TabIndex = 0;
            // 
            // lblChNo
            // 
            this.lblChNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(66)))), ((int)(((byte)(94)))));
            this.lblChNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblChNo.ForeColor = System.Drawing.Color.White;
            this.lblChNo.Location = new System.Drawing.Point(0, 0);
            this.lblChNo.Name = "lblChNo";
            this.lblChNo.Size = new System.Drawing.Size(55, 30);
            this.lblChNo.TabIndex = 0;
            this.lblChNo.Text = "1";
            this.lblChNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(this.txtIpHostASM4);
            panel3.Controls.Add(this.txtIpHostASM3);
            panel3.Controls.Add(this.txtIpHostASM2);
            panel3.Controls.Add(this.txtIpHostASM1);
            panel3.Controls.Add(this.lblIpHostASM);
            panel3.Location = new System.Drawing.Point(15, 64);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(645, 50);
            panel3.TabIndex = 3;
            // 
            // txtIpHostASM4
            // 
            this.txtIpHostASM4.EnableCopyPaste = true;
            this.txtIpHostASM4.LimitedMode = true;
            this.txtIpHostASM4.Location = new System.Drawing.Point(411, 25);
            this.txtIpHostASM4.Name = "txtIpHostASM4";
            this.txtIpHostASM4.Size = new System.Drawing.Size(191, 20);
            this.txtIpHostASM4.TabIndex = 3;
            // 
            // txtIpHostASM3
            // 
            this.txtIpHostASM3.EnableCopyPaste = true;
            this.txtIpHostASM3.LimitedMode = true;
            this.txtIpHostASM3.Location = new System.Drawing.Point(411, 3);
            this.txtIpHostASM3.Name = "txtIpHostASM3";
            this.txtIpHostASM3.Size = new System.Drawing.Size(191, 20);
            this.txtIpHostASM3.TabIndex = 2;
            // 
            // txtIpHostASM2
            // 
            this.txtIpHostASM2.EnableCopyPaste = true;
            this.txtIpHostASM2.LimitedMode = true;
            this.txtIpHostASM2.Location = new System.Drawing.Point(213, 25);
            this.txtIpHostASM2.Name = "txtIpHostASM2";
            this.txtIpHostASM2.Size = new System.Drawing.Size(191, 20);
            this.txtIpHostASM2.TabIndex = 1;
            // 
            // txtIpHostASM1
            // 
            this.txtIpHostASM1.EnableCopyPaste = true;
            this.txtIpHostASM1.LimitedMode = true;
            this.txtIpHostASM1.Location = new System.Drawing.Point(213, 3);
            this.txtIpHostASM1.Name = "txtIpHostASM1";
            this.txtIpHostASM1.Size = new System.Drawing.Size(191, 20);
            this.txtIpHostASM1.TabIndex = 0;
            // 
            // lblIpHostASM
            // 
            this.lblIpHostASM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIpHostASM.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblIpHostASM.ForeColor = System.Drawing.Color.White;
            this.lblIpHostASM.Location = new System.Drawing.Point(0, 0);
            this.lblIpHostASM.Name = "lblIpHostASM";
            this.lblIpHostASM.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIpHostASM.Size = new System.Drawing.Size(205, 48);
            this.lblIpHostASM.TabIndex = 2;
            this.lblIpHostASM.Text = "接続先ASM100 IPアドレス";
            this.lblIpHostASM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlRecHttpPortNo
            // 
            this.pnlRecHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlRecHttpPortNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRecHttpPortNo.Controls.Add(this.txtRecHttpPortNo);
            this.pnlRecHttpPortNo.Location = new System.Drawing.Point(538, 5);
            this.pnlRecHttpPortNo.Name = "pnlRecHttpPortNo";
            this.pnlRecHttpPortNo.Size = new System.Drawing.Size(122, 28);
            this.pnlRecHttpPortNo.TabIndex = 2;
            // 
            // txtRecHttpPortNo
            // 
            this.txtRecHttpPortNo.EnableCopyPaste = true;
            this.txtRecHttpPortNo.LimitedMode = true;
            this.txtRecHttpPortNo.Location = new System.Drawing.Point(18, 3);
            this.txtRecHttpPortNo.Name = "txtRecHttpPortNo";
            this.txtRecHttpPortNo.Size = new System.Drawing.Size(93, 20);
            this.txtRecHttpPortNo.TabIndex = 0;
            // 
            // lblRecHttpPortNo
            // 
            this.lblRecHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblRecHttpPortNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRecHttpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblRecHttpPortNo.Location = new System.Drawing.Point(394, 5);
            this.lblRecHttpPortNo.Name = "lblRecHttpPortNo";
            this.lblRecHttpPortNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblRecHttpPortNo.Size = new System.Drawing.Size(156, 28);
            this.lblRecHttpPortNo.TabIndex = 2;
            this.lblRecHttpPortNo.Text = "HTTPポート番号";
            this.lblRecHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCamIP
            // 
            this.pnlCamIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlCamIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCamIP.Controls.Add(this.txtCamIp4);
            this.pnlCamIP.Controls.Add(this.txtCamIp3);
            this.pnlCamIP.Controls.Add(this.txtCamIp2);
            this.pnlCamIP.Controls.Add(this.txtCamIp1);
            this.pnlCamIP.Location = new System.Drawing.Point(220, 5);
            this.pnlCamIP.Name = "pnlCamIP";
            this.pnlCamIP.Size = new System.Drawing.Size(169, 28);
            this.pnlCamIP.TabIndex = 0;
            // 
            // txtCamIp4
            // 
            this.txtCamIp4.EnableCopyPaste = true;
            this.txtCamIp4.LimitedMode = true;
            this.txtCamIp4.Location = new System.Drawing.Point(110, 3);
            this.txtCamIp4.Name = "txtCamIp4";
            this.txtCamIp4.Size = new System.Drawing.Size(28, 20);
            this.txtCamIp4.TabIndex = 3;
            // 
            // txtCamIp3
            // 
            this.txtCamIp3.EnableCopyPaste = true;
            this.txtCamIp3.LimitedMode = true;
            this.txtCamIp3.Location = new System.Drawing.Point(76, 3);
            this.txtCamIp3.Name = "txtCamIp3";
            this.txtCamIp3.Size = new System.Drawing.Size(28, 20);
            this.txtCamIp3.TabIndex = 2;
            // 
            // txtCamIp2
            // 
            this.txtCamIp2.EnableCopyPaste = true;
            this.txtCamIp2.LimitedMode = true;
            this.txtCamIp2.Location = new System.Drawing.Point(42, 3);
            this.txtCamIp2.Name = "txtCamIp2";
            this.txtCamIp2.Size = new System.Drawing.Size(28, 20);
            this.txtCamIp2.TabIndex = 1;
            // 
            // txtCamIp1
            // 
            this.txtCamIp1.EnableCopyPaste = true;
            this.txtCamIp1.LimitedMode = true;
            this.txtCamIp1.Location = new System.Drawing.Point(8, 3);
            this.txtCamIp1.Name = "txtCamIp1";
            this.txtCamIp1.Size = new System.Drawing.Size(28, 20);
            this.txtCamIp1.TabIndex = 0;
            // 
            // slblCamAddr
            // 
            this.slblCamAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblCamAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slblCamAddr.ForeColor = System.Drawing.Color.White;
            this.slblCamAddr.Location = new System.Drawing.Point(15, 5);
            this.slblCamAddr.Name = "slblCamAddr";
            this.slblCamAddr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblCamAddr.Size = new System.Drawing.Size(206, 28);
            this.slblCamAddr.TabIndex = 2;
            this.slblCamAddr.Text = "カメラポート　IPアドレス";
            this.slblCamAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPcIP
            // 
            this.pnlPcIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
            this.pnlPcIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPcIP.Controls.Add(this.txtPcIp4);
            this.pnlPcIP.Controls.Add(this.txtPcIp2);
            this.pnlPcIP.Controls.Add(this.txtPcIp3);
            this.pnlPcIP.Controls.Add(this.txtPcIp1);
            this.pnlPcIP.Location = new System.Drawing.Point(220, 34);
            this.pnlPcIP.Name = "pnlPcIP";
            this.pnlPcIP.Size = new System.Drawing.Size(169, 28);
            this.pnlPcIP.TabIndex = 1;
            // 
            // txtPcIp4
            // 
            this.txtPcIp4.EnableCopyPaste = true;
            this.txtPcIp4.LimitedMode = true;
            this.txtPcIp4.Location = new System.Drawing.Point(110, 3);
            this.txtPcIp4.Name = "txtPcIp4";
            this.txtPcIp4.Size = new System.Drawing.Size(28, 20);
            this.txtPcIp4.TabIndex = 3;
            // 
            // txtPcIp2
            // 
            this.txtPcIp2.EnableCopyPaste = true;
            this.txtPcIp2.LimitedMode = true;
            this.txtPcIp2.Location = new System.Drawing.Point(42, 3);
            this.txtPcIp2.Name = "txtPcIp2";
            this.txtPcIp2.Size = new System.Drawing.Size(28, 20);
            this.txtPcIp2.TabIndex = 1;
            // 
            // txtPcIp3
            // 
            this.txtPcIp3.EnableCopyPaste = true;
            this.txtPcIp3.LimitedMode = true;
            this.txtPcIp3.Location = new System.Drawing.Point(76, 3);
            this.txtPcIp3.Name = "txtPcIp3";
            this.txtPcIp3.Size = new System.Drawing.Size(28, 20);
            this.txtPcIp3.TabIndex = 2;
            // 
            // txtPcIp1
            // 
            this.txtPcIp1.EnableCopyPaste = true;
            this.txtPcIp1.LimitedMode = true;
            this.txtPcIp1.Location = new System.Drawing.Point(8, 3);
            this.txtPcIp1.Name = "txtPcIp1";
            this.txtPcIp1.Size = new System.Drawing.Size(28, 20);
            this.txtPcIp1.TabIndex = 0;
            // 
            // slblPcAddr
            // 
            this.slblPcAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblPcAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slblPcAddr.ForeColor = System.Drawing.Color.White;
            this.slblPcAddr.Location = new System.Drawing.Point(15, 34);
            this.slblPcAddr.Name = "slblPcAddr";
            this.slblPcAddr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblPcAddr.Size = new System.Drawing.Size(206, 28);
            this.slblPcAddr.TabIndex = 2;
            this.slblPcAddr.Text = "PC　IPアドレス";
            this.slblPcAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(497, 672);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(580, 672);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            this.lblDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(17, 666);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblDescription.Size = new System.Drawing.Size(474, 34);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "圧縮方式を「MPEG-4」にする場合、カメラ側の「MPEG-4配信」を「ON」に設定してください。";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ManualRegistRecForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(674, 701);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblRecHttpPortNo);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.slblPcAddr);
            this.Controls.Add(this.pnlPcIP);
            this.Controls.Add(this.slblCamAddr);
            this.Controls.Add(panel3);
            this.Controls.Add(this.pnlRecHttpPortNo);
            this.Controls.Add(this.pnlCamIP);
            this.Controls.Add(this.tabCameraList);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualRegistRecForm";
            this.ShowInTaskbar = false;
            this.Text = "RegistRecAndCamListForm";
            this.Load += new System.EventHandler(this.ManualRegistRecForm_Load);
            this.tabCameraList.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.pnlIPAddr.ResumeLayout(false);
            this.pnlCompress.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            this.pnlRecHttpPortNo.ResumeLayout(false);
            this.pnlRecHttpPortNo.PerformLayout();
            this.pnlCamIP.ResumeLayout(false);
            this.pnlCamIP.PerformLayout();
            this.pnlPcIP.ResumeLayout(false);
            this.pnlPcIP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCameraList;
        private System.Windows.Forms.TabPage tabPage1;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIp4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIp3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIp2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIp1;
        private System.Windows.Forms.Label slblCamAddr;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIp4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIp2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIp3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIp1;
        private System.Windows.Forms.Label slblPcAddr;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlPcIP;
        private System.Windows.Forms.Panel pnlCamIP;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHdrModel;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHdrCompress;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHdrIPAddr;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHdrCh;
        private System.Windows.Forms.Panel pnlItems;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblModelName;
        private System.Windows.Forms.Panel pnlIPAddr;
        private System.Windows.Forms.Panel pnlCompress;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblChNo;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHdrHttpPortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt lblHttpPortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtRecHttpPortNo;
        private System.Windows.Forms.Label lblRecHttpPortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIpHostASM4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIpHostASM3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIpHostASM2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtIpHostASM1;
        private System.Windows.Forms.Label lblIpHostASM;
        private System.Windows.Forms.Label lblDescription;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbCompress;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbIPAddr;
        private System.Windows.Forms.Panel pnlRecHttpPortNo;
    }
}
