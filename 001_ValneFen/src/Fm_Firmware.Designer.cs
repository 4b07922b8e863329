namespace ValneFen
{
    partial class Fm_Firmware
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_Firmware));
            this.tabCon_Firmware = new System.Windows.Forms.TabControl();
            this.tabpg_FirmwareMainten = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Update = new System.Windows.Forms.Button();
            this.txtbox_Update_ModiTime = new System.Windows.Forms.TextBox();
            this.txtbox_Update_Version = new System.Windows.Forms.TextBox();
            this.txtbox_DeviceType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_OpenRelFile = new System.Windows.Forms.Button();
            this.txtbox_FirmwareName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtbox_XserVersion = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtbox_AppVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Check = new System.Windows.Forms.Button();
            this.txtbox_Cur_ModiTime = new System.Windows.Forms.TextBox();
            this.txtbox_Cur_Version = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabpg_TC_FPGA = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chekbox_TC_Acitve = new System.Windows.Forms.CheckBox();
            this.btn_Update_TC = new System.Windows.Forms.Button();
            this.txtbox_Update_ModiTime_TC = new System.Windows.Forms.TextBox();
            this.txtbox_Update_Version_TC = new System.Windows.Forms.TextBox();
            this.txtbox_DeviceType_TC = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btn_OpenFcgFile_TC = new System.Windows.Forms.Button();
            this.txtbox_FirmwareName_TC = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btn_Check_TC = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.txtbox_Cur_FPGAVersion_TC = new System.Windows.Forms.TextBox();
            this.tabpg_RC_Firmware = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chekbox_RC_Acitve = new System.Windows.Forms.CheckBox();
            this.btn_Update_RC = new System.Windows.Forms.Button();
            this.txtbox_Update_ModiTime_RC = new System.Windows.Forms.TextBox();
            this.txtbox_Update_Version_RC = new System.Windows.Forms.TextBox();
            this.txtbox_DeviceType_RC = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btn_OpenFcgFile = new System.Windows.Forms.Button();
            this.txtbox_FirmwareName_RC = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lstbox_Cur_RCList = new System.Windows.Forms.ListBox();
            this.Btn_Check_RCList = new System.Windows.Forms.Button();
            this.tabpg_RestoreFactory = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_Restore = new System.Windows.Forms.Button();
            this.txtbox_Factory_ModiTime = new System.Windows.Forms.TextBox();
            this.txtbox_Factory_Version = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_Status = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabCon_Firmware.SuspendLayout();
            this.tabpg_FirmwareMainten.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabpg_TC_FPGA.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabpg_RC_Firmware.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabpg_RestoreFactory.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabCon_Firmware
            // 
            this.tabCon_Firmware.Controls.Add(this.tabpg_FirmwareMainten);
            this.tabCon_Firmware.Controls.Add(this.tabpg_TC_FPGA);
            this.tabCon_Firmware.Controls.Add(this.tabpg_RC_Firmware);
            this.tabCon_Firmware.Controls.Add(this.tabpg_RestoreFactory);
            this.tabCon_Firmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCon_Firmware.Location = new System.Drawing.Point(0, 0);
            this.tabCon_Firmware.Name = "tabCon_Firmware";
            this.tabCon_Firmware.SelectedIndex = 0;
            this.tabCon_Firmware.Size = new System.Drawing.Size(510, 298);
            this.tabCon_Firmware.TabIndex = 0;
            // 
            // tabpg_FirmwareMainten
            // 
            this.tabpg_FirmwareMainten.Controls.Add(this.groupBox2);
            this.tabpg_FirmwareMainten.Controls.Add(this.groupBox1);
            this.tabpg_FirmwareMainten.Location = new System.Drawing.Point(4, 22);
            this.tabpg_FirmwareMainten.Name = "tabpg_FirmwareMainten";
            this.tabpg_FirmwareMainten.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_FirmwareMainten.Size = new System.Drawing.Size(502, 272);
            this.tabpg_FirmwareMainten.TabIndex = 0;
            this.tabpg_FirmwareMainten.Text = "Firmware Maintenance";
            this.tabpg_FirmwareMainten.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_Update);
            this.groupBox2.Controls.Add(this.txtbox_Update_ModiTime);
            this.groupBox2.Controls.Add(this.txtbox_Update_Version);
            this.groupBox2.Controls.Add(this.txtbox_DeviceType);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btn_OpenRelFile);
            this.groupBox2.Controls.Add(this.txtbox_FirmwareName);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(3, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(496, 148);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Firmware Update";
            // 
            // btn_Update
            // 
            this.btn_Update.Enabled = false;
            this.btn_Update.Location = new System.Drawing.Point(409, 117);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(75, 23);
            this.btn_Update.TabIndex = 9;
            this.btn_Update.Text = "Update";
            this.btn_Update.UseVisualStyleBackColor = true;
            this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
            // 
            // txtbox_Update_ModiTime
            // 
            this.txtbox_Update_ModiTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_ModiTime.Location = new System.Drawing.Point(329, 85);
            this.txtbox_Update_ModiTime.Name = "txtbox_Update_ModiTime";
            this.txtbox_Update_ModiTime.ReadOnly = true;
            this.txtbox_Update_ModiTime.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_ModiTime.TabIndex = 8;
            // 
            // txtbox_Update_Version
            // 
            this.txtbox_Update_Version.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_Version.Location = new System.Drawing.Point(171, 85);
            this.txtbox_Update_Version.Name = "txtbox_Update_Version";
            this.txtbox_Update_Version.ReadOnly = true;
            this.txtbox_Update_Version.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_Version.TabIndex = 7;
            // 
            // txtbox_DeviceType
            // 
            this.txtbox_DeviceType.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_DeviceType.Location = new System.Drawing.Point(13, 85);
            this.txtbox_DeviceType.Name = "txtbox_DeviceType";
            this.txtbox_DeviceType.ReadOnly = true;
            this.txtbox_DeviceType.Size = new System.Drawing.Size(130, 21);
            this.txtbox_DeviceType.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(327, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "Modified Time";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(169, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "Version";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "Controller Type";
            // 
            // btn_OpenRelFile
            // 
            this.btn_OpenRelFile.Image = ((System.Drawing.Image)(resources.GetObject("btn_OpenRelFile.Image")));
            this.btn_OpenRelFile.Location = new System.Drawing.Point(462, 36);
            this.btn_OpenRelFile.Name = "btn_OpenRelFile";
            this.btn_OpenRelFile.Size = new System.Drawing.Size(23, 23);
            this.btn_OpenRelFile.TabIndex = 2;
            this.btn_OpenRelFile.UseVisualStyleBackColor = true;
            this.btn_OpenRelFile.Click += new System.EventHandler(this.btn_OpenRelFile_Click);
            // 
            // txtbox_FirmwareName
            // 
            this.txtbox_FirmwareName.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_FirmwareName.Location = new System.Drawing.Point(13, 38);
            this.txtbox_FirmwareName.Name = "txtbox_FirmwareName";
            this.txtbox_FirmwareName.ReadOnly = true;
            this.txtbox_FirmwareName.Size = new System.Drawing.Size(446, 21);
            this.txtbox_FirmwareName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "Firmware Name";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtbox_XserVersion);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtbox_AppVersion);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btn_Check);
            this.groupBox1.Controls.Add(this.txtbox_Cur_ModiTime);
            this.groupBox1.Controls.Add(this.txtbox_Cur_Version);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(496, 117);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Check the Firmware";
            // 
            // txtbox_XserVersion
            // 
            this.txtbox_XserVersion.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_XserVersion.Location = new System.Drawing.Point(171, 86);
            this.txtbox_XserVersion.Name = "txtbox_XserVersion";
            this.txtbox_XserVersion.ReadOnly = true;
            this.txtbox_XserVersion.Size = new System.Drawing.Size(130, 21);
            this.txtbox_XserVersion.TabIndex = 12;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(169, 65);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 11;
            this.label11.Text = "XSer version";
            // 
            // txtbox_AppVersion
            // 
            this.txtbox_AppVersion.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_AppVersion.Location = new System.Drawing.Point(13, 86);
            this.txtbox_AppVersion.Name = "txtbox_AppVersion";
            this.txtbox_AppVersion.ReadOnly = true;
            this.txtbox_AppVersion.Size = new System.Drawing.Size(130, 21);
            this.txtbox_AppVersion.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "App version";
            // 
            // btn_Check
            // 
            this.btn_Check.Location = new System.Drawing.Point(409, 85);
            this.btn_Check.Name = "btn_Check";
            this.btn_Check.Size = new System.Drawing.Size(75, 23);
            this.btn_Check.TabIndex = 6;
            this.btn_Check.Text = "Check";
            this.btn_Check.UseVisualStyleBackColor = true;
            this.btn_Check.Click += new System.EventHandler(this.btn_Check_Click);
            // 
            // txtbox_Cur_ModiTime
            // 
            this.txtbox_Cur_ModiTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Cur_ModiTime.Location = new System.Drawing.Point(171, 38);
            this.txtbox_Cur_ModiTime.Name = "txtbox_Cur_ModiTime";
            this.txtbox_Cur_ModiTime.ReadOnly = true;
            this.txtbox_Cur_ModiTime.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Cur_ModiTime.TabIndex = 5;
            // 
            // txtbox_Cur_Version
            // 
            this.txtbox_Cur_Version.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Cur_Version.Location = new System.Drawing.Point(13, 38);
            this.txtbox_Cur_Version.Name = "txtbox_Cur_Version";
            this.txtbox_Cur_Version.ReadOnly = true;
            this.txtbox_Cur_Version.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Cur_Version.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(169, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Modified Time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Version";
            // 
            // tabpg_TC_FPGA
            // 
            this.tabpg_TC_FPGA.Controls.Add(this.groupBox7);
            this.tabpg_TC_FPGA.Controls.Add(this.groupBox6);
            this.tabpg_TC_FPGA.Location = new System.Drawing.Point(4, 22);
            this.tabpg_TC_FPGA.Name = "tabpg_TC_FPGA";
            this.tabpg_TC_FPGA.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_TC_FPGA.Size = new System.Drawing.Size(502, 272);
            this.tabpg_TC_FPGA.TabIndex = 3;
            this.tabpg_TC_FPGA.Text = "FPGA maintenance";
            this.tabpg_TC_FPGA.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chekbox_TC_Acitve);
            this.groupBox7.Controls.Add(this.btn_Update_TC);
            this.groupBox7.Controls.Add(this.txtbox_Update_ModiTime_TC);
            this.groupBox7.Controls.Add(this.txtbox_Update_Version_TC);
            this.groupBox7.Controls.Add(this.txtbox_DeviceType_TC);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.btn_OpenFcgFile_TC);
            this.groupBox7.Controls.Add(this.txtbox_FirmwareName_TC);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(3, 120);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(496, 148);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Firmware Update";
            // 
            // chekbox_TC_Acitve
            // 
            this.chekbox_TC_Acitve.AutoSize = true;
            this.chekbox_TC_Acitve.Checked = true;
            this.chekbox_TC_Acitve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chekbox_TC_Acitve.Location = new System.Drawing.Point(13, 120);
            this.chekbox_TC_Acitve.Name = "chekbox_TC_Acitve";
            this.chekbox_TC_Acitve.Size = new System.Drawing.Size(114, 16);
            this.chekbox_TC_Acitve.TabIndex = 10;
            this.chekbox_TC_Acitve.Text = "Auto activation";
            this.chekbox_TC_Acitve.UseVisualStyleBackColor = true;
            this.chekbox_TC_Acitve.CheckedChanged += new System.EventHandler(this.chekbox_TC_Acitve_CheckedChanged);
            // 
            // btn_Update_TC
            // 
            this.btn_Update_TC.Enabled = false;
            this.btn_Update_TC.Location = new System.Drawing.Point(409, 117);
            this.btn_Update_TC.Name = "btn_Update_TC";
            this.btn_Update_TC.Size = new System.Drawing.Size(75, 23);
            this.btn_Update_TC.TabIndex = 9;
            this.btn_Update_TC.Text = "Update";
            this.btn_Update_TC.UseVisualStyleBackColor = true;
            this.btn_Update_TC.Click += new System.EventHandler(this.btn_Update_TC_Click);
            // 
            // txtbox_Update_ModiTime_TC
            // 
            this.txtbox_Update_ModiTime_TC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_ModiTime_TC.Location = new System.Drawing.Point(329, 86);
            this.txtbox_Update_ModiTime_TC.Name = "txtbox_Update_ModiTime_TC";
            this.txtbox_Update_ModiTime_TC.ReadOnly = true;
            this.txtbox_Update_ModiTime_TC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_ModiTime_TC.TabIndex = 8;
            // 
            // txtbox_Update_Version_TC
            // 
            this.txtbox_Update_Version_TC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_Version_TC.Location = new System.Drawing.Point(171, 85);
            this.txtbox_Update_Version_TC.Name = "txtbox_Update_Version_TC";
            this.txtbox_Update_Version_TC.ReadOnly = true;
            this.txtbox_Update_Version_TC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_Version_TC.TabIndex = 7;
            // 
            // txtbox_DeviceType_TC
            // 
            this.txtbox_DeviceType_TC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_DeviceType_TC.Location = new System.Drawing.Point(13, 85);
            this.txtbox_DeviceType_TC.Name = "txtbox_DeviceType_TC";
            this.txtbox_DeviceType_TC.ReadOnly = true;
            this.txtbox_DeviceType_TC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_DeviceType_TC.TabIndex = 6;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(327, 65);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(83, 12);
            this.label16.TabIndex = 5;
            this.label16.Text = "Modified Time";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(169, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "Version";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(11, 65);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "Controller Type";
            // 
            // btn_OpenFcgFile_TC
            // 
            this.btn_OpenFcgFile_TC.Image = ((System.Drawing.Image)(resources.GetObject("btn_OpenFcgFile_TC.Image")));
            this.btn_OpenFcgFile_TC.Location = new System.Drawing.Point(462, 36);
            this.btn_OpenFcgFile_TC.Name = "btn_OpenFcgFile_TC";
            this.btn_OpenFcgFile_TC.Size = new System.Drawing.Size(23, 23);
            this.btn_OpenFcgFile_TC.TabIndex = 2;
            this.btn_OpenFcgFile_TC.UseVisualStyleBackColor = true;
            this.btn_OpenFcgFile_TC.Click += new System.EventHandler(this.btn_OpenFcgFile_TC_Click);
            // 
            // txtbox_FirmwareName_TC
            // 
            this.txtbox_FirmwareName_TC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_FirmwareName_TC.Location = new System.Drawing.Point(13, 38);
            this.txtbox_FirmwareName_TC.Name = "txtbox_FirmwareName_TC";
            this.txtbox_FirmwareName_TC.ReadOnly = true;
            this.txtbox_FirmwareName_TC.Size = new System.Drawing.Size(446, 21);
            this.txtbox_FirmwareName_TC.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "Firmware Name";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btn_Check_TC);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.txtbox_Cur_FPGAVersion_TC);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(496, 117);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Check the Firmware";
            // 
            // btn_Check_TC
            // 
            this.btn_Check_TC.Location = new System.Drawing.Point(409, 85);
            this.btn_Check_TC.Name = "btn_Check_TC";
            this.btn_Check_TC.Size = new System.Drawing.Size(75, 23);
            this.btn_Check_TC.TabIndex = 6;
            this.btn_Check_TC.Text = "Check";
            this.btn_Check_TC.UseVisualStyleBackColor = true;
            this.btn_Check_TC.Click += new System.EventHandler(this.btn_Check_TC_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 12);
            this.label17.TabIndex = 9;
            this.label17.Text = "FPGA version";
            // 
            // txtbox_Cur_FPGAVersion_TC
            // 
            this.txtbox_Cur_FPGAVersion_TC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Cur_FPGAVersion_TC.Location = new System.Drawing.Point(13, 38);
            this.txtbox_Cur_FPGAVersion_TC.Name = "txtbox_Cur_FPGAVersion_TC";
            this.txtbox_Cur_FPGAVersion_TC.ReadOnly = true;
            this.txtbox_Cur_FPGAVersion_TC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Cur_FPGAVersion_TC.TabIndex = 10;
            // 
            // tabpg_RC_Firmware
            // 
            this.tabpg_RC_Firmware.Controls.Add(this.groupBox4);
            this.tabpg_RC_Firmware.Controls.Add(this.groupBox5);
            this.tabpg_RC_Firmware.Location = new System.Drawing.Point(4, 22);
            this.tabpg_RC_Firmware.Name = "tabpg_RC_Firmware";
            this.tabpg_RC_Firmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_RC_Firmware.Size = new System.Drawing.Size(502, 272);
            this.tabpg_RC_Firmware.TabIndex = 2;
            this.tabpg_RC_Firmware.Text = "Receiving card maintenance";
            this.tabpg_RC_Firmware.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chekbox_RC_Acitve);
            this.groupBox4.Controls.Add(this.btn_Update_RC);
            this.groupBox4.Controls.Add(this.txtbox_Update_ModiTime_RC);
            this.groupBox4.Controls.Add(this.txtbox_Update_Version_RC);
            this.groupBox4.Controls.Add(this.txtbox_DeviceType_RC);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.btn_OpenFcgFile);
            this.groupBox4.Controls.Add(this.txtbox_FirmwareName_RC);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(3, 120);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(496, 148);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Firmware Update";
            // 
            // chekbox_RC_Acitve
            // 
            this.chekbox_RC_Acitve.AutoSize = true;
            this.chekbox_RC_Acitve.Checked = true;
            this.chekbox_RC_Acitve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chekbox_RC_Acitve.Location = new System.Drawing.Point(13, 120);
            this.chekbox_RC_Acitve.Name = "chekbox_RC_Acitve";
            this.chekbox_RC_Acitve.Size = new System.Drawing.Size(114, 16);
            this.chekbox_RC_Acitve.TabIndex = 11;
            this.chekbox_RC_Acitve.Text = "Auto activation";
            this.chekbox_RC_Acitve.UseVisualStyleBackColor = true;
            this.chekbox_RC_Acitve.CheckedChanged += new System.EventHandler(this.chekbox_RC_Acitve_CheckedChanged);
            // 
            // btn_Update_RC
            // 
            this.btn_Update_RC.Enabled = false;
            this.btn_Update_RC.Location = new System.Drawing.Point(409, 117);
            this.btn_Update_RC.Name = "btn_Update_RC";
            this.btn_Update_RC.Size = new System.Drawing.Size(75, 23);
            this.btn_Update_RC.TabIndex = 9;
            this.btn_Update_RC.Text = "Update";
            this.btn_Update_RC.UseVisualStyleBackColor = true;
            this.btn_Update_RC.Click += new System.EventHandler(this.btn_Update_RC_Click);
            // 
            // txtbox_Update_ModiTime_RC
            // 
            this.txtbox_Update_ModiTime_RC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_ModiTime_RC.Location = new System.Drawing.Point(329, 86);
            this.txtbox_Update_ModiTime_RC.Name = "txtbox_Update_ModiTime_RC";
            this.txtbox_Update_ModiTime_RC.ReadOnly = true;
            this.txtbox_Update_ModiTime_RC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_ModiTime_RC.TabIndex = 8;
            // 
            // txtbox_Update_Version_RC
            // 
            this.txtbox_Update_Version_RC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Update_Version_RC.Location = new System.Drawing.Point(171, 85);
            this.txtbox_Update_Version_RC.Name = "txtbox_Update_Version_RC";
            this.txtbox_Update_Version_RC.ReadOnly = true;
            this.txtbox_Update_Version_RC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Update_Version_RC.TabIndex = 7;
            // 
            // txtbox_DeviceType_RC
            // 
            this.txtbox_DeviceType_RC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_DeviceType_RC.Location = new System.Drawing.Point(13, 85);
            this.txtbox_DeviceType_RC.Name = "txtbox_DeviceType_RC";
            this.txtbox_DeviceType_RC.ReadOnly = true;
            this.txtbox_DeviceType_RC.Size = new System.Drawing.Size(130, 21);
            this.txtbox_DeviceType_RC.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(327, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "Modified Time";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(169, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "Version";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 65);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "Controller Type";
            // 
            // btn_OpenFcgFile
            // 
            this.btn_OpenFcgFile.Image = ((System.Drawing.Image)(resources.GetObject("btn_OpenFcgFile.Image")));
            this.btn_OpenFcgFile.Location = new System.Drawing.Point(462, 36);
            this.btn_OpenFcgFile.Name = "btn_OpenFcgFile";
            this.btn_OpenFcgFile.Size = new System.Drawing.Size(23, 23);
            this.btn_OpenFcgFile.TabIndex = 2;
            this.btn_OpenFcgFile.UseVisualStyleBackColor = true;
            this.btn_OpenFcgFile.Click += new System.EventHandler(this.btn_OpenFcgFile_Click);
            // 
            // txtbox_FirmwareName_RC
            // 
            this.txtbox_FirmwareName_RC.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_FirmwareName_RC.Location = new System.Drawing.Point(13, 38);
            this.txtbox_FirmwareName_RC.Name = "txtbox_FirmwareName_RC";
            this.txtbox_FirmwareName_RC.ReadOnly = true;
            this.txtbox_FirmwareName_RC.Size = new System.Drawing.Size(446, 21);
            this.txtbox_FirmwareName_RC.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 17);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "Firmware Name";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lstbox_Cur_RCList);
            this.groupBox5.Controls.Add(this.Btn_Check_RCList);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(496, 117);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Check receiving card";
            // 
            // lstbox_Cur_RCList
            // 
            this.lstbox_Cur_RCList.FormattingEnabled = true;
            this.lstbox_Cur_RCList.ItemHeight = 12;
            this.lstbox_Cur_RCList.Location = new System.Drawing.Point(13, 18);
            this.lstbox_Cur_RCList.Name = "lstbox_Cur_RCList";
            this.lstbox_Cur_RCList.Size = new System.Drawing.Size(379, 88);
            this.lstbox_Cur_RCList.TabIndex = 13;
            // 
            // Btn_Check_RCList
            // 
            this.Btn_Check_RCList.Location = new System.Drawing.Point(409, 85);
            this.Btn_Check_RCList.Name = "Btn_Check_RCList";
            this.Btn_Check_RCList.Size = new System.Drawing.Size(75, 23);
            this.Btn_Check_RCList.TabIndex = 6;
            this.Btn_Check_RCList.Text = "Check";
            this.Btn_Check_RCList.UseVisualStyleBackColor = true;
            this.Btn_Check_RCList.Click += new System.EventHandler(this.Btn_Check_RCList_Click);
            // 
            // tabpg_RestoreFactory
            // 
            this.tabpg_RestoreFactory.Controls.Add(this.groupBox3);
            this.tabpg_RestoreFactory.Location = new System.Drawing.Point(4, 22);
            this.tabpg_RestoreFactory.Name = "tabpg_RestoreFactory";
            this.tabpg_RestoreFactory.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg_RestoreFactory.Size = new System.Drawing.Size(502, 272);
            this.tabpg_RestoreFactory.TabIndex = 1;
            this.tabpg_RestoreFactory.Text = "Restore factory settings";
            this.tabpg_RestoreFactory.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_Restore);
            this.groupBox3.Controls.Add(this.txtbox_Factory_ModiTime);
            this.groupBox3.Controls.Add(this.txtbox_Factory_Version);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(496, 117);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Restore factory settings";
            // 
            // btn_Restore
            // 
            this.btn_Restore.Location = new System.Drawing.Point(327, 85);
            this.btn_Restore.Name = "btn_Restore";
            this.btn_Restore.Size = new System.Drawing.Size(157, 23);
            this.btn_Restore.TabIndex = 6;
            this.btn_Restore.Text = "Restore factory settings";
            this.btn_Restore.UseVisualStyleBackColor = true;
            this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
            // 
            // txtbox_Factory_ModiTime
            // 
            this.txtbox_Factory_ModiTime.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Factory_ModiTime.Location = new System.Drawing.Point(171, 45);
            this.txtbox_Factory_ModiTime.Name = "txtbox_Factory_ModiTime";
            this.txtbox_Factory_ModiTime.ReadOnly = true;
            this.txtbox_Factory_ModiTime.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Factory_ModiTime.TabIndex = 5;
            // 
            // txtbox_Factory_Version
            // 
            this.txtbox_Factory_Version.BackColor = System.Drawing.SystemColors.Window;
            this.txtbox_Factory_Version.Location = new System.Drawing.Point(13, 45);
            this.txtbox_Factory_Version.Name = "txtbox_Factory_Version";
            this.txtbox_Factory_Version.ReadOnly = true;
            this.txtbox_Factory_Version.Size = new System.Drawing.Size(130, 21);
            this.txtbox_Factory_Version.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(169, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "Modified Time";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "Version";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Status,
            this.toolStripProgressBar_Status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 349);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(510, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip_SendStatus";
            // 
            // toolStripStatusLabel_Status
            // 
            this.toolStripStatusLabel_Status.AutoSize = false;
            this.toolStripStatusLabel_Status.Name = "toolStripStatusLabel_Status";
            this.toolStripStatusLabel_Status.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripStatusLabel_Status.Size = new System.Drawing.Size(343, 17);
            this.toolStripStatusLabel_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar_Status
            // 
            this.toolStripProgressBar_Status.Name = "toolStripProgressBar_Status";
            this.toolStripProgressBar_Status.Size = new System.Drawing.Size(150, 16);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 298);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(510, 51);
            this.panel1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(60, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(450, 51);
            this.label10.TabIndex = 1;
            this.label10.Text = resources.GetString("label10.Text");
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 51);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // Fm_Firmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 371);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tabCon_Firmware);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fm_Firmware";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Maintenance";
            this.tabCon_Firmware.ResumeLayout(false);
            this.tabpg_FirmwareMainten.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabpg_TC_FPGA.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabpg_RC_Firmware.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.tabpg_RestoreFactory.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabCon_Firmware;
        private System.Windows.Forms.TabPage tabpg_FirmwareMainten;
        private System.Windows.Forms.TabPage tabpg_RestoreFactory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Check;
        private System.Windows.Forms.TextBox txtbox_Cur_ModiTime;
        private System.Windows.Forms.TextBox txtbox_Cur_Version;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Update;
        private System.Windows.Forms.TextBox txtbox_Update_ModiTime;
        private System.Windows.Forms.TextBox txtbox_Update_Version;
        private System.Windows.Forms.TextBox txtbox_DeviceType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_OpenRelFile;
        private System.Windows.Forms.TextBox txtbox_FirmwareName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_Restore;
        private System.Windows.Forms.TextBox txtbox_Factory_ModiTime;
        private System.Windows.Forms.TextBox txtbox_Factory_Version;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtbox_XserVersion;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtbox_AppVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabpg_RC_Firmware;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btn_Update_RC;
        private System.Windows.Forms.TextBox txtbox_Update_ModiTime_RC;
        private System.Windows.Forms.TextBox txtbox_Update_Version_RC;
        private System.Windows.Forms.TextBox txtbox_DeviceType_RC;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btn_OpenFcgFile;
        private System.Windows.Forms.TextBox txtbox_FirmwareName_RC;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button Btn_Check_RCList;
        private System.Windows.Forms.ListBox lstbox_Cur_RCList;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Status;
        private System.Windows.Forms.TabPage tabpg_TC_FPGA;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btn_Update_TC;
        private System.Windows.Forms.TextBox txtbox_Update_ModiTime_TC;
        private System.Windows.Forms.TextBox txtbox_Update_Version_TC;
        private System.Windows.Forms.TextBox txtbox_DeviceType_TC;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btn_OpenFcgFile_TC;
        private System.Windows.Forms.TextBox txtbox_FirmwareName_TC;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btn_Check_TC;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtbox_Cur_FPGAVersion_TC;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar_Status;
        private System.Windows.Forms.CheckBox chekbox_TC_Acitve;
        private System.Windows.Forms.CheckBox chekbox_RC_Acitve;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label10;
    }
}
