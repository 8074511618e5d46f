namespace SystemAdmin
{
	partial class IpSetupDetailNd300Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.rdioCamDhcpOff = new System.Windows.Forms.RadioButton();
            this.rdioCamDhcpOn = new System.Windows.Forms.RadioButton();
            this.txtCamIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtCamSubIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblSubNet = new System.Windows.Forms.Label();
            this.slblIP = new System.Windows.Forms.Label();
            this.slblMAC = new System.Windows.Forms.Label();
            this.slblDHCP = new System.Windows.Forms.Label();
            this.txtGwIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGwIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtGwIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtGwIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblGateway = new System.Windows.Forms.Label();
            this.btnSaveProperty = new System.Windows.Forms.Button();
            this.rdioPcDhcpOff = new System.Windows.Forms.RadioButton();
            this.rdioPcDhcpOn = new System.Windows.Forms.RadioButton();
            this.lblHTTP = new System.Windows.Forms.Label();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblCamMac = new System.Windows.Forms.Label();
            this.slblCameraPort = new System.Windows.Forms.Label();
            this.lblPcMac = new System.Windows.Forms.Label();
            this.txtPcSubIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcSubIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcSubIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcSubIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIP4 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIP3 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIP2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtPcIP1 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.slblPcPort = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbDhcpBranchPort = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.chkBxApplyAllDhcp = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCopyDhcp = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCopySubnetMask = new System.Windows.Forms.Label();
            this.chkBxApplyAllSubnetMask = new System.Windows.Forms.CheckBox();
            this.cmbSubnetBranchPort = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkBxApplyAllDefGw = new System.Windows.Forms.CheckBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.chkBxApplyAllHttpPort = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnlIpCamPort = new System.Windows.Forms.Panel();
            this.pnlSubnetCamPort = new System.Windows.Forms.Panel();
            this.pnlIpPcPort = new System.Windows.Forms.Panel();
            this.pnlSubnetPcPort = new System.Windows.Forms.Panel();
            this.pnlDefaultGW = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel10.SuspendLayout();
            this.pnlDefaultGW.SuspendLayout();
            this.pnlIpCamPort.SuspendLayout();
            this.pnlSubnetCamPort.SuspendLayout();
            this.pnlSubnetPcPort.SuspendLayout();
            this.pnlIpPcPort.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel17.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdioCamDhcpOff
            // 
            this.rdioCamDhcpOff.AutoSize = true;
            this.rdioCamDhcpOff.Location = new System.Drawing.Point(14, 8);
            this.rdioCamDhcpOff.Name = "rdioCamDhcpOff";
            this.rdioCamDhcpOff.Size = new System.Drawing.Size(45, 18);
            this.rdioCamDhcpOff.TabIndex = 1;
            this.rdioCamDhcpOff.TabStop = true;
            this.rdioCamDhcpOff.Text = "OFF";
            this.rdioCamDhcpOff.UseVisualStyleBackColor = true;
            // 
            // rdioCamDhcpOn
            // 
            this.rdioCamDhcpOn.AutoSize = true;
            this.rdioCamDhcpOn.Location = new System.Drawing.Point(93, 8);
            this.rdioCamDhcpOn.Name = "rdioCamDhcpOn";
            this.rdioCamDhcpOn.Size = new System.Drawing.Size(40, 18);
            this.rdioCamDhcpOn.TabIndex = 0;
            this.rdioCamDhcpOn.TabStop = true;
            this.rdioCamDhcpOn.Text = "ON";
            this.rdioCamDhcpOn.UseVisualStyleBackColor = true;
            this.rdioCamDhcpOn.CheckedChanged += new System.EventHandler(this.rdioCamDhcpOn_CheckedChanged);
            // 
            // txtCamIP4
            // 
            this.txtCamIP4.EnableCopyPaste = true;
            this.txtCamIP4.LimitedMode = true;
            this.txtCamIP4.Location = new System.Drawing.Point(107, 7);
            this.txtCamIP4.Name = "txtCamIP4";
            this.txtCamIP4.Size = new System.Drawing.Size(27, 20);
            this.txtCamIP4.TabIndex = 3;
            this.txtCamIP4.ValidCharcters = "";
            // 
            // txtCamIP3
            // 
            this.txtCamIP3.EnableCopyPaste = true;
            this.txtCamIP3.LimitedMode = true;
            this.txtCamIP3.Location = new System.Drawing.Point(78, 7);
            this.txtCamIP3.Name = "txtCamIP3";
            this.txtCamIP3.Size = new System.Drawing.Size(27, 20);
            this.txtCamIP3.TabIndex = 2;
            this.txtCamIP3.ValidCharcters = "";
            // 
            // txtCamIP2
            // 
            this.txtCamIP2.EnableCopyPaste = true;
            this.txtCamIP2.LimitedMode = true;
            this.txtCamIP2.Location = new System.Drawing.Point(49, 7);
            this.txtCamIP2.Name = "txtCamIP2";
            this.txtCamIP2.Size = new System.Drawing.Size(27, 20);
            this.txtCamIP2.TabIndex = 1;
            this.txtCamIP2.ValidCharcters = "";
            // 
            // txtCamSubIP2
            // 
            this.txtCamSubIP2.EnableCopyPaste = true;
            this.txtCamSubIP2.LimitedMode = true;
            this.txtCamSubIP2.Location = new System.Drawing.Point(49, 7);
            this.txtCamSubIP2.Name = "txtCamSubIP2";
            this.txtCamSubIP2.Size = new System.Drawing.Size(27, 20);
            this.txtCamSubIP2.TabIndex = 1;
            this.txtCamSubIP2.ValidCharcters = "";
            // 
            // txtCamSubIP1
            // 
            this.txtCamSubIP1.EnableCopyPaste = true;
            this.txtCamSubIP1.LimitedMode = true;
            this.txtCamSubIP1.Location = new System.Drawing.Point(20, 7);
            this.txtCamSubIP1.Name = "txtCamSubIP1";
            this.txtCamSubIP1.Size = new System.Drawing.Size(27, 20);
            this.txtCamSubIP1.TabIndex = 0;
            this.txtCamSubIP1.ValidCharcters = "";
            // 
            // txtCamSubIP3
            // 
            this.txtCamSubIP3.EnableCopyPaste = true;
            this.txtCamSubIP3.LimitedMode = true;
            this.txtCamSubIP3.Location = new System.Drawing.Point(78, 7);
            this.txtCamSubIP3.Name = "txtCamSubIP3";
            this.txtCamSubIP3.Size = new System.Drawing.Size(27, 20);
            this.txtCamSubIP3.TabIndex = 2;
            this.txtCamSubIP3.ValidCharcters = "";
            // 
            // txtCamIP1
            // 
            this.txtCamIP1.EnableCopyPaste = true;
            this.txtCamIP1.LimitedMode = true;
            this.txtCamIP1.Location = new System.Drawing.Point(20, 7);
            this.txtCamIP1.Name = "txtCamIP1";
            this.txtCamIP1.Size = new System.Drawing.Size(27, 20);
            this.txtCamIP1.TabIndex = 0;
            this.txtCamIP1.ValidCharcters = "";
            // 
            // txtCamSubIP4
            // 
            this.txtCamSubIP4.EnableCopyPaste = true;
            this.txtCamSubIP4.LimitedMode = true;
            this.txtCamSubIP4.Location = new System.Drawing.Point(107, 7);
            this.txtCamSubIP4.Name = "txtCamSubIP4";
            this.txtCamSubIP4.Size = new System.Drawing.Size(27, 20);
            this.txtCamSubIP4.TabIndex = 3;
            this.txtCamSubIP4.ValidCharcters = "";
            // 
            // lblSubNet
            // 
            this.lblSubNet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblSubNet.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubNet.ForeColor = System.Drawing.Color.White;
            this.lblSubNet.Location = new System.Drawing.Point(0, 0);
            this.lblSubNet.Name = "lblSubNet";
            this.lblSubNet.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblSubNet.Size = new System.Drawing.Size(156, 34);
            this.lblSubNet.TabIndex = 0;
            this.lblSubNet.Text = "サブネットマスク";
            this.lblSubNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slblIP
            // 
            this.slblIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblIP.Dock = System.Windows.Forms.DockStyle.Left;
            this.slblIP.ForeColor = System.Drawing.Color.White;
            this.slblIP.Location = new System.Drawing.Point(0, 0);
            this.slblIP.Name = "slblIP";
            this.slblIP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblIP.Size = new System.Drawing.Size(156, 34);
            this.slblIP.TabIndex = 0;
            this.slblIP.Text = "IPアドレス";
            this.slblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slblMAC
            // 
            this.slblMAC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblMAC.Dock = System.Windows.Forms.DockStyle.Left;
            this.slblMAC.ForeColor = System.Drawing.Color.White;
            this.slblMAC.Location = new System.Drawing.Point(0, 0);
            this.slblMAC.Name = "slblMAC";
            this.slblMAC.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblMAC.Size = new System.Drawing.Size(156, 34);
            this.slblMAC.TabIndex = 0;
            this.slblMAC.Text = "MACアドレス";
            this.slblMAC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // slblDHCP
            // 
            this.slblDHCP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblDHCP.Dock = System.Windows.Forms.DockStyle.Left;
            this.slblDHCP.ForeColor = System.Drawing.Color.White;
            this.slblDHCP.Location = new System.Drawing.Point(0, 0);
            this.slblDHCP.Name = "slblDHCP";
            this.slblDHCP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblDHCP.Size = new System.Drawing.Size(156, 34);
            this.slblDHCP.TabIndex = 0;
            this.slblDHCP.Text = "DHCP設定";
            this.slblDHCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtGwIP2
            // 
            this.txtGwIP2.EnableCopyPaste = true;
            this.txtGwIP2.LimitedMode = true;
            this.txtGwIP2.Location = new System.Drawing.Point(129, 7);
            this.txtGwIP2.Name = "txtGwIP2";
            this.txtGwIP2.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP2.TabIndex = 1;
            this.txtGwIP2.ValidCharcters = "";
            // 
            // txtGwIP1
            // 
            this.txtGwIP1.EnableCopyPaste = true;
            this.txtGwIP1.LimitedMode = true;
            this.txtGwIP1.Location = new System.Drawing.Point(100, 7);
            this.txtGwIP1.Name = "txtGwIP1";
            this.txtGwIP1.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP1.TabIndex = 0;
            this.txtGwIP1.ValidCharcters = "";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(655, 277);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtGwIP4
            // 
            this.txtGwIP4.EnableCopyPaste = true;
            this.txtGwIP4.LimitedMode = true;
            this.txtGwIP4.Location = new System.Drawing.Point(187, 7);
            this.txtGwIP4.Name = "txtGwIP4";
            this.txtGwIP4.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP4.TabIndex = 3;
            this.txtGwIP4.ValidCharcters = "";
            // 
            // txtGwIP3
            // 
            this.txtGwIP3.EnableCopyPaste = true;
            this.txtGwIP3.LimitedMode = true;
            this.txtGwIP3.Location = new System.Drawing.Point(158, 7);
            this.txtGwIP3.Name = "txtGwIP3";
            this.txtGwIP3.Size = new System.Drawing.Size(27, 20);
            this.txtGwIP3.TabIndex = 2;
            this.txtGwIP3.ValidCharcters = "";
            // 
            // lblGateway
            // 
            this.lblGateway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblGateway.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblGateway.ForeColor = System.Drawing.Color.White;
            this.lblGateway.Location = new System.Drawing.Point(0, 0);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblGateway.Size = new System.Drawing.Size(156, 34);
            this.lblGateway.TabIndex = 0;
            this.lblGateway.Text = "デフォルトゲートウェイ";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSaveProperty
            // 
            this.btnSaveProperty.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveProperty.Location = new System.Drawing.Point(560, 277);
            this.btnSaveProperty.Name = "btnSaveProperty";
            this.btnSaveProperty.Size = new System.Drawing.Size(80, 23);
            this.btnSaveProperty.TabIndex = 9;
            this.btnSaveProperty.Text = "設定保存";
            this.btnSaveProperty.UseVisualStyleBackColor = true;
            this.btnSaveProperty.Click += new System.EventHandler(this.btnSaveProperty_Click);
            // 
            // rdioPcDhcpOff
            // 
            this.rdioPcDhcpOff.AutoSize = true;
            this.rdioPcDhcpOff.Location = new System.Drawing.Point(15, 8);
            this.rdioPcDhcpOff.Name = "rdioPcDhcpOff";
            this.rdioPcDhcpOff.Size = new System.Drawing.Size(45, 18);
            this.rdioPcDhcpOff.TabIndex = 1;
            this.rdioPcDhcpOff.TabStop = true;
            this.rdioPcDhcpOff.Text = "OFF";
            this.rdioPcDhcpOff.UseVisualStyleBackColor = true;
            // 
            // rdioPcDhcpOn
            // 
            this.rdioPcDhcpOn.AutoSize = true;
            this.rdioPcDhcpOn.Location = new System.Drawing.Point(94, 8);
            this.rdioPcDhcpOn.Name = "rdioPcDhcpOn";
            this.rdioPcDhcpOn.Size = new System.Drawing.Size(40, 18);
            this.rdioPcDhcpOn.TabIndex = 0;
            this.rdioPcDhcpOn.TabStop = true;
            this.rdioPcDhcpOn.Text = "ON";
            this.rdioPcDhcpOn.UseVisualStyleBackColor = true;
            this.rdioPcDhcpOn.CheckedChanged += new System.EventHandler(this.rdioPcDhcpOn_CheckedChanged);
            // 
            // lblHTTP
            // 
            this.lblHTTP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblHTTP.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHTTP.ForeColor = System.Drawing.Color.White;
            this.lblHTTP.Location = new System.Drawing.Point(0, 0);
            this.lblHTTP.Name = "lblHTTP";
            this.lblHTTP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHTTP.Size = new System.Drawing.Size(156, 34);
            this.lblHTTP.TabIndex = 0;
            this.lblHTTP.Text = "HTTPポート番号";
            this.lblHTTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(100, 6);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(114, 20);
            this.txtHttpPortNo.TabIndex = 0;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblCamMac
            // 
            this.lblCamMac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblCamMac.Location = new System.Drawing.Point(157, 1);
            this.lblCamMac.Name = "lblCamMac";
            this.lblCamMac.Size = new System.Drawing.Size(157, 32);
            this.lblCamMac.TabIndex = 1;
            this.lblCamMac.Text = "xx-xx-xx-xx-xx-xx";
            this.lblCamMac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // slblCameraPort
            // 
            this.slblCameraPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblCameraPort.ForeColor = System.Drawing.Color.White;
            this.slblCameraPort.Location = new System.Drawing.Point(165, 11);
            this.slblCameraPort.Name = "slblCameraPort";
            this.slblCameraPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblCameraPort.Size = new System.Drawing.Size(157, 32);
            this.slblCameraPort.TabIndex = 23;
            this.slblCameraPort.Text = "カメラポート";
            this.slblCameraPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPcMac
            // 
            this.lblPcMac.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblPcMac.Location = new System.Drawing.Point(316, 1);
            this.lblPcMac.Name = "lblPcMac";
            this.lblPcMac.Size = new System.Drawing.Size(155, 32);
            this.lblPcMac.TabIndex = 2;
            this.lblPcMac.Text = "xx-xx-xx-xx-xx-xx";
            this.lblPcMac.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtPcSubIP4
            // 
            this.txtPcSubIP4.EnableCopyPaste = true;
            this.txtPcSubIP4.LimitedMode = true;
            this.txtPcSubIP4.Location = new System.Drawing.Point(107, 7);
            this.txtPcSubIP4.Name = "txtPcSubIP4";
            this.txtPcSubIP4.Size = new System.Drawing.Size(27, 20);
            this.txtPcSubIP4.TabIndex = 3;
            this.txtPcSubIP4.ValidCharcters = "";
            // 
            // txtPcSubIP3
            // 
            this.txtPcSubIP3.EnableCopyPaste = true;
            this.txtPcSubIP3.LimitedMode = true;
            this.txtPcSubIP3.Location = new System.Drawing.Point(78, 7);
            this.txtPcSubIP3.Name = "txtPcSubIP3";
            this.txtPcSubIP3.Size = new System.Drawing.Size(27, 20);
            this.txtPcSubIP3.TabIndex = 2;
            this.txtPcSubIP3.ValidCharcters = "";
            // 
            // txtPcSubIP2
            // 
            this.txtPcSubIP2.EnableCopyPaste = true;
            this.txtPcSubIP2.LimitedMode = true;
            this.txtPcSubIP2.Location = new System.Drawing.Point(49, 7);
            this.txtPcSubIP2.Name = "txtPcSubIP2";
            this.txtPcSubIP2.Size = new System.Drawing.Size(27, 20);
            this.txtPcSubIP2.TabIndex = 1;
            this.txtPcSubIP2.ValidCharcters = "";
            // 
            // txtPcSubIP1
            // 
            this.txtPcSubIP1.EnableCopyPaste = true;
            this.txtPcSubIP1.LimitedMode = true;
            this.txtPcSubIP1.Location = new System.Drawing.Point(20, 7);
            this.txtPcSubIP1.Name = "txtPcSubIP1";
            this.txtPcSubIP1.Size = new System.Drawing.Size(27, 20);
            this.txtPcSubIP1.TabIndex = 0;
            this.txtPcSubIP1.ValidCharcters = "";
            // 
            // txtPcIP4
            // 
            this.txtPcIP4.EnableCopyPaste = true;
            this.txtPcIP4.LimitedMode = true;
            this.txtPcIP4.Location = new System.Drawing.Point(107, 7);
            this.txtPcIP4.Name = "txtPcIP4";
            this.txtPcIP4.Size = new System.Drawing.Size(27, 20);
            this.txtPcIP4.TabIndex = 3;
            this.txtPcIP4.ValidCharcters = "";
            // 
            // txtPcIP3
            // 
            this.txtPcIP3.EnableCopyPaste = true;
            this.txtPcIP3.LimitedMode = true;
            this.txtPcIP3.Location = new System.Drawing.Point(78, 7);
            this.txtPcIP3.Name = "txtPcIP3";
            this.txtPcIP3.Size = new System.Drawing.Size(27, 20);
            this.txtPcIP3.TabIndex = 2;
            this.txtPcIP3.ValidCharcters = "";
            // 
            // txtPcIP2
            // 
            this.txtPcIP2.EnableCopyPaste = true;
            this.txtPcIP2.LimitedMode = true;
            this.txtPcIP2.Location = new System.Drawing.Point(49, 7);
            this.txtPcIP2.Name = "txtPcIP2";
            this.txtPcIP2.Size = new System.Drawing.Size(27, 20);
            this.txtPcIP2.TabIndex = 1;
            this.txtPcIP2.ValidCharcters = "";
            // 
            // txtPcIP1
            // 
            this.txtPcIP1.EnableCopyPaste = true;
            this.txtPcIP1.LimitedMode = true;
            this.txtPcIP1.Location = new System.Drawing.Point(20, 7);
            this.txtPcIP1.Name = "txtPcIP1";
            this.txtPcIP1.Size = new System.Drawing.Size(27, 20);
            this.txtPcIP1.TabIndex = 0;
            this.txtPcIP1.ValidCharcters = "";
            // 
            // slblPcPort
            // 
            this.slblPcPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.slblPcPort.ForeColor = System.Drawing.Color.White;
            this.slblPcPort.Location = new System.Drawing.Point(324, 11);
            this.slblPcPort.Name = "slblPcPort";
            this.slblPcPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.slblPcPort.Size = new System.Drawing.Size(155, 32);
            this.slblPcPort.TabIndex = 23;
            this.slblPcPort.Text = "PCポート";
            this.slblPcPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel2.Location = new System.Drawing.Point(473, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(286, 32);
            this.panel2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(481, 11);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Size = new System.Drawing.Size(286, 32);
            this.label1.TabIndex = 23;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDhcpBranchPort
            // 
            this.cmbDhcpBranchPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDhcpBranchPort.FormattingEnabled = true;
            this.cmbDhcpBranchPort.Location = new System.Drawing.Point(29, 5);
            this.cmbDhcpBranchPort.Name = "cmbDhcpBranchPort";
            this.cmbDhcpBranchPort.Size = new System.Drawing.Size(92, 22);
            this.cmbDhcpBranchPort.TabIndex = 1;
            // 
            // chkBxApplyAllDhcp
            // 
            this.chkBxApplyAllDhcp.AutoSize = true;
            this.chkBxApplyAllDhcp.Location = new System.Drawing.Point(10, 9);
            this.chkBxApplyAllDhcp.Name = "chkBxApplyAllDhcp";
            this.chkBxApplyAllDhcp.Size = new System.Drawing.Size(15, 14);
            this.chkBxApplyAllDhcp.TabIndex = 0;
            this.chkBxApplyAllDhcp.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel3.Controls.Add(this.lblCopyDhcp);
            this.panel3.Controls.Add(this.chkBxApplyAllDhcp);
            this.panel3.Controls.Add(this.cmbDhcpBranchPort);
            this.panel3.Location = new System.Drawing.Point(473, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(286, 32);
            this.panel3.TabIndex = 3;
            // 
            // lblCopyDhcp
            // 
            this.lblCopyDhcp.Location = new System.Drawing.Point(123, 2);
            this.lblCopyDhcp.Name = "lblCopyDhcp";
            this.lblCopyDhcp.Size = new System.Drawing.Size(159, 28);
            this.lblCopyDhcp.TabIndex = 2;
            this.lblCopyDhcp.Text = "を全機器へコピーする";
            this.lblCopyDhcp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel6.Location = new System.Drawing.Point(473, 1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(286, 32);
            this.panel6.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel8.Controls.Add(this.lblCopySubnetMask);
            this.panel8.Controls.Add(this.chkBxApplyAllSubnetMask);
            this.panel8.Controls.Add(this.cmbSubnetBranchPort);
            this.panel8.Location = new System.Drawing.Point(473, 2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(286, 32);
            this.panel8.TabIndex = 3;
            // 
            // lblCopySubnetMask
            // 
            this.lblCopySubnetMask.Location = new System.Drawing.Point(124, 2);
            this.lblCopySubnetMask.Name = "lblCopySubnetMask";
            this.lblCopySubnetMask.Size = new System.Drawing.Size(158, 28);
            this.lblCopySubnetMask.TabIndex = 2;
            this.lblCopySubnetMask.Text = "を全機器へコピーする";
            this.lblCopySubnetMask.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkBxApplyAllSubnetMask
            // 
            this.chkBxApplyAllSubnetMask.AutoSize = true;
            this.chkBxApplyAllSubnetMask.Location = new System.Drawing.Point(10, 9);
            this.chkBxApplyAllSubnetMask.Name = "chkBxApplyAllSubnetMask";
            this.chkBxApplyAllSubnetMask.Size = new System.Drawing.Size(15, 14);
            this.chkBxApplyAllSubnetMask.TabIndex = 0;
            this.chkBxApplyAllSubnetMask.UseVisualStyleBackColor = true;
            // 
            // cmbSubnetBranchPort
            // 
            this.cmbSubnetBranchPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubnetBranchPort.FormattingEnabled = true;
            this.cmbSubnetBranchPort.Location = new System.Drawing.Point(29, 5);
            this.cmbSubnetBranchPort.Name = "cmbSubnetBranchPort";
            this.cmbSubnetBranchPort.Size = new System.Drawing.Size(92, 22);
            this.cmbSubnetBranchPort.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel9.Controls.Add(this.chkBxApplyAllDefGw);
            this.panel9.Location = new System.Drawing.Point(473, 1);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(286, 32);
            this.panel9.TabIndex = 2;
            // 
            // chkBxApplyAllDefGw
            // 
            this.chkBxApplyAllDefGw.AutoSize = true;
            this.chkBxApplyAllDefGw.Location = new System.Drawing.Point(10, 7);
            this.chkBxApplyAllDefGw.Name = "chkBxApplyAllDefGw";
            this.chkBxApplyAllDefGw.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllDefGw.TabIndex = 0;
            this.chkBxApplyAllDefGw.Text = "全機器へコピーする";
            this.chkBxApplyAllDefGw.UseVisualStyleBackColor = true;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel11.Controls.Add(this.chkBxApplyAllHttpPort);
            this.panel11.Location = new System.Drawing.Point(473, 1);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(286, 32);
            this.panel11.TabIndex = 2;
            // 
            // chkBxApplyAllHttpPort
            // 
            this.chkBxApplyAllHttpPort.AutoSize = true;
            this.chkBxApplyAllHttpPort.Location = new System.Drawing.Point(10, 7);
            this.chkBxApplyAllHttpPort.Name = "chkBxApplyAllHttpPort";
            this.chkBxApplyAllHttpPort.Size = new System.Drawing.Size(118, 18);
            this.chkBxApplyAllHttpPort.TabIndex = 0;
            this.chkBxApplyAllHttpPort.Text = "全機器へコピーする";
            this.chkBxApplyAllHttpPort.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.slblIP);
            this.panel12.Controls.Add(this.pnlIpCamPort);
            this.panel12.Controls.Add(this.pnlIpPcPort);
            this.panel12.Controls.Add(this.panel6);
            this.panel12.Location = new System.Drawing.Point(8, 119);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(760, 34);
            this.panel12.TabIndex = 2;
            // 
            // pnlIpCamPort
            // 
            this.pnlIpCamPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlIpCamPort.Controls.Add(this.txtCamIP4);
            this.pnlIpCamPort.Controls.Add(this.txtCamIP3);
            this.pnlIpCamPort.Controls.Add(this.txtCamIP2);
            this.pnlIpCamPort.Controls.Add(this.txtCamIP1);
            this.pnlIpCamPort.Location = new System.Drawing.Point(157, 1);
            this.pnlIpCamPort.Name = "pnlIpCamPort";
            this.pnlIpCamPort.Size = new System.Drawing.Size(157, 32);
            this.pnlIpCamPort.TabIndex = 1;
            // 
            // pnlSubnetCamPort
            // 
            this.pnlSubnetCamPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSubnetCamPort.Controls.Add(this.txtCamSubIP4);
            this.pnlSubnetCamPort.Controls.Add(this.txtCamSubIP3);
            this.pnlSubnetCamPort.Controls.Add(this.txtCamSubIP2);
            this.pnlSubnetCamPort.Controls.Add(this.txtCamSubIP1);
            this.pnlSubnetCamPort.Location = new System.Drawing.Point(157, 2);
            this.pnlSubnetCamPort.Name = "pnlSubnetCamPort";
            this.pnlSubnetCamPort.Size = new System.Drawing.Size(157, 32);
            this.pnlSubnetCamPort.TabIndex = 1;
            // 
            // pnlIpPcPort
            // 
            this.pnlIpPcPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlIpPcPort.Controls.Add(this.txtPcIP4);
            this.pnlIpPcPort.Controls.Add(this.txtPcIP3);
            this.pnlIpPcPort.Controls.Add(this.txtPcIP2);
            this.pnlIpPcPort.Controls.Add(this.txtPcIP1);
            this.pnlIpPcPort.Location = new System.Drawing.Point(316, 1);
            this.pnlIpPcPort.Name = "pnlIpPcPort";
            this.pnlIpPcPort.Size = new System.Drawing.Size(155, 32);
            this.pnlIpPcPort.TabIndex = 2;
            // 
            // pnlSubnetPcPort
            // 
            this.pnlSubnetPcPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSubnetPcPort.Controls.Add(this.txtPcSubIP4);
            this.pnlSubnetPcPort.Controls.Add(this.txtPcSubIP3);
            this.pnlSubnetPcPort.Controls.Add(this.txtPcSubIP2);
            this.pnlSubnetPcPort.Controls.Add(this.txtPcSubIP1);
            this.pnlSubnetPcPort.Location = new System.Drawing.Point(316, 2);
            this.pnlSubnetPcPort.Name = "pnlSubnetPcPort";
            this.pnlSubnetPcPort.Size = new System.Drawing.Size(155, 32);
            this.pnlSubnetPcPort.TabIndex = 2;
            // 
            // pnlDefaultGW
            // 
            this.pnlDefaultGW.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlDefaultGW.Controls.Add(this.txtGwIP4);
            this.pnlDefaultGW.Controls.Add(this.txtGwIP3);
            this.pnlDefaultGW.Controls.Add(this.txtGwIP2);
            this.pnlDefaultGW.Controls.Add(this.txtGwIP1);
            this.pnlDefaultGW.Location = new System.Drawing.Point(157, 1);
            this.pnlDefaultGW.Name = "pnlDefaultGW";
            this.pnlDefaultGW.Size = new System.Drawing.Size(314, 32);
            this.pnlDefaultGW.TabIndex = 1;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.panel1);
            this.panel13.Controls.Add(this.panel10);
            this.panel13.Controls.Add(this.panel3);
            this.panel13.Controls.Add(this.slblDHCP);
            this.panel13.Location = new System.Drawing.Point(8, 82);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(760, 34);
            this.panel13.TabIndex = 1;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.lblPcMac);
            this.panel14.Controls.Add(this.lblCamMac);
            this.panel14.Controls.Add(this.slblMAC);
            this.panel14.Controls.Add(this.panel2);
            this.panel14.Location = new System.Drawing.Point(8, 45);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(759, 34);
            this.panel14.TabIndex = 0;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.lblSubNet);
            this.panel15.Controls.Add(this.pnlSubnetPcPort);
            this.panel15.Controls.Add(this.pnlSubnetCamPort);
            this.panel15.Controls.Add(this.panel8);
            this.panel15.Location = new System.Drawing.Point(8, 156);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(761, 34);
            this.panel15.TabIndex = 3;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.lblGateway);
            this.panel16.Controls.Add(this.pnlDefaultGW);
            this.panel16.Controls.Add(this.panel9);
            this.panel16.Location = new System.Drawing.Point(8, 193);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(760, 34);
            this.panel16.TabIndex = 4;
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.panel4);
            this.panel17.Controls.Add(this.panel11);
            this.panel17.Controls.Add(this.lblHTTP);
            this.panel17.Location = new System.Drawing.Point(8, 230);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(760, 34);
            this.panel17.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.rdioCamDhcpOff);
            this.panel1.Controls.Add(this.rdioCamDhcpOn);
            this.panel1.Location = new System.Drawing.Point(157, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(157, 32);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel4.Controls.Add(this.txtHttpPortNo);
            this.panel4.Location = new System.Drawing.Point(157, 1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(314, 32);
            this.panel4.TabIndex = 1;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel10.Controls.Add(this.rdioPcDhcpOff);
            this.panel10.Controls.Add(this.rdioPcDhcpOn);
            this.panel10.Location = new System.Drawing.Point(316, 1);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(155, 32);
            this.panel10.TabIndex = 2;
            // 
            // IpSetupDetailNd300Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(773, 314);
            this.Controls.Add(this.panel17);
            this.Controls.Add(this.panel16);
            this.Controls.Add(this.panel15);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.slblPcPort);
            this.Controls.Add(this.slblCameraPort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveProperty);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IpSetupDetailNd300Form";
            this.ShowInTaskbar = false;
            this.Text = "ﾋﾅ";
            this.Load += new System.EventHandler(this.IpSetupDetailNd300Form_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.pnlDefaultGW.ResumeLayout(false);
            this.pnlDefaultGW.PerformLayout();
            this.pnlIpCamPort.ResumeLayout(false);
            this.pnlIpCamPort.PerformLayout();
            this.pnlSubnetCamPort.ResumeLayout(false);
            this.pnlSubnetCamPort.PerformLayout();
            this.pnlSubnetPcPort.ResumeLayout(false);
            this.pnlSubnetPcPort.PerformLayout();
            this.pnlIpPcPort.ResumeLayout(false);
            this.pnlIpPcPort.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private System.Windows.Forms.RadioButton rdioCamDhcpOff;
        private System.Windows.Forms.RadioButton rdioCamDhcpOn;

        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIP4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIP3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubIP1;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubIP3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamIP1;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamSubIP4;

        private System.Windows.Forms.Label lblSubNet;
        private System.Windows.Forms.Label slblIP;
        private System.Windows.Forms.Label slblMAC;
        private System.Windows.Forms.Label slblDHCP;

        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGwIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGwIP1;
        private System.Windows.Forms.Button btnCancel;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGwIP4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtGwIP3;
        private System.Windows.Forms.Label lblGateway;
        private System.Windows.Forms.Button btnSaveProperty;
        private System.Windows.Forms.RadioButton rdioPcDhcpOff;
        private System.Windows.Forms.RadioButton rdioPcDhcpOn;
        private System.Windows.Forms.Label lblHTTP;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtHttpPortNo;
        private System.Windows.Forms.Label lblCamMac;
        private System.Windows.Forms.Label slblCameraPort;
        private System.Windows.Forms.Label lblPcMac;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcSubIP4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcSubIP3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcSubIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcSubIP1;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIP4;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIP3;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIP2;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPcIP1;
        private System.Windows.Forms.Label slblPcPort;
        private System.Windows.Forms.Panel pnlIpCamPort;
        private System.Windows.Forms.Panel pnlSubnetCamPort;
        private System.Windows.Forms.Panel pnlSubnetPcPort;
        private System.Windows.Forms.Panel pnlIpPcPort;
        private System.Windows.Forms.Panel pnlDefaultGW;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;

        private Lorvolin.Bus.AdminConsole.AcCommon.InfoIpAddr[] m_IpAddrInfos;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbDhcpBranchPort;
        private System.Windows.Forms.CheckBox chkBxApplyAllDhcp;

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCopyDhcp;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblCopySubnetMask;
        private System.Windows.Forms.CheckBox chkBxApplyAllSubnetMask;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmbSubnetBranchPort;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.CheckBox chkBxApplyAllDefGw;
        private System.Windows.Forms.CheckBox chkBxApplyAllHttpPort;

        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel10;
	}
}
