namespace ValneFen
{
    partial class Fm_NetParams
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_NetParams));
            this.grpbox_NetConnect = new System.Windows.Forms.GroupBox();
            this.radbtn_DDNS = new System.Windows.Forms.RadioButton();
            this.rdoBtn_VAN_Mode = new System.Windows.Forms.RadioButton();
            this.radbtn_NetServer = new System.Windows.Forms.RadioButton();
            this.radbtn_NetStaticIP = new System.Windows.Forms.RadioButton();
            this.grpbox_StaticIPConfig = new System.Windows.Forms.GroupBox();
            this.txtbox_GateWay = new System.Windows.Forms.TextBox();
            this.txtbox_SubMark = new System.Windows.Forms.TextBox();
            this.txtbox_StaticIP = new System.Windows.Forms.TextBox();
            this.lbl_NetPort = new System.Windows.Forms.Label();
            this.num_NetPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_GateWay = new System.Windows.Forms.Label();
            this.lbl_SubMark = new System.Windows.Forms.Label();
            this.lbl_StaticIP = new System.Windows.Forms.Label();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.btn_Setup = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip_Hint = new System.Windows.Forms.ToolTip(this.components);
            this.txtbox_ServerID = new System.Windows.Forms.TextBox();
            this.pnl_ServerMode = new System.Windows.Forms.Panel();
            this.grpbox_HeartConfig = new System.Windows.Forms.GroupBox();
            this.lbl_NetServerID = new System.Windows.Forms.Label();
            this.lbl__HeartIntervalUnit = new System.Windows.Forms.Label();
            this.lbl_HeartInterval = new System.Windows.Forms.Label();
            this.num_HeartInterval = new System.Windows.Forms.NumericUpDown();
            this.grpbox_ServerIPConfig = new System.Windows.Forms.GroupBox();
            this.txtbox_ServerIP = new System.Windows.Forms.TextBox();
            this.lbl_ServerPort = new System.Windows.Forms.Label();
            this.num_ServerPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_ServerIP = new System.Windows.Forms.Label();
            this.grpbox_ServerFTPConfig = new System.Windows.Forms.GroupBox();
            this.txtbox_FTPDir = new System.Windows.Forms.TextBox();
            this.lbl_FTPDir = new System.Windows.Forms.Label();
            this.txtbox_FTPIP = new System.Windows.Forms.TextBox();
            this.lbl_FTPPort = new System.Windows.Forms.Label();
            this.num_FTPPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_FTPIP = new System.Windows.Forms.Label();
            this.pnl_DDNS = new System.Windows.Forms.Panel();
            this.pnl_Info = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpbox_DDNS = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtbox_DDNS = new System.Windows.Forms.TextBox();
            this.lbl_DDNSPort = new System.Windows.Forms.Label();
            this.num_DDNSPort = new System.Windows.Forms.NumericUpDown();
            this.lbl_DDNS = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnl_VAN_Mode = new System.Windows.Forms.Panel();
            this.gBox_VAN_Mode = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.grpbox_NetConnect.SuspendLayout();
            this.grpbox_StaticIPConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_NetPort)).BeginInit();
            this.statusStrip2.SuspendLayout();
            this.pnl_ServerMode.SuspendLayout();
            this.grpbox_HeartConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_HeartInterval)).BeginInit();
            this.grpbox_ServerIPConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ServerPort)).BeginInit();
            this.grpbox_ServerFTPConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FTPPort)).BeginInit();
            this.pnl_DDNS.SuspendLayout();
            this.pnl_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpbox_DDNS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_DDNSPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnl_VAN_Mode.SuspendLayout();
            this.gBox_VAN_Mode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpbox_NetConnect
            // 
            this.grpbox_NetConnect.Controls.Add(this.radbtn_DDNS);
            this.grpbox_NetConnect.Controls.Add(this.rdoBtn_VAN_Mode);
            this.grpbox_NetConnect.Controls.Add(this.radbtn_NetServer);
            this.grpbox_NetConnect.Controls.Add(this.radbtn_NetStaticIP);
            this.grpbox_NetConnect.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_NetConnect.Location = new System.Drawing.Point(0, 0);
            this.grpbox_NetConnect.Name = "grpbox_NetConnect";
            this.grpbox_NetConnect.Size = new System.Drawing.Size(405, 50);
            this.grpbox_NetConnect.TabIndex = 9;
            this.grpbox_NetConnect.TabStop = false;
            this.grpbox_NetConnect.Text = "Net Connect Mode";
            // 
            // radbtn_DDNS
            // 
            this.radbtn_DDNS.AutoSize = true;
            this.radbtn_DDNS.Location = new System.Drawing.Point(112, 22);
            this.radbtn_DDNS.Name = "radbtn_DDNS";
            this.radbtn_DDNS.Size = new System.Drawing.Size(119, 16);
            this.radbtn_DDNS.TabIndex = 4;
            this.radbtn_DDNS.Text = "Dynamic DNS mode";
            this.radbtn_DDNS.UseVisualStyleBackColor = true;
            this.radbtn_DDNS.CheckedChanged += new System.EventHandler(this.radbtn_DDNS_CheckedChanged);
            // 
            // rdoBtn_VAN_Mode
            // 
            this.rdoBtn_VAN_Mode.AutoSize = true;
            this.rdoBtn_VAN_Mode.Location = new System.Drawing.Point(328, 22);
            this.rdoBtn_VAN_Mode.Name = "rdoBtn_VAN_Mode";
            this.rdoBtn_VAN_Mode.Size = new System.Drawing.Size(71, 16);
            this.rdoBtn_VAN_Mode.TabIndex = 2;
            this.rdoBtn_VAN_Mode.Text = "VAN mode";
            this.rdoBtn_VAN_Mode.UseVisualStyleBackColor = true;
            this.rdoBtn_VAN_Mode.Visible = false;
            this.rdoBtn_VAN_Mode.CheckedChanged += new System.EventHandler(this.rdoBtn_VAN_Mode_CheckedChanged);
            // 
            // radbtn_NetServer
            // 
            this.radbtn_NetServer.AutoSize = true;
            this.radbtn_NetServer.Location = new System.Drawing.Point(233, 22);
            this.radbtn_NetServer.Name = "radbtn_NetServer";
            this.radbtn_NetServer.Size = new System.Drawing.Size(89, 16);
            this.radbtn_NetServer.TabIndex = 2;
            this.radbtn_NetServer.Text = "Server mode";
            this.radbtn_NetServer.UseVisualStyleBackColor = true;
            this.radbtn_NetServer.CheckedChanged += new System.EventHandler(this.radbtn_NetServer_CheckedChanged);
            // 
            // radbtn_NetStaticIP
            // 
            this.radbtn_NetStaticIP.AutoSize = true;
            this.radbtn_NetStaticIP.Checked = true;
            this.radbtn_NetStaticIP.Location = new System.Drawing.Point(9, 22);
            this.radbtn_NetStaticIP.Name = "radbtn_NetStaticIP";
            this.radbtn_NetStaticIP.Size = new System.Drawing.Size(101, 16);
            this.radbtn_NetStaticIP.TabIndex = 1;
            this.radbtn_NetStaticIP.TabStop = true;
            this.radbtn_NetStaticIP.Text = "Fixed IP mode";
            this.radbtn_NetStaticIP.UseVisualStyleBackColor = true;
            this.radbtn_NetStaticIP.CheckedChanged += new System.EventHandler(this.radbtn_NetStaticIP_CheckedChanged);
            // 
            // grpbox_StaticIPConfig
            // 
            this.grpbox_StaticIPConfig.Controls.Add(this.txtbox_GateWay);
            this.grpbox_StaticIPConfig.Controls.Add(this.txtbox_SubMark);
            this.grpbox_StaticIPConfig.Controls.Add(this.txtbox_StaticIP);
            this.grpbox_StaticIPConfig.Controls.Add(this.lbl_NetPort);
            this.grpbox_StaticIPConfig.Controls.Add(this.num_NetPort);
            this.grpbox_StaticIPConfig.Controls.Add(this.lbl_GateWay);
            this.grpbox_StaticIPConfig.Controls.Add(this.lbl_SubMark);
            this.grpbox_StaticIPConfig.Controls.Add(this.lbl_StaticIP);
            this.grpbox_StaticIPConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_StaticIPConfig.Location = new System.Drawing.Point(0, 50);
            this.grpbox_StaticIPConfig.Name = "grpbox_StaticIPConfig";
            this.grpbox_StaticIPConfig.Size = new System.Drawing.Size(405, 105);
            this.grpbox_StaticIPConfig.TabIndex = 10;
            this.grpbox_StaticIPConfig.TabStop = false;
            this.grpbox_StaticIPConfig.Text = "Screen IP Infos";
            // 
            // txtbox_GateWay
            // 
            this.txtbox_GateWay.Location = new System.Drawing.Point(22, 78);
            this.txtbox_GateWay.MaxLength = 15;
            this.txtbox_GateWay.Name = "txtbox_GateWay";
            this.txtbox_GateWay.Size = new System.Drawing.Size(128, 21);
            this.txtbox_GateWay.TabIndex = 12;
            this.txtbox_GateWay.Text = "192.168.0.1";
            this.txtbox_GateWay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_StaticIP_KeyPress);
            this.txtbox_GateWay.Leave += new System.EventHandler(this.txtbox_GateWay_Leave);
            // 
            // txtbox_SubMark
            // 
            this.txtbox_SubMark.Location = new System.Drawing.Point(211, 33);
            this.txtbox_SubMark.MaxLength = 15;
            this.txtbox_SubMark.Name = "txtbox_SubMark";
            this.txtbox_SubMark.Size = new System.Drawing.Size(128, 21);
            this.txtbox_SubMark.TabIndex = 11;
            this.txtbox_SubMark.Text = "255.255.255.0";
            this.txtbox_SubMark.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_StaticIP_KeyPress);
            this.txtbox_SubMark.Leave += new System.EventHandler(this.txtbox_SubMark_Leave);
            // 
            // txtbox_StaticIP
            // 
            this.txtbox_StaticIP.Location = new System.Drawing.Point(22, 33);
            this.txtbox_StaticIP.MaxLength = 15;
            this.txtbox_StaticIP.Name = "txtbox_StaticIP";
            this.txtbox_StaticIP.Size = new System.Drawing.Size(128, 21);
            this.txtbox_StaticIP.TabIndex = 10;
            this.txtbox_StaticIP.Text = "192.168.0.199";
            this.txtbox_StaticIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_StaticIP_KeyPress);
            this.txtbox_StaticIP.Leave += new System.EventHandler(this.txtbox_StaticIP_Leave);
            // 
            // lbl_NetPort
            // 
            this.lbl_NetPort.AutoSize = true;
            this.lbl_NetPort.Location = new System.Drawing.Point(209, 61);
            this.lbl_NetPort.Name = "lbl_NetPort";
            this.lbl_NetPort.Size = new System.Drawing.Size(29, 12);
            this.lbl_NetPort.TabIndex = 7;
            this.lbl_NetPort.Text = "Port";
            // 
            // num_NetPort
            // 
            this.num_NetPort.Location = new System.Drawing.Point(211, 78);
            this.num_NetPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_NetPort.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_NetPort.Name = "num_NetPort";
            this.num_NetPort.Size = new System.Drawing.Size(128, 21);
            this.num_NetPort.TabIndex = 6;
            this.num_NetPort.Value = new decimal(new int[] {
            5005,
            0,
            0,
            0});
            // 
            // lbl_GateWay
            // 
            this.lbl_GateWay.AutoSize = true;
            this.lbl_GateWay.Location = new System.Drawing.Point(20, 61);
            this.lbl_GateWay.Name = "lbl_GateWay";
            this.lbl_GateWay.Size = new System.Drawing.Size(47, 12);
            this.lbl_GateWay.TabIndex = 4;
            this.lbl_GateWay.Text = "Gateway";
            // 
            // lbl_SubMark
            // 
            this.lbl_SubMark.AutoSize = true;
            this.lbl_SubMark.Location = new System.Drawing.Point(209, 16);
            this.lbl_SubMark.Name = "lbl_SubMark";
            this.lbl_SubMark.Size = new System.Drawing.Size(71, 12);
            this.lbl_SubMark.TabIndex = 2;
            this.lbl_SubMark.Text = "Subnet Mask";
            // 
            // lbl_StaticIP
            // 
            this.lbl_StaticIP.AutoSize = true;
            this.lbl_StaticIP.Location = new System.Drawing.Point(20, 16);
            this.lbl_StaticIP.Name = "lbl_StaticIP";
            this.lbl_StaticIP.Size = new System.Drawing.Size(65, 12);
            this.lbl_StaticIP.TabIndex = 0;
            this.lbl_StaticIP.Text = "IP Address";
            // 
            // lbl_Info
            // 
            this.lbl_Info.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Info.Location = new System.Drawing.Point(39, 339);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(347, 36);
            this.lbl_Info.TabIndex = 13;
            this.lbl_Info.Text = "Be sure there's only one controller when you use this function! Otherwise, it will set all of the LAN controllers as the current IP address.";
            // 
            // btn_Setup
            // 
            this.btn_Setup.Location = new System.Drawing.Point(300, 382);
            this.btn_Setup.Name = "btn_Setup";
            this.btn_Setup.Size = new System.Drawing.Size(75, 23);
            this.btn_Setup.TabIndex = 14;
            this.btn_Setup.Text = "Setup";
            this.btn_Setup.UseVisualStyleBackColor = true;
            this.btn_Setup.Click += new System.EventHandler(this.btn_Setup_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_Close.Location = new System.Drawing.Point(210, 382);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 23);
            this.btn_Close.TabIndex = 14;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Visible = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status});
            this.statusStrip2.Location = new System.Drawing.Point(0, 411);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(405, 22);
            this.statusStrip2.TabIndex = 16;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel_Status
            // 
            this.toolStripStatusLabel_Status.AutoSize = false;
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(370, 17);
            this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtbox_ServerID
            // 
            this.txtbox_ServerID.Location = new System.Drawing.Point(211, 32);
            this.txtbox_ServerID.MaxLength = 12;
            this.txtbox_ServerID.Name = "txtbox_ServerID";
            this.txtbox_ServerID.Size = new System.Drawing.Size(128, 21);
            this.txtbox_ServerID.TabIndex = 12;
            this.txtbox_ServerID.Text = "BX-LED000001";
            this.toolTip_Hint.SetToolTip(this.txtbox_ServerID, "Network ID can use letters, numbers, Underscore, Hyphen");
            this.txtbox_ServerID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbox_ServerID_KeyPress);
            this.txtbox_ServerID.Leave += new System.EventHandler(this.txtbox_ServerID_Leave);
            // 
            // pnl_ServerMode
            // 
            this.pnl_ServerMode.Controls.Add(this.grpbox_HeartConfig);
            this.pnl_ServerMode.Controls.Add(this.grpbox_ServerIPConfig);
            this.pnl_ServerMode.Controls.Add(this.grpbox_ServerFTPConfig);
            this.pnl_ServerMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ServerMode.Location = new System.Drawing.Point(0, 155);
            this.pnl_ServerMode.Name = "pnl_ServerMode";
            this.pnl_ServerMode.Size = new System.Drawing.Size(405, 183);
            this.pnl_ServerMode.TabIndex = 20;
            // 
            // grpbox_HeartConfig
            // 
            this.grpbox_HeartConfig.Controls.Add(this.txtbox_ServerID);
            this.grpbox_HeartConfig.Controls.Add(this.lbl_NetServerID);
            this.grpbox_HeartConfig.Controls.Add(this.lbl__HeartIntervalUnit);
            this.grpbox_HeartConfig.Controls.Add(this.lbl_HeartInterval);
            this.grpbox_HeartConfig.Controls.Add(this.num_HeartInterval);
            this.grpbox_HeartConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_HeartConfig.Location = new System.Drawing.Point(0, 120);
            this.grpbox_HeartConfig.Name = "grpbox_HeartConfig";
            this.grpbox_HeartConfig.Size = new System.Drawing.Size(405, 60);
            this.grpbox_HeartConfig.TabIndex = 22;
            this.grpbox_HeartConfig.TabStop = false;
            this.grpbox_HeartConfig.Text = "Screen heartbeat information";
            // 
            // lbl_NetServerID
            // 
            this.lbl_NetServerID.AutoSize = true;
            this.lbl_NetServerID.Location = new System.Drawing.Point(209, 15);
            this.lbl_NetServerID.Name = "lbl_NetServerID";
            this.lbl_NetServerID.Size = new System.Drawing.Size(125, 12);
            this.lbl_NetServerID.TabIndex = 11;
            this.lbl_NetServerID.Text = "Network ID(12 bytes)";
            // 
            // lbl__HeartIntervalUnit
            // 
            this.lbl__HeartIntervalUnit.AutoSize = true;
            this.lbl__HeartIntervalUnit.Location = new System.Drawing.Point(139, 37);
            this.lbl__HeartIntervalUnit.Name = "lbl__HeartIntervalUnit";
            this.lbl__HeartIntervalUnit.Size = new System.Drawing.Size(11, 12);
            this.lbl__HeartIntervalUnit.TabIndex = 10;
            this.lbl__HeartIntervalUnit.Text = "s";
            // 
            // lbl_HeartInterval
            // 
            this.lbl_HeartInterval.AutoSize = true;
            this.lbl_HeartInterval.Location = new System.Drawing.Point(20, 16);
            this.lbl_HeartInterval.Name = "lbl_HeartInterval";
            this.lbl_HeartInterval.Size = new System.Drawing.Size(113, 12);
            this.lbl_HeartInterval.TabIndex = 9;
            this.lbl_HeartInterval.Text = "Heartbeat interval";
            // 
            // num_HeartInterval
            // 
            this.num_HeartInterval.Location = new System.Drawing.Point(22, 33);
            this.num_HeartInterval.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.num_HeartInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_HeartInterval.Name = "num_HeartInterval";
            this.num_HeartInterval.Size = new System.Drawing.Size(111, 21);
            this.num_HeartInterval.TabIndex = 8;
            this.num_HeartInterval.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // grpbox_ServerIPConfig
            // 
            this.grpbox_ServerIPConfig.Controls.Add(this.txtbox_ServerIP);
            this.grpbox_ServerIPConfig.Controls.Add(this.lbl_ServerPort);
            this.grpbox_ServerIPConfig.Controls.Add(this.num_ServerPort);
            this.grpbox_ServerIPConfig.Controls.Add(this.lbl_ServerIP);
            this.grpbox_ServerIPConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_ServerIPConfig.Location = new System.Drawing.Point(0, 60);
            this.grpbox_ServerIPConfig.Name = "grpbox_ServerIPConfig";
            this.grpbox_ServerIPConfig.Size = new System.Drawing.Size(405, 60);
            this.grpbox_ServerIPConfig.TabIndex = 21;
            this.grpbox_ServerIPConfig.TabStop = false;
            this.grpbox_ServerIPConfig.Text = "Server IP Information";
            // 
            // txtbox_ServerIP
            // 
            this.txtbox_ServerIP.Location = new System.Drawing.Point(22, 33);
            this.txtbox_ServerIP.MaxLength = 15;
            this.txtbox_ServerIP.Name = "txtbox_ServerIP";
            this.txtbox_ServerIP.Size = new System.Drawing.Size(128, 21);
            this.txtbox_ServerIP.TabIndex = 10;
            this.txtbox_ServerIP.Text = "192.168.2.100";
            this.txtbox_ServerIP.Leave += new System.EventHandler(this.txtbox_ServerIP_Leave);
            // 
            // lbl_ServerPort
            // 
            this.lbl_ServerPort.AutoSize = true;
            this.lbl_ServerPort.Location = new System.Drawing.Point(209, 16);
            this.lbl_ServerPort.Name = "lbl_ServerPort";
            this.lbl_ServerPort.Size = new System.Drawing.Size(71, 12);
            this.lbl_ServerPort.TabIndex = 9;
            this.lbl_ServerPort.Text = "Server Port";
            // 
            // num_ServerPort
            // 
            this.num_ServerPort.Location = new System.Drawing.Point(211, 33);
            this.num_ServerPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_ServerPort.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_ServerPort.Name = "num_ServerPort";
            this.num_ServerPort.Size = new System.Drawing.Size(128, 21);
            this.num_ServerPort.TabIndex = 8;
            this.num_ServerPort.Value = new decimal(new int[] {
            8001,
            0,
            0,
            0});
            // 
            // lbl_ServerIP
            // 
            this.lbl_ServerIP.AutoSize = true;
            this.lbl_ServerIP.Location = new System.Drawing.Point(20, 16);
            this.lbl_ServerIP.Name = "lbl_ServerIP";
            this.lbl_ServerIP.Size = new System.Drawing.Size(107, 12);
            this.lbl_ServerIP.TabIndex = 2;
            this.lbl_ServerIP.Text = "Server IP Address";
            // 
            // grpbox_ServerFTPConfig
            // 
            this.grpbox_ServerFTPConfig.Controls.Add(this.txtbox_FTPDir);
            this.grpbox_ServerFTPConfig.Controls.Add(this.lbl_FTPDir);
            this.grpbox_ServerFTPConfig.Controls.Add(this.txtbox_FTPIP);
            this.grpbox_ServerFTPConfig.Controls.Add(this.lbl_FTPPort);
            this.grpbox_ServerFTPConfig.Controls.Add(this.num_FTPPort);
            this.grpbox_ServerFTPConfig.Controls.Add(this.lbl_FTPIP);
            this.grpbox_ServerFTPConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_ServerFTPConfig.Location = new System.Drawing.Point(0, 0);
            this.grpbox_ServerFTPConfig.Name = "grpbox_ServerFTPConfig";
            this.grpbox_ServerFTPConfig.Size = new System.Drawing.Size(405, 60);
            this.grpbox_ServerFTPConfig.TabIndex = 20;
            this.grpbox_ServerFTPConfig.TabStop = false;
            this.grpbox_ServerFTPConfig.Text = "FTP server Information";
            // 
            // txtbox_FTPDir
            // 
            this.txtbox_FTPDir.Location = new System.Drawing.Point(22, 89);
            this.txtbox_FTPDir.Name = "txtbox_FTPDir";
            this.txtbox_FTPDir.Size = new System.Drawing.Size(317, 21);
            this.txtbox_FTPDir.TabIndex = 14;
            this.txtbox_FTPDir.Text = "192.168.0.1";
            this.txtbox_FTPDir.Visible = false;
            // 
            // lbl_FTPDir
            // 
            this.lbl_FTPDir.Location = new System.Drawing.Point(20, 61);
            this.lbl_FTPDir.Name = "lbl_FTPDir";
            this.lbl_FTPDir.Size = new System.Drawing.Size(372, 25);
            this.lbl_FTPDir.TabIndex = 13;
            this.lbl_FTPDir.Text = "FTP directory (you can use letters, numbers, underline, multi-level directory using the '/' separator)";
            this.lbl_FTPDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_FTPDir.Visible = false;
            // 
            // txtbox_FTPIP
            // 
            this.txtbox_FTPIP.Location = new System.Drawing.Point(22, 33);
            this.txtbox_FTPIP.MaxLength = 15;
            this.txtbox_FTPIP.Name = "txtbox_FTPIP";
            this.txtbox_FTPIP.Size = new System.Drawing.Size(128, 21);
            this.txtbox_FTPIP.TabIndex = 10;
            this.txtbox_FTPIP.Text = "192.168.2.100";
            // 
            // lbl_FTPPort
            // 
            this.lbl_FTPPort.AutoSize = true;
            this.lbl_FTPPort.Location = new System.Drawing.Point(209, 16);
            this.lbl_FTPPort.Name = "lbl_FTPPort";
            this.lbl_FTPPort.Size = new System.Drawing.Size(95, 12);
            this.lbl_FTPPort.TabIndex = 9;
            this.lbl_FTPPort.Text = "FTP server port";
            // 
            // num_FTPPort
            // 
            this.num_FTPPort.Location = new System.Drawing.Point(211, 33);
            this.num_FTPPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_FTPPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_FTPPort.Name = "num_FTPPort";
            this.num_FTPPort.Size = new System.Drawing.Size(128, 21);
            this.num_FTPPort.TabIndex = 8;
            this.num_FTPPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            // 
            // lbl_FTPIP
            // 
            this.lbl_FTPIP.AutoSize = true;
            this.lbl_FTPIP.Location = new System.Drawing.Point(20, 16);
            this.lbl_FTPIP.Name = "lbl_FTPIP";
            this.lbl_FTPIP.Size = new System.Drawing.Size(131, 12);
            this.lbl_FTPIP.TabIndex = 2;
            this.lbl_FTPIP.Text = "FTP server IP address";
            // 
            // pnl_DDNS
            // 
            this.pnl_DDNS.Controls.Add(this.pnl_Info);
            this.pnl_DDNS.Controls.Add(this.grpbox_DDNS);
            this.pnl_DDNS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_DDNS.Location = new System.Drawing.Point(0, 338);
            this.pnl_DDNS.Name = "pnl_DDNS";
            this.pnl_DDNS.Size = new System.Drawing.Size(405, 119);
            this.pnl_DDNS.TabIndex = 21;
            // 
            // pnl_Info
            // 
            this.pnl_Info.Controls.Add(this.label2);
            this.pnl_Info.Controls.Add(this.pictureBox1);
            this.pnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Info.Location = new System.Drawing.Point(0, 60);
            this.pnl_Info.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_Info.Name = "pnl_Info";
            this.pnl_Info.Size = new System.Drawing.Size(405, 37);
            this.pnl_Info.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(37, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(368, 37);
            this.label2.TabIndex = 18;
            this.label2.Text = "Dynamic DNS mode with BX-3G industrial wireless router(CDMA2000) used together!";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // grpbox_DDNS
            // 
            this.grpbox_DDNS.Controls.Add(this.textBox1);
            this.grpbox_DDNS.Controls.Add(this.label1);
            this.grpbox_DDNS.Controls.Add(this.txtbox_DDNS);
            this.grpbox_DDNS.Controls.Add(this.lbl_DDNSPort);
            this.grpbox_DDNS.Controls.Add(this.num_DDNSPort);
            this.grpbox_DDNS.Controls.Add(this.lbl_DDNS);
            this.grpbox_DDNS.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbox_DDNS.Location = new System.Drawing.Point(0, 0);
            this.grpbox_DDNS.Name = "grpbox_DDNS";
            this.grpbox_DDNS.Size = new System.Drawing.Size(405, 60);
            this.grpbox_DDNS.TabIndex = 21;
            this.grpbox_DDNS.TabStop = false;
            this.grpbox_DDNS.Text = "Dynamic DNS information";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(22, 89);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(317, 21);
            this.textBox1.TabIndex = 14;
            this.textBox1.Text = "192.168.0.1";
            this.textBox1.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(372, 25);
            this.label1.TabIndex = 13;
            this.label1.Text = "FTP directory (you can use letters, numbers, underline, multi-level directory using the '/' separator)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // txtbox_DDNS
            // 
            this.txtbox_DDNS.Location = new System.Drawing.Point(22, 33);
            this.txtbox_DDNS.MaxLength = 255;
            this.txtbox_DDNS.Name = "txtbox_DDNS";
            this.txtbox_DDNS.Size = new System.Drawing.Size(317, 21);
            this.txtbox_DDNS.TabIndex = 10;
            this.txtbox_DDNS.Text = "192.168.2.100";
            this.txtbox_DDNS.Leave += new System.EventHandler(this.txtbox_DDNS_Leave);
            // 
            // lbl_DDNSPort
            // 
            this.lbl_DDNSPort.AutoSize = true;
            this.lbl_DDNSPort.Location = new System.Drawing.Point(209, 16);
            this.lbl_DDNSPort.Name = "lbl_DDNSPort";
            this.lbl_DDNSPort.Size = new System.Drawing.Size(29, 12);
            this.lbl_DDNSPort.TabIndex = 9;
            this.lbl_DDNSPort.Text = "Port";
            this.lbl_DDNSPort.Visible = false;
            // 
            // num_DDNSPort
            // 
            this.num_DDNSPort.Location = new System.Drawing.Point(211, 33);
            this.num_DDNSPort.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.num_DDNSPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_DDNSPort.Name = "num_DDNSPort";
            this.num_DDNSPort.Size = new System.Drawing.Size(128, 21);
            this.num_DDNSPort.TabIndex = 8;
            this.num_DDNSPort.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.num_DDNSPort.Visible = false;
            // 
            // lbl_DDNS
            // 
            this.lbl_DDNS.AutoSize = true;
            this.lbl_DDNS.Location = new System.Drawing.Point(20, 16);
            this.lbl_DDNS.Name = "lbl_DDNS";
            this.lbl_DDNS.Size = new System.Drawing.Size(71, 12);
            this.lbl_DDNS.TabIndex = 2;
            this.lbl_DDNS.Text = "Dynamic DNS";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 339);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(37, 37);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // pnl_VAN_Mode
            // 
            this.pnl_VAN_Mode.Controls.Add(this.gBox_VAN_Mode);
            this.pnl_VAN_Mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_VAN_Mode.Location = new System.Drawing.Point(0, 457);
            this.pnl_VAN_Mode.Name = "pnl_VAN_Mode";
            this.pnl_VAN_Mode.Size = new System.Drawing.Size(405, 114);
            this.pnl_VAN_Mode.TabIndex = 23;
            // 
            // gBox_VAN_Mode
            // 
            this.gBox_VAN_Mode.Controls.Add(this.textBox2);
            this.gBox_VAN_Mode.Controls.Add(this.textBox4);
            this.gBox_VAN_Mode.Controls.Add(this.label3);
            this.gBox_VAN_Mode.Controls.Add(this.label6);
            this.gBox_VAN_Mode.Controls.Add(this.textBox3);
            this.gBox_VAN_Mode.Controls.Add(this.label4);
            this.gBox_VAN_Mode.Controls.Add(this.numericUpDown1);
            this.gBox_VAN_Mode.Controls.Add(this.label5);
            this.gBox_VAN_Mode.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBox_VAN_Mode.Location = new System.Drawing.Point(0, 0);
            this.gBox_VAN_Mode.Name = "gBox_VAN_Mode";
            this.gBox_VAN_Mode.Size = new System.Drawing.Size(405, 111);
            this.gBox_VAN_Mode.TabIndex = 21;
            this.gBox_VAN_Mode.TabStop = false;
            this.gBox_VAN_Mode.Text = "VAN server Information";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(211, 76);
            this.textBox2.MaxLength = 15;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(128, 21);
            this.textBox2.TabIndex = 15;
            this.textBox2.Text = "123456";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(22, 76);
            this.textBox4.MaxLength = 15;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(128, 21);
            this.textBox4.TabIndex = 14;
            this.textBox4.Text = "demo";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(209, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "Password";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "Username";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(22, 33);
            this.textBox3.MaxLength = 15;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(128, 21);
            this.textBox3.TabIndex = 10;
            this.textBox3.Text = "192.168.2.100";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(209, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "VAN server port";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(211, 33);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(128, 21);
            this.numericUpDown1.TabIndex = 8;
            this.numericUpDown1.Value = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "VAN server IP";
            // 
            // Fm_NetParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 433);
            this.Controls.Add(this.pnl_VAN_Mode);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pnl_DDNS);
            this.Controls.Add(this.pnl_ServerMode);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Setup);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.grpbox_StaticIPConfig);
            this.Controls.Add(this.grpbox_NetConnect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_NetParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IP configuration";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frm_NetParameters_Load);
            this.grpbox_NetConnect.ResumeLayout(false);
            this.grpbox_NetConnect.PerformLayout();
            this.grpbox_StaticIPConfig.ResumeLayout(false);
            this.grpbox_StaticIPConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_NetPort)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.pnl_ServerMode.ResumeLayout(false);
            this.grpbox_HeartConfig.ResumeLayout(false);
            this.grpbox_HeartConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_HeartInterval)).EndInit();
            this.grpbox_ServerIPConfig.ResumeLayout(false);
            this.grpbox_ServerIPConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_ServerPort)).EndInit();
            this.grpbox_ServerFTPConfig.ResumeLayout(false);
            this.grpbox_ServerFTPConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_FTPPort)).EndInit();
            this.pnl_DDNS.ResumeLayout(false);
            this.pnl_Info.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpbox_DDNS.ResumeLayout(false);
            this.grpbox_DDNS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_DDNSPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnl_VAN_Mode.ResumeLayout(false);
            this.gBox_VAN_Mode.ResumeLayout(false);
            this.gBox_VAN_Mode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpbox_NetConnect;
        private System.Windows.Forms.RadioButton radbtn_NetServer;
        private System.Windows.Forms.RadioButton radbtn_NetStaticIP;
        private System.Windows.Forms.GroupBox grpbox_StaticIPConfig;
        private System.Windows.Forms.Label lbl_StaticIP;
        private System.Windows.Forms.Label lbl_GateWay;
        private System.Windows.Forms.Label lbl_SubMark;
        private System.Windows.Forms.Label lbl_NetPort;
        private System.Windows.Forms.NumericUpDown num_NetPort;
        private System.Windows.Forms.TextBox txtbox_GateWay;
        private System.Windows.Forms.TextBox txtbox_SubMark;
        private System.Windows.Forms.TextBox txtbox_StaticIP;
        private System.Windows.Forms.Label lbl_Info;
        private System.Windows.Forms.Button btn_Setup;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
        private System.Windows.Forms.ToolTip toolTip_Hint;
        private System.Windows.Forms.Panel pnl_ServerMode;
        private System.Windows.Forms.GroupBox grpbox_HeartConfig;
        private System.Windows.Forms.TextBox txtbox_ServerID;
        private System.Windows.Forms.Label lbl_NetServerID;
        private System.Windows.Forms.Label lbl__HeartIntervalUnit;
        private System.Windows.Forms.Label lbl_HeartInterval;
        private System.Windows.Forms.NumericUpDown num_HeartInterval;
        private System.Windows.Forms.GroupBox grpbox_ServerIPConfig;
        private System.Windows.Forms.TextBox txtbox_ServerIP;
        private System.Windows.Forms.Label lbl_ServerPort;
        private System.Windows.Forms.NumericUpDown num_ServerPort;
        private System.Windows.Forms.Label lbl_ServerIP;
        private System.Windows.Forms.GroupBox grpbox_ServerFTPConfig;
        private System.Windows.Forms.TextBox txtbox_FTPDir;
        private System.Windows.Forms.Label lbl_FTPDir;
        private System.Windows.Forms.TextBox txtbox_FTPIP;
        private System.Windows.Forms.Label lbl_FTPPort;
        private System.Windows.Forms.NumericUpDown num_FTPPort;
        private System.Windows.Forms.Label lbl_FTPIP;
        private System.Windows.Forms.Panel pnl_DDNS;
        private System.Windows.Forms.GroupBox grpbox_DDNS;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtbox_DDNS;
        private System.Windows.Forms.Label lbl_DDNSPort;
        private System.Windows.Forms.NumericUpDown num_DDNSPort;
        private System.Windows.Forms.Label lbl_DDNS;
        private System.Windows.Forms.Panel pnl_Info;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton radbtn_DDNS;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.RadioButton rdoBtn_VAN_Mode;
        private System.Windows.Forms.Panel pnl_VAN_Mode;
        private System.Windows.Forms.GroupBox gBox_VAN_Mode;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label5;
    }
}
