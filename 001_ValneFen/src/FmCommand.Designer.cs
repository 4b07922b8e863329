namespace ValneFen
{
    partial class FmCommand
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Login = new System.Windows.Forms.Button();
            this.btn_QueryCurrProgramInfo = new System.Windows.Forms.Button();
            this.btn_SetPlayList = new System.Windows.Forms.Button();
            this.btn_conn = new System.Windows.Forms.Button();
            this.txtBox_Port = new System.Windows.Forms.TextBox();
            this.txtBox_IP = new System.Windows.Forms.TextBox();
            this.lbl_ip = new System.Windows.Forms.Label();
            this.lbl_port = new System.Windows.Forms.Label();
            this.btn_disconn = new System.Windows.Forms.Button();
            this.tb_username = new System.Windows.Forms.TextBox();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.lbl_username = new System.Windows.Forms.Label();
            this.lbl_password = new System.Windows.Forms.Label();
            this.gbox_user_manage = new System.Windows.Forms.GroupBox();
            this.gbox_Login = new System.Windows.Forms.GroupBox();
            this.gbox_usr_delete = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_del_usr_name = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_del_re_pwd = new System.Windows.Forms.TextBox();
            this.btn_UserDelete = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_del_pwd = new System.Windows.Forms.TextBox();
            this.groupBox_user_registered = new System.Windows.Forms.GroupBox();
            this.lbl_registered_username = new System.Windows.Forms.Label();
            this.tb_reg_usr_name = new System.Windows.Forms.TextBox();
            this.lbl_registered_re_pwd = new System.Windows.Forms.Label();
            this.tb_reg_re_pwd = new System.Windows.Forms.TextBox();
            this.lbl_registered_pwd = new System.Windows.Forms.Label();
            this.tb_reg_pwd = new System.Windows.Forms.TextBox();
            this.btn_Register = new System.Windows.Forms.Button();
            this.btn_QueryRegistered = new System.Windows.Forms.Button();
            this.btn_Logout = new System.Windows.Forms.Button();
            this.gbox_program_manage = new System.Windows.Forms.GroupBox();
            this.chkBox_lockmode = new System.Windows.Forms.CheckBox();
            this.label_lockmode = new System.Windows.Forms.Label();
            this.label_playlist = new System.Windows.Forms.Label();
            this.txtBox_playlist = new System.Windows.Forms.TextBox();
            this.label_lock_unlock_program = new System.Windows.Forms.Label();
            this.txtBox_lock_programname = new System.Windows.Forms.TextBox();
            this.btn_EnableClockSec = new System.Windows.Forms.Button();
            this.btn_UnLockProgram = new System.Windows.Forms.Button();
            this.btn_LockProgram = new System.Windows.Forms.Button();
            this.btn_UnInsertProgram = new System.Windows.Forms.Button();
            this.btn_InsertProgram = new System.Windows.Forms.Button();
            this.btn_ResumeProgram = new System.Windows.Forms.Button();
            this.btn_StopProgram = new System.Windows.Forms.Button();
            this.btn_PlayList = new System.Windows.Forms.Button();
            this.gbox_net_manage = new System.Windows.Forms.GroupBox();
            this.txtBox_Comm_Mode = new System.Windows.Forms.TextBox();
            this.label_tcp_udp_mode = new System.Windows.Forms.Label();
            this.gbox_app_manage = new System.Windows.Forms.GroupBox();
            this.richTextBox_AppInfo = new System.Windows.Forms.RichTextBox();
            this.btn_QueryCurrInfo = new System.Windows.Forms.Button();
            this.btn_QueryInstalled = new System.Windows.Forms.Button();
            this.btn_Restart_app = new System.Windows.Forms.Button();
            this.btn_Activate_app = new System.Windows.Forms.Button();
            this.btn_Unistall_app = new System.Windows.Forms.Button();
            this.txtBox_app_name = new System.Windows.Forms.TextBox();
            this.btn_Install_app = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label_appfile = new System.Windows.Forms.Label();
            this.txtBox_app_file = new System.Windows.Forms.TextBox();
            this.gbox_Monitor_Manage = new System.Windows.Forms.GroupBox();
            this.btn_monitor_ActiveDefaultApp = new System.Windows.Forms.Button();
            this.btn_monitor_SystemReboot = new System.Windows.Forms.Button();
            this.gbox_EthernetManage = new System.Windows.Forms.GroupBox();
            this.label_svr_ip = new System.Windows.Forms.Label();
            this.txtBox_HeartBeat = new System.Windows.Forms.TextBox();
            this.label_card_ip = new System.Windows.Forms.Label();
            this.txtBox_card_pwd = new System.Windows.Forms.TextBox();
            this.btn_net_search_ip = new System.Windows.Forms.Button();
            this.btn_SetEthernetIP = new System.Windows.Forms.Button();
            this.txtBox_Card_Gateway = new System.Windows.Forms.TextBox();
            this.txtBox_SvrPort = new System.Windows.Forms.TextBox();
            this.txtBox_Card_subnetmask = new System.Windows.Forms.TextBox();
            this.txtBox_Svr_IP = new System.Windows.Forms.TextBox();
            this.txtBox_Card_Port = new System.Windows.Forms.TextBox();
            this.label_heartbeat = new System.Windows.Forms.Label();
            this.txtBox_Card_IP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.label_SvrPort = new System.Windows.Forms.Label();
            this.label_Card_Subnetmask = new System.Windows.Forms.Label();
            this.label_card_port = new System.Windows.Forms.Label();
            this.gbox_font_manage = new System.Windows.Forms.GroupBox();
            this.combx_font_installed = new System.Windows.Forms.ComboBox();
            this.txtBox_font_file = new System.Windows.Forms.TextBox();
            this.label_font_file = new System.Windows.Forms.Label();
            this.btn_font_queryinstalled = new System.Windows.Forms.Button();
            this.btn_font_install = new System.Windows.Forms.Button();
            this.btn_font_Unistall = new System.Windows.Forms.Button();
            this.gbox_LedCard_Manage = new System.Windows.Forms.GroupBox();
            this.btn_SetVolume = new System.Windows.Forms.Button();
            this.btn_QueryProperty = new System.Windows.Forms.Button();
            this.btn_LockScreen = new System.Windows.Forms.Button();
            this.btn_RestoreFactorySettings = new System.Windows.Forms.Button();
            this.btn_ScreenCapture = new System.Windows.Forms.Button();
            this.btn_QueryRelayStatus = new System.Windows.Forms.Button();
            this.btn_SetRelayStatus = new System.Windows.Forms.Button();
            this.btn_Ping = new System.Windows.Forms.Button();
            this.btn_QueryControllerStatus = new System.Windows.Forms.Button();
            this.btn_ReadCopyrightInfo = new System.Windows.Forms.Button();
            this.btn_ReadControllerID = new System.Windows.Forms.Button();
            this.btn_AdjustBrightness = new System.Windows.Forms.Button();
            this.btn_ForceSwitchScreen = new System.Windows.Forms.Button();
            this.btn_QueryCurrRtcTime = new System.Windows.Forms.Button();
            this.btn_SysClockCorrect = new System.Windows.Forms.Button();
            this.btn_SystemReboot = new System.Windows.Forms.Button();
            this.gbox_Resource_Manage = new System.Windows.Forms.GroupBox();
            this.richTxtBox_DiskInfo = new System.Windows.Forms.RichTextBox();
            this.combxBox_disklist = new System.Windows.Forms.ComboBox();
            this.btn_QueryDiskList = new System.Windows.Forms.Button();
            this.btn_QueryDiskInfo = new System.Windows.Forms.Button();
            this.label_diskname = new System.Windows.Forms.Label();
            this.groupBox_BulletinManage = new System.Windows.Forms.GroupBox();
            this.btn_DisableBulletin = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btn_SystemIntialize = new System.Windows.Forms.Button();
            this.comboBox_storage_type = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbox_user_manage.SuspendLayout();
            this.gbox_Login.SuspendLayout();
            this.gbox_usr_delete.SuspendLayout();
            this.groupBox_user_registered.SuspendLayout();
            this.gbox_program_manage.SuspendLayout();
            this.gbox_net_manage.SuspendLayout();
            this.gbox_app_manage.SuspendLayout();
            this.gbox_Monitor_Manage.SuspendLayout();
            this.gbox_EthernetManage.SuspendLayout();
            this.gbox_font_manage.SuspendLayout();
            this.gbox_LedCard_Manage.SuspendLayout();
            this.gbox_Resource_Manage.SuspendLayout();
            this.groupBox_BulletinManage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Login
            // 
            this.btn_Login.Location = new System.Drawing.Point(11, 72);
            this.btn_Login.Name = "btn_Login";
            this.btn_Login.Size = new System.Drawing.Size(160, 23);
            this.btn_Login.TabIndex = 11;
            this.btn_Login.Text = "Login";
            this.btn_Login.UseVisualStyleBackColor = true;
            this.btn_Login.Click += new System.EventHandler(this.btn_Login_Click);
            // 
            // btn_QueryCurrProgramInfo
            // 
            this.btn_QueryCurrProgramInfo.Location = new System.Drawing.Point(10, 354);
            this.btn_QueryCurrProgramInfo.Name = "btn_QueryCurrProgramInfo";
            this.btn_QueryCurrProgramInfo.Size = new System.Drawing.Size(160, 23);
            this.btn_QueryCurrProgramInfo.TabIndex = 10;
            this.btn_QueryCurrProgramInfo.Text = "CheckCurrProgramInfo";
            this.btn_QueryCurrProgramInfo.UseVisualStyleBackColor = true;
            this.btn_QueryCurrProgramInfo.Click += new System.EventHandler(this.btn_QueryCurrProgramInfo_Click);
            // 
            // btn_SetPlayList
            // 
            this.btn_SetPlayList.Location = new System.Drawing.Point(10, 59);
            this.btn_SetPlayList.Name = "btn_SetPlayList";
            this.btn_SetPlayList.Size = new System.Drawing.Size(160, 23);
            this.btn_SetPlayList.TabIndex = 9;
            this.btn_SetPlayList.Text = "SetPlayList";
            this.btn_SetPlayList.UseVisualStyleBackColor = true;
            this.btn_SetPlayList.Click += new System.EventHandler(this.btn_SetPlayList_Click);
            // 
            // btn_conn
            // 
            this.btn_conn.Location = new System.Drawing.Point(26, 100);
            this.btn_conn.Name = "btn_conn";
            this.btn_conn.Size = new System.Drawing.Size(160, 23);
            this.btn_conn.TabIndex = 8;
            this.btn_conn.Text = "Conn";
            this.btn_conn.UseVisualStyleBackColor = true;
            this.btn_conn.Click += new System.EventHandler(this.btn_conn_Click);
            // 
            // txtBox_Port
            // 
            this.txtBox_Port.Location = new System.Drawing.Point(86, 43);
            this.txtBox_Port.Name = "txtBox_Port";
            this.txtBox_Port.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Port.TabIndex = 7;
            this.txtBox_Port.Text = "5005";
            // 
            // txtBox_IP
            // 
            this.txtBox_IP.Location = new System.Drawing.Point(86, 16);
            this.txtBox_IP.Name = "txtBox_IP";
            this.txtBox_IP.Size = new System.Drawing.Size(100, 21);
            this.txtBox_IP.TabIndex = 6;
            this.txtBox_IP.Text = "192.168.5.103";
            // 
            // lbl_ip
            // 
            this.lbl_ip.AutoSize = true;
            this.lbl_ip.Location = new System.Drawing.Point(47, 25);
            this.lbl_ip.Name = "lbl_ip";
            this.lbl_ip.Size = new System.Drawing.Size(17, 12);
            this.lbl_ip.TabIndex = 12;
            this.lbl_ip.Text = "IP";
            // 
            // lbl_port
            // 
            this.lbl_port.AutoSize = true;
            this.lbl_port.Location = new System.Drawing.Point(35, 46);
            this.lbl_port.Name = "lbl_port";
            this.lbl_port.Size = new System.Drawing.Size(29, 12);
            this.lbl_port.TabIndex = 13;
            this.lbl_port.Text = "port";
            // 
            // btn_disconn
            // 
            this.btn_disconn.Location = new System.Drawing.Point(26, 129);
            this.btn_disconn.Name = "btn_disconn";
            this.btn_disconn.Size = new System.Drawing.Size(160, 23);
            this.btn_disconn.TabIndex = 8;
            this.btn_disconn.Text = "DisConn";
            this.btn_disconn.UseVisualStyleBackColor = true;
            this.btn_disconn.Click += new System.EventHandler(this.btn_disconn_Click);
            // 
            // tb_username
            // 
            this.tb_username.Location = new System.Drawing.Point(68, 18);
            this.tb_username.Name = "tb_username";
            this.tb_username.Size = new System.Drawing.Size(100, 21);
            this.tb_username.TabIndex = 6;
            this.tb_username.Text = "guest";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(68, 45);
            this.tb_password.Name = "tb_password";
            this.tb_password.Size = new System.Drawing.Size(100, 21);
            this.tb_password.TabIndex = 6;
            this.tb_password.Text = "123456";
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(9, 27);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(53, 12);
            this.lbl_username.TabIndex = 12;
            this.lbl_username.Text = "UserName";
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(11, 48);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(53, 12);
            this.lbl_password.TabIndex = 12;
            this.lbl_password.Text = "Password";
            // 
            // gbox_user_manage
            // 
            this.gbox_user_manage.Controls.Add(this.gbox_Login);
            this.gbox_user_manage.Controls.Add(this.gbox_usr_delete);
            this.gbox_user_manage.Controls.Add(this.groupBox_user_registered);
            this.gbox_user_manage.Controls.Add(this.btn_QueryRegistered);
            this.gbox_user_manage.Controls.Add(this.btn_Logout);
            this.gbox_user_manage.Location = new System.Drawing.Point(12, 187);
            this.gbox_user_manage.Name = "gbox_user_manage";
            this.gbox_user_manage.Size = new System.Drawing.Size(206, 452);
            this.gbox_user_manage.TabIndex = 14;
            this.gbox_user_manage.TabStop = false;
            this.gbox_user_manage.Text = "用户管理";
            // 
            // gbox_Login
            // 
            this.gbox_Login.Controls.Add(this.lbl_username);
            this.gbox_Login.Controls.Add(this.tb_username);
            this.gbox_Login.Controls.Add(this.lbl_password);
            this.gbox_Login.Controls.Add(this.tb_password);
            this.gbox_Login.Controls.Add(this.btn_Login);
            this.gbox_Login.Location = new System.Drawing.Point(11, 149);
            this.gbox_Login.Name = "gbox_Login";
            this.gbox_Login.Size = new System.Drawing.Size(186, 101);
            this.gbox_Login.TabIndex = 1;
            this.gbox_Login.TabStop = false;
            this.gbox_Login.Text = "用户登录";
            // 
            // gbox_usr_delete
            // 
            this.gbox_usr_delete.Controls.Add(this.label1);
            this.gbox_usr_delete.Controls.Add(this.tb_del_usr_name);
            this.gbox_usr_delete.Controls.Add(this.label2);
            this.gbox_usr_delete.Controls.Add(this.tb_del_re_pwd);
            this.gbox_usr_delete.Controls.Add(this.btn_UserDelete);
            this.gbox_usr_delete.Controls.Add(this.label3);
            this.gbox_usr_delete.Controls.Add(this.tb_del_pwd);
            this.gbox_usr_delete.Location = new System.Drawing.Point(11, 256);
            this.gbox_usr_delete.Name = "gbox_usr_delete";
            this.gbox_usr_delete.Size = new System.Drawing.Size(186, 123);
            this.gbox_usr_delete.TabIndex = 0;
            this.gbox_usr_delete.TabStop = false;
            this.gbox_usr_delete.Text = "注销用户";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "UserName";
            // 
            // tb_del_usr_name
            // 
            this.tb_del_usr_name.Location = new System.Drawing.Point(75, 14);
            this.tb_del_usr_name.Name = "tb_del_usr_name";
            this.tb_del_usr_name.Size = new System.Drawing.Size(100, 21);
            this.tb_del_usr_name.TabIndex = 6;
            this.tb_del_usr_name.Text = "guest";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "RePassword";
            // 
            // tb_del_re_pwd
            // 
            this.tb_del_re_pwd.Location = new System.Drawing.Point(75, 66);
            this.tb_del_re_pwd.Name = "tb_del_re_pwd";
            this.tb_del_re_pwd.Size = new System.Drawing.Size(100, 21);
            this.tb_del_re_pwd.TabIndex = 6;
            this.tb_del_re_pwd.Text = "123456";
            // 
            // btn_UserDelete
            // 
            this.btn_UserDelete.Location = new System.Drawing.Point(13, 94);
            this.btn_UserDelete.Name = "btn_UserDelete";
            this.btn_UserDelete.Size = new System.Drawing.Size(160, 23);
            this.btn_UserDelete.TabIndex = 11;
            this.btn_UserDelete.Text = "UserDelete";
            this.btn_UserDelete.UseVisualStyleBackColor = true;
            this.btn_UserDelete.Click += new System.EventHandler(this.btn_UserDelete_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "Password";
            // 
            // tb_del_pwd
            // 
            this.tb_del_pwd.Location = new System.Drawing.Point(75, 41);
            this.tb_del_pwd.Name = "tb_del_pwd";
            this.tb_del_pwd.Size = new System.Drawing.Size(100, 21);
            this.tb_del_pwd.TabIndex = 6;
            this.tb_del_pwd.Text = "123456";
            // 
            // groupBox_user_registered
            // 
            this.groupBox_user_registered.Controls.Add(this.lbl_registered_username);
            this.groupBox_user_registered.Controls.Add(this.tb_reg_usr_name);
            this.groupBox_user_registered.Controls.Add(this.lbl_registered_re_pwd);
            this.groupBox_user_registered.Controls.Add(this.tb_reg_re_pwd);
            this.groupBox_user_registered.Controls.Add(this.lbl_registered_pwd);
            this.groupBox_user_registered.Controls.Add(this.tb_reg_pwd);
            this.groupBox_user_registered.Controls.Add(this.btn_Register);
            this.groupBox_user_registered.Location = new System.Drawing.Point(11, 20);
            this.groupBox_user_registered.Name = "groupBox_user_registered";
            this.groupBox_user_registered.Size = new System.Drawing.Size(186, 123);
            this.groupBox_user_registered.TabIndex = 0;
            this.groupBox_user_registered.TabStop = false;
            this.groupBox_user_registered.Text = "用户注册";
            // 
            // lbl_registered_username
            // 
            this.lbl_registered_username.AutoSize = true;
            this.lbl_registered_username.Location = new System.Drawing.Point(16, 23);
            this.lbl_registered_username.Name = "lbl_registered_username";
            this.lbl_registered_username.Size = new System.Drawing.Size(53, 12);
            this.lbl_registered_username.TabIndex = 12;
            this.lbl_registered_username.Text = "UserName";
            // 
            // tb_reg_usr_name
            // 
            this.tb_reg_usr_name.Location = new System.Drawing.Point(75, 14);
            this.tb_reg_usr_name.Name = "tb_reg_usr_name";
            this.tb_reg_usr_name.Size = new System.Drawing.Size(100, 21);
            this.tb_reg_usr_name.TabIndex = 6;
            this.tb_reg_usr_name.Text = "guest";
            // 
            // lbl_registered_re_pwd
            // 
            this.lbl_registered_re_pwd.AutoSize = true;
            this.lbl_registered_re_pwd.Location = new System.Drawing.Point(6, 69);
            this.lbl_registered_re_pwd.Name = "lbl_registered_re_pwd";
            this.lbl_registered_re_pwd.Size = new System.Drawing.Size(65, 12);
            this.lbl_registered_re_pwd.TabIndex = 12;
            this.lbl_registered_re_pwd.Text = "RePassword";
            // 
            // tb_reg_re_pwd
            // 
            this.tb_reg_re_pwd.Location = new System.Drawing.Point(75, 66);
            this.tb_reg_re_pwd.Name = "tb_reg_re_pwd";
            this.tb_reg_re_pwd.Size = new System.Drawing.Size(100, 21);
            this.tb_reg_re_pwd.TabIndex = 6;
            this.tb_reg_re_pwd.Text = "123456";
            // 
            // lbl_registered_pwd
            // 
            this.lbl_registered_pwd.AutoSize = true;
            this.lbl_registered_pwd.Location = new System.Drawing.Point(18, 44);
            this.lbl_registered_pwd.Name = "lbl_registered_pwd";
            this.lbl_registered_pwd.Size = new System.Drawing.Size(53, 12);
            this.lbl_registered_pwd.TabIndex = 12;
            this.lbl_registered_pwd.Text = "Password";
            // 
            // tb_reg_pwd
            // 
            this.tb_reg_pwd.Location = new System.Drawing.Point(75, 41);
            this.tb_reg_pwd.Name = "tb_reg_pwd";
            this.tb_reg_pwd.Size = new System.Drawing.Size(100, 21);
            this.tb_reg_pwd.TabIndex = 6;
            this.tb_reg_pwd.Text = "123456";
            // 
            // btn_Register
            // 
            this.btn_Register.Location = new System.Drawing.Point(18, 93);
            this.btn_Register.Name = "btn_Register";
            this.btn_Register.Size = new System.Drawing.Size(160, 23);
            this.btn_Register.TabIndex = 11;
            this.btn_Register.Text = "Register";
            this.btn_Register.UseVisualStyleBackColor = true;
            this.btn_Register.Click += new System.EventHandler(this.btn_Register_Click);
            // 
            // btn_QueryRegistered
            // 
            this.btn_QueryRegistered.Location = new System.Drawing.Point(22, 414);
            this.btn_QueryRegistered.Name = "btn_QueryRegistered";
            this.btn_QueryRegistered.Size = new System.Drawing.Size(160, 23);
            this.btn_QueryRegistered.TabIndex = 11;
            this.btn_QueryRegistered.Text = "CheckRegistered";
            this.btn_QueryRegistered.UseVisualStyleBackColor = true;
            this.btn_QueryRegistered.Click += new System.EventHandler(this.btn_QueryRegistered_Click);
            // 
            // btn_Logout
            // 
            this.btn_Logout.Location = new System.Drawing.Point(24, 385);
            this.btn_Logout.Name = "btn_Logout";
            this.btn_Logout.Size = new System.Drawing.Size(160, 23);
            this.btn_Logout.TabIndex = 11;
            this.btn_Logout.Text = "Logout";
            this.btn_Logout.UseVisualStyleBackColor = true;
            this.btn_Logout.Click += new System.EventHandler(this.btn_Logout_Click);
            // 
            // gbox_program_manage
            // 
            this.gbox_program_manage.Controls.Add(this.chkBox_lockmode);
            this.gbox_program_manage.Controls.Add(this.label_lockmode);
            this.gbox_program_manage.Controls.Add(this.label_playlist);
            this.gbox_program_manage.Controls.Add(this.txtBox_playlist);
            this.gbox_program_manage.Controls.Add(this.label_lock_unlock_program);
            this.gbox_program_manage.Controls.Add(this.txtBox_lock_programname);
            this.gbox_program_manage.Controls.Add(this.btn_EnableClockSec);
            this.gbox_program_manage.Controls.Add(this.btn_UnLockProgram);
            this.gbox_program_manage.Controls.Add(this.btn_LockProgram);
            this.gbox_program_manage.Controls.Add(this.btn_UnInsertProgram);
            this.gbox_program_manage.Controls.Add(this.btn_InsertProgram);
            this.gbox_program_manage.Controls.Add(this.btn_ResumeProgram);
            this.gbox_program_manage.Controls.Add(this.btn_StopProgram);
            this.gbox_program_manage.Controls.Add(this.btn_PlayList);
            this.gbox_program_manage.Controls.Add(this.btn_SetPlayList);
            this.gbox_program_manage.Controls.Add(this.btn_QueryCurrProgramInfo);
            this.gbox_program_manage.Location = new System.Drawing.Point(235, 12);
            this.gbox_program_manage.Name = "gbox_program_manage";
            this.gbox_program_manage.Size = new System.Drawing.Size(181, 456);
            this.gbox_program_manage.TabIndex = 14;
            this.gbox_program_manage.TabStop = false;
            this.gbox_program_manage.Text = "节目管理";
            // 
            // chkBox_lockmode
            // 
            this.chkBox_lockmode.AutoSize = true;
            this.chkBox_lockmode.Location = new System.Drawing.Point(98, 275);
            this.chkBox_lockmode.Name = "chkBox_lockmode";
            this.chkBox_lockmode.Size = new System.Drawing.Size(72, 16);
            this.chkBox_lockmode.TabIndex = 17;
            this.chkBox_lockmode.Text = "掉电保存";
            this.chkBox_lockmode.UseVisualStyleBackColor = true;
            // 
            // label_lockmode
            // 
            this.label_lockmode.AutoSize = true;
            this.label_lockmode.Location = new System.Drawing.Point(8, 275);
            this.label_lockmode.Name = "label_lockmode";
            this.label_lockmode.Size = new System.Drawing.Size(53, 12);
            this.label_lockmode.TabIndex = 12;
            this.label_lockmode.Text = "锁定模式";
            // 
            // label_playlist
            // 
            this.label_playlist.AutoSize = true;
            this.label_playlist.Location = new System.Drawing.Point(8, 17);
            this.label_playlist.Name = "label_playlist";
            this.label_playlist.Size = new System.Drawing.Size(53, 12);
            this.label_playlist.TabIndex = 12;
            this.label_playlist.Text = "列表文件";
            // 
            // txtBox_playlist
            // 
            this.txtBox_playlist.Location = new System.Drawing.Point(10, 33);
            this.txtBox_playlist.Name = "txtBox_playlist";
            this.txtBox_playlist.Size = new System.Drawing.Size(160, 21);
            this.txtBox_playlist.TabIndex = 16;
            this.txtBox_playlist.Text = "/lists/playlist_1.xml";
            // 
            // label_lock_unlock_program
            // 
            this.label_lock_unlock_program.AutoSize = true;
            this.label_lock_unlock_program.Location = new System.Drawing.Point(8, 230);
            this.label_lock_unlock_program.Name = "label_lock_unlock_program";
            this.label_lock_unlock_program.Size = new System.Drawing.Size(71, 12);
            this.label_lock_unlock_program.TabIndex = 12;
            this.label_lock_unlock_program.Text = "ProgramName";
            // 
            // txtBox_lock_programname
            // 
            this.txtBox_lock_programname.Location = new System.Drawing.Point(10, 246);
            this.txtBox_lock_programname.Name = "txtBox_lock_programname";
            this.txtBox_lock_programname.Size = new System.Drawing.Size(160, 21);
            this.txtBox_lock_programname.TabIndex = 16;
            this.txtBox_lock_programname.Text = "/programs/program_0/program.xml";
            // 
            // btn_EnableClockSec
            // 
            this.btn_EnableClockSec.Location = new System.Drawing.Point(10, 383);
            this.btn_EnableClockSec.Name = "btn_EnableClockSec";
            this.btn_EnableClockSec.Size = new System.Drawing.Size(160, 23);
            this.btn_EnableClockSec.TabIndex = 11;
            this.btn_EnableClockSec.Text = "EnableClockSec";
            this.btn_EnableClockSec.UseVisualStyleBackColor = true;
            this.btn_EnableClockSec.Click += new System.EventHandler(this.btn_EnableClockSec_Click);
            // 
            // btn_UnLockProgram
            // 
            this.btn_UnLockProgram.Location = new System.Drawing.Point(10, 325);
            this.btn_UnLockProgram.Name = "btn_UnLockProgram";
            this.btn_UnLockProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_UnLockProgram.TabIndex = 11;
            this.btn_UnLockProgram.Text = "UnLockProgram";
            this.btn_UnLockProgram.UseVisualStyleBackColor = true;
            this.btn_UnLockProgram.Click += new System.EventHandler(this.btn_UnLockProgram_Click);
            // 
            // btn_LockProgram
            // 
            this.btn_LockProgram.Location = new System.Drawing.Point(10, 296);
            this.btn_LockProgram.Name = "btn_LockProgram";
            this.btn_LockProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_LockProgram.TabIndex = 11;
            this.btn_LockProgram.Text = "LockProgram";
            this.btn_LockProgram.UseVisualStyleBackColor = true;
            this.btn_LockProgram.Click += new System.EventHandler(this.btn_LockProgram_Click);
            // 
            // btn_UnInsertProgram
            // 
            this.btn_UnInsertProgram.Location = new System.Drawing.Point(10, 204);
            this.btn_UnInsertProgram.Name = "btn_UnInsertProgram";
            this.btn_UnInsertProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_UnInsertProgram.TabIndex = 11;
            this.btn_UnInsertProgram.Text = "UnInsertProgram";
            this.btn_UnInsertProgram.UseVisualStyleBackColor = true;
            this.btn_UnInsertProgram.Click += new System.EventHandler(this.btn_UnInsertProgram_Click);
            // 
            // btn_InsertProgram
            // 
            this.btn_InsertProgram.Location = new System.Drawing.Point(10, 175);
            this.btn_InsertProgram.Name = "btn_InsertProgram";
            this.btn_InsertProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_InsertProgram.TabIndex = 11;
            this.btn_InsertProgram.Text = "InsertProgram";
            this.btn_InsertProgram.UseVisualStyleBackColor = true;
            this.btn_InsertProgram.Click += new System.EventHandler(this.btn_InsertProgram_Click);
            // 
            // btn_ResumeProgram
            // 
            this.btn_ResumeProgram.Location = new System.Drawing.Point(10, 146);
            this.btn_ResumeProgram.Name = "btn_ResumeProgram";
            this.btn_ResumeProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_ResumeProgram.TabIndex = 11;
            this.btn_ResumeProgram.Text = "ResumeProgram";
            this.btn_ResumeProgram.UseVisualStyleBackColor = true;
            this.btn_ResumeProgram.Click += new System.EventHandler(this.btn_ResumeProgram_Click);
            // 
            // btn_StopProgram
            // 
            this.btn_StopProgram.Location = new System.Drawing.Point(10, 117);
            this.btn_StopProgram.Name = "btn_StopProgram";
            this.btn_StopProgram.Size = new System.Drawing.Size(160, 23);
            this.btn_StopProgram.TabIndex = 11;
            this.btn_StopProgram.Text = "StopProgram";
            this.btn_StopProgram.UseVisualStyleBackColor = true;
            this.btn_StopProgram.Click += new System.EventHandler(this.btn_StopProgram_Click);
            // 
            // btn_PlayList
            // 
            this.btn_PlayList.Location = new System.Drawing.Point(10, 88);
            this.btn_PlayList.Name = "btn_PlayList";
            this.btn_PlayList.Size = new System.Drawing.Size(160, 23);
            this.btn_PlayList.TabIndex = 11;
            this.btn_PlayList.Text = "PlayList";
            this.btn_PlayList.UseVisualStyleBackColor = true;
            this.btn_PlayList.Click += new System.EventHandler(this.btn_PlayList_Click);
            // 
            // gbox_net_manage
            // 
            this.gbox_net_manage.Controls.Add(this.lbl_ip);
            this.gbox_net_manage.Controls.Add(this.txtBox_IP);
            this.gbox_net_manage.Controls.Add(this.txtBox_Comm_Mode);
            this.gbox_net_manage.Controls.Add(this.txtBox_Port);
            this.gbox_net_manage.Controls.Add(this.label_tcp_udp_mode);
            this.gbox_net_manage.Controls.Add(this.lbl_port);
            this.gbox_net_manage.Controls.Add(this.btn_conn);
            this.gbox_net_manage.Controls.Add(this.btn_disconn);
            this.gbox_net_manage.Location = new System.Drawing.Point(12, 16);
            this.gbox_net_manage.Name = "gbox_net_manage";
            this.gbox_net_manage.Size = new System.Drawing.Size(204, 163);
            this.gbox_net_manage.TabIndex = 15;
            this.gbox_net_manage.TabStop = false;
            this.gbox_net_manage.Text = "网络管理";
            // 
            // txtBox_Comm_Mode
            // 
            this.txtBox_Comm_Mode.Location = new System.Drawing.Point(122, 70);
            this.txtBox_Comm_Mode.Name = "txtBox_Comm_Mode";
            this.txtBox_Comm_Mode.Size = new System.Drawing.Size(64, 21);
            this.txtBox_Comm_Mode.TabIndex = 7;
            this.txtBox_Comm_Mode.Text = "1";
            // 
            // label_tcp_udp_mode
            // 
            this.label_tcp_udp_mode.AutoSize = true;
            this.label_tcp_udp_mode.Location = new System.Drawing.Point(35, 73);
            this.label_tcp_udp_mode.Name = "label_tcp_udp_mode";
            this.label_tcp_udp_mode.Size = new System.Drawing.Size(59, 12);
            this.label_tcp_udp_mode.TabIndex = 13;
            this.label_tcp_udp_mode.Text = "comm mode";
            // 
            // gbox_app_manage
            // 
            this.gbox_app_manage.Controls.Add(this.richTextBox_AppInfo);
            this.gbox_app_manage.Controls.Add(this.btn_QueryCurrInfo);
            this.gbox_app_manage.Controls.Add(this.btn_QueryInstalled);
            this.gbox_app_manage.Controls.Add(this.btn_Restart_app);
            this.gbox_app_manage.Controls.Add(this.btn_Activate_app);
            this.gbox_app_manage.Controls.Add(this.btn_Unistall_app);
            this.gbox_app_manage.Controls.Add(this.txtBox_app_name);
            this.gbox_app_manage.Controls.Add(this.btn_Install_app);
            this.gbox_app_manage.Controls.Add(this.label4);
            this.gbox_app_manage.Controls.Add(this.label_appfile);
            this.gbox_app_manage.Controls.Add(this.txtBox_app_file);
            this.gbox_app_manage.Location = new System.Drawing.Point(422, 16);
            this.gbox_app_manage.Name = "gbox_app_manage";
            this.gbox_app_manage.Size = new System.Drawing.Size(180, 452);
            this.gbox_app_manage.TabIndex = 16;
            this.gbox_app_manage.TabStop = false;
            this.gbox_app_manage.Text = "固件管理";
            // 
            // richTextBox_AppInfo
            // 
            this.richTextBox_AppInfo.Location = new System.Drawing.Point(8, 271);
            this.richTextBox_AppInfo.Name = "richTextBox_AppInfo";
            this.richTextBox_AppInfo.Size = new System.Drawing.Size(166, 175);
            this.richTextBox_AppInfo.TabIndex = 16;
            this.richTextBox_AppInfo.Text = "";
            // 
            // btn_QueryCurrInfo
            // 
            this.btn_QueryCurrInfo.Location = new System.Drawing.Point(8, 240);
            this.btn_QueryCurrInfo.Name = "btn_QueryCurrInfo";
            this.btn_QueryCurrInfo.Size = new System.Drawing.Size(166, 23);
            this.btn_QueryCurrInfo.TabIndex = 15;
            this.btn_QueryCurrInfo.Text = "QueryCurrInfo";
            this.btn_QueryCurrInfo.UseVisualStyleBackColor = true;
            this.btn_QueryCurrInfo.Click += new System.EventHandler(this.btn_QueryCurrInfo_Click);
            // 
            // btn_QueryInstalled
            // 
            this.btn_QueryInstalled.Location = new System.Drawing.Point(8, 212);
            this.btn_QueryInstalled.Name = "btn_QueryInstalled";
            this.btn_QueryInstalled.Size = new System.Drawing.Size(166, 23);
            this.btn_QueryInstalled.TabIndex = 15;
            this.btn_QueryInstalled.Text = "QueryInstalled";
            this.btn_QueryInstalled.UseVisualStyleBackColor = true;
            this.btn_QueryInstalled.Click += new System.EventHandler(this.btn_QueryInstalled_Click);
            // 
            // btn_Restart_app
            // 
            this.btn_Restart_app.Location = new System.Drawing.Point(8, 183);
            this.btn_Restart_app.Name = "btn_Restart_app";
            this.btn_Restart_app.Size = new System.Drawing.Size(166, 23);
            this.btn_Restart_app.TabIndex = 15;
            this.btn_Restart_app.Text = "Restart";
            this.btn_Restart_app.UseVisualStyleBackColor = true;
            this.btn_Restart_app.Click += new System.EventHandler(this.btn_Restart_app_Click);
            // 
            // btn_Activate_app
            // 
            this.btn_Activate_app.Location = new System.Drawing.Point(8, 155);
            this.btn_Activate_app.Name = "btn_Activate_app";
            this.btn_Activate_app.Size = new System.Drawing.Size(166, 23);
            this.btn_Activate_app.TabIndex = 15;
            this.btn_Activate_app.Text = "Activate";
            this.btn_Activate_app.UseVisualStyleBackColor = true;
            this.btn_Activate_app.Click += new System.EventHandler(this.btn_Activate_app_Click);
            // 
            // btn_Unistall_app
            // 
            this.btn_Unistall_app.Location = new System.Drawing.Point(8, 126);
            this.btn_Unistall_app.Name = "btn_Unistall_app";
            this.btn_Unistall_app.Size = new System.Drawing.Size(166, 23);
            this.btn_Unistall_app.TabIndex = 15;
            this.btn_Unistall_app.Text = "Unistall";
            this.btn_Unistall_app.UseVisualStyleBackColor = true;
            this.btn_Unistall_app.Click += new System.EventHandler(this.btn_Unistall_app_Click);
            // 
            // txtBox_app_name
            // 
            this.txtBox_app_name.Location = new System.Drawing.Point(51, 99);
            this.txtBox_app_name.Name = "txtBox_app_name";
            this.txtBox_app_name.Size = new System.Drawing.Size(123, 21);
            this.txtBox_app_name.TabIndex = 14;
            // 
            // btn_Install_app
            // 
            this.btn_Install_app.Location = new System.Drawing.Point(6, 64);
            this.btn_Install_app.Name = "btn_Install_app";
            this.btn_Install_app.Size = new System.Drawing.Size(168, 23);
            this.btn_Install_app.TabIndex = 13;
            this.btn_Install_app.Text = "Install";
            this.btn_Install_app.UseVisualStyleBackColor = true;
            this.btn_Install_app.Click += new System.EventHandler(this.btn_Install_app_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "程序名";
            // 
            // label_appfile
            // 
            this.label_appfile.AutoSize = true;
            this.label_appfile.Location = new System.Drawing.Point(6, 19);
            this.label_appfile.Name = "label_appfile";
            this.label_appfile.Size = new System.Drawing.Size(53, 12);
            this.label_appfile.TabIndex = 12;
            this.label_appfile.Text = "固件路径";
            // 
            // txtBox_app_file
            // 
            this.txtBox_app_file.Location = new System.Drawing.Point(8, 37);
            this.txtBox_app_file.Name = "txtBox_app_file";
            this.txtBox_app_file.Size = new System.Drawing.Size(166, 21);
            this.txtBox_app_file.TabIndex = 0;
            // 
            // gbox_Monitor_Manage
            // 
            this.gbox_Monitor_Manage.Controls.Add(this.btn_monitor_ActiveDefaultApp);
            this.gbox_Monitor_Manage.Controls.Add(this.btn_monitor_SystemReboot);
            this.gbox_Monitor_Manage.Location = new System.Drawing.Point(235, 481);
            this.gbox_Monitor_Manage.Name = "gbox_Monitor_Manage";
            this.gbox_Monitor_Manage.Size = new System.Drawing.Size(181, 83);
            this.gbox_Monitor_Manage.TabIndex = 17;
            this.gbox_Monitor_Manage.TabStop = false;
            this.gbox_Monitor_Manage.Text = "监控程序管理";
            // 
            // btn_monitor_ActiveDefaultApp
            // 
            this.btn_monitor_ActiveDefaultApp.Location = new System.Drawing.Point(10, 49);
            this.btn_monitor_ActiveDefaultApp.Name = "btn_monitor_ActiveDefaultApp";
            this.btn_monitor_ActiveDefaultApp.Size = new System.Drawing.Size(160, 23);
            this.btn_monitor_ActiveDefaultApp.TabIndex = 11;
            this.btn_monitor_ActiveDefaultApp.Text = "ActiveDefaultApp";
            this.btn_monitor_ActiveDefaultApp.UseVisualStyleBackColor = true;
            this.btn_monitor_ActiveDefaultApp.Click += new System.EventHandler(this.btn_monitor_ActiveDefaultApp_Click);
            // 
            // btn_monitor_SystemReboot
            // 
            this.btn_monitor_SystemReboot.Location = new System.Drawing.Point(10, 20);
            this.btn_monitor_SystemReboot.Name = "btn_monitor_SystemReboot";
            this.btn_monitor_SystemReboot.Size = new System.Drawing.Size(160, 23);
            this.btn_monitor_SystemReboot.TabIndex = 11;
            this.btn_monitor_SystemReboot.Text = "SystemReboot";
            this.btn_monitor_SystemReboot.UseVisualStyleBackColor = true;
            this.btn_monitor_SystemReboot.Click += new System.EventHandler(this.btn_monitor_SystemReboot_Click);
            // 
            // gbox_EthernetManage
            // 
            this.gbox_EthernetManage.Controls.Add(this.label_svr_ip);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_HeartBeat);
            this.gbox_EthernetManage.Controls.Add(this.label_card_ip);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_card_pwd);
            this.gbox_EthernetManage.Controls.Add(this.btn_net_search_ip);
            this.gbox_EthernetManage.Controls.Add(this.btn_SetEthernetIP);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_Card_Gateway);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_SvrPort);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_Card_subnetmask);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_Svr_IP);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_Card_Port);
            this.gbox_EthernetManage.Controls.Add(this.label_heartbeat);
            this.gbox_EthernetManage.Controls.Add(this.txtBox_Card_IP);
            this.gbox_EthernetManage.Controls.Add(this.label6);
            this.gbox_EthernetManage.Controls.Add(this.label_Gateway);
            this.gbox_EthernetManage.Controls.Add(this.label_SvrPort);
            this.gbox_EthernetManage.Controls.Add(this.label_Card_Subnetmask);
            this.gbox_EthernetManage.Controls.Add(this.label_card_port);
            this.gbox_EthernetManage.Location = new System.Drawing.Point(619, 16);
            this.gbox_EthernetManage.Name = "gbox_EthernetManage";
            this.gbox_EthernetManage.Size = new System.Drawing.Size(188, 359);
            this.gbox_EthernetManage.TabIndex = 18;
            this.gbox_EthernetManage.TabStop = false;
            this.gbox_EthernetManage.Text = "以太网管理";
            // 
            // label_svr_ip
            // 
            this.label_svr_ip.AutoSize = true;
            this.label_svr_ip.Location = new System.Drawing.Point(6, 192);
            this.label_svr_ip.Name = "label_svr_ip";
            this.label_svr_ip.Size = new System.Drawing.Size(41, 12);
            this.label_svr_ip.TabIndex = 12;
            this.label_svr_ip.Text = "Svr_IP";
            // 
            // txtBox_HeartBeat
            // 
            this.txtBox_HeartBeat.Location = new System.Drawing.Point(71, 264);
            this.txtBox_HeartBeat.Name = "txtBox_HeartBeat";
            this.txtBox_HeartBeat.Size = new System.Drawing.Size(100, 21);
            this.txtBox_HeartBeat.TabIndex = 7;
            this.txtBox_HeartBeat.Text = "20";
            // 
            // label_card_ip
            // 
            this.label_card_ip.AutoSize = true;
            this.label_card_ip.Location = new System.Drawing.Point(6, 26);
            this.label_card_ip.Name = "label_card_ip";
            this.label_card_ip.Size = new System.Drawing.Size(47, 12);
            this.label_card_ip.TabIndex = 12;
            this.label_card_ip.Text = "Card_IP";
            // 
            // txtBox_card_pwd
            // 
            this.txtBox_card_pwd.Location = new System.Drawing.Point(71, 237);
            this.txtBox_card_pwd.Name = "txtBox_card_pwd";
            this.txtBox_card_pwd.Size = new System.Drawing.Size(100, 21);
            this.txtBox_card_pwd.TabIndex = 7;
            this.txtBox_card_pwd.Text = "123456";
            // 
            // btn_net_search_ip
            // 
            this.btn_net_search_ip.Location = new System.Drawing.Point(11, 327);
            this.btn_net_search_ip.Name = "btn_net_search_ip";
            this.btn_net_search_ip.Size = new System.Drawing.Size(160, 23);
            this.btn_net_search_ip.TabIndex = 8;
            this.btn_net_search_ip.Text = "NetSearchIP";
            this.btn_net_search_ip.UseVisualStyleBackColor = true;
            this.btn_net_search_ip.Click += new System.EventHandler(this.btn_net_search_ip_Click);
            // 
            // btn_SetEthernetIP
            // 
            this.btn_SetEthernetIP.Location = new System.Drawing.Point(11, 296);
            this.btn_SetEthernetIP.Name = "btn_SetEthernetIP";
            this.btn_SetEthernetIP.Size = new System.Drawing.Size(160, 23);
            this.btn_SetEthernetIP.TabIndex = 8;
            this.btn_SetEthernetIP.Text = "SetEthernetIP";
            this.btn_SetEthernetIP.UseVisualStyleBackColor = true;
            this.btn_SetEthernetIP.Click += new System.EventHandler(this.btn_SetEthernetIP_Click);
            // 
            // txtBox_Card_Gateway
            // 
            this.txtBox_Card_Gateway.Location = new System.Drawing.Point(71, 135);
            this.txtBox_Card_Gateway.Name = "txtBox_Card_Gateway";
            this.txtBox_Card_Gateway.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Card_Gateway.TabIndex = 7;
            this.txtBox_Card_Gateway.Text = "192.168.5.1";
            // 
            // txtBox_SvrPort
            // 
            this.txtBox_SvrPort.Location = new System.Drawing.Point(71, 210);
            this.txtBox_SvrPort.Name = "txtBox_SvrPort";
            this.txtBox_SvrPort.Size = new System.Drawing.Size(100, 21);
            this.txtBox_SvrPort.TabIndex = 7;
            this.txtBox_SvrPort.Text = "0";
            // 
            // txtBox_Card_subnetmask
            // 
            this.txtBox_Card_subnetmask.Location = new System.Drawing.Point(71, 91);
            this.txtBox_Card_subnetmask.Name = "txtBox_Card_subnetmask";
            this.txtBox_Card_subnetmask.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Card_subnetmask.TabIndex = 7;
            this.txtBox_Card_subnetmask.Text = "255.255.255.0";
            // 
            // txtBox_Svr_IP
            // 
            this.txtBox_Svr_IP.Location = new System.Drawing.Point(71, 183);
            this.txtBox_Svr_IP.Name = "txtBox_Svr_IP";
            this.txtBox_Svr_IP.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Svr_IP.TabIndex = 6;
            this.txtBox_Svr_IP.Text = "192.168.5.105";
            // 
            // txtBox_Card_Port
            // 
            this.txtBox_Card_Port.Location = new System.Drawing.Point(71, 44);
            this.txtBox_Card_Port.Name = "txtBox_Card_Port";
            this.txtBox_Card_Port.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Card_Port.TabIndex = 7;
            this.txtBox_Card_Port.Text = "0";
            // 
            // label_heartbeat
            // 
            this.label_heartbeat.AutoSize = true;
            this.label_heartbeat.Location = new System.Drawing.Point(6, 267);
            this.label_heartbeat.Name = "label_heartbeat";
            this.label_heartbeat.Size = new System.Drawing.Size(59, 12);
            this.label_heartbeat.TabIndex = 13;
            this.label_heartbeat.Text = "HeartBeat";
            // 
            // txtBox_Card_IP
            // 
            this.txtBox_Card_IP.Location = new System.Drawing.Point(71, 17);
            this.txtBox_Card_IP.Name = "txtBox_Card_IP";
            this.txtBox_Card_IP.Size = new System.Drawing.Size(100, 21);
            this.txtBox_Card_IP.TabIndex = 6;
            this.txtBox_Card_IP.Text = "192.168.5.228";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 240);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "Card_pwd";
            // 
            // label_Gateway
            // 
            this.label_Gateway.AutoSize = true;
            this.label_Gateway.Location = new System.Drawing.Point(6, 118);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.Size = new System.Drawing.Size(77, 12);
            this.label_Gateway.TabIndex = 13;
            this.label_Gateway.Text = "Card_Gateway";
            // 
            // label_SvrPort
            // 
            this.label_SvrPort.AutoSize = true;
            this.label_SvrPort.Location = new System.Drawing.Point(6, 213);
            this.label_SvrPort.Name = "label_SvrPort";
            this.label_SvrPort.Size = new System.Drawing.Size(53, 12);
            this.label_SvrPort.TabIndex = 13;
            this.label_SvrPort.Text = "Svr_Port";
            // 
            // label_Card_Subnetmask
            // 
            this.label_Card_Subnetmask.AutoSize = true;
            this.label_Card_Subnetmask.Location = new System.Drawing.Point(6, 74);
            this.label_Card_Subnetmask.Name = "label_Card_Subnetmask";
            this.label_Card_Subnetmask.Size = new System.Drawing.Size(95, 12);
            this.label_Card_Subnetmask.TabIndex = 13;
            this.label_Card_Subnetmask.Text = "Card_Subnetmask";
            // 
            // label_card_port
            // 
            this.label_card_port.AutoSize = true;
            this.label_card_port.Location = new System.Drawing.Point(6, 47);
            this.label_card_port.Name = "label_card_port";
            this.label_card_port.Size = new System.Drawing.Size(59, 12);
            this.label_card_port.TabIndex = 13;
            this.label_card_port.Text = "Card_Port";
            // 
            // gbox_font_manage
            // 
            this.gbox_font_manage.Controls.Add(this.combx_font_installed);
            this.gbox_font_manage.Controls.Add(this.txtBox_font_file);
            this.gbox_font_manage.Controls.Add(this.label_font_file);
            this.gbox_font_manage.Controls.Add(this.btn_font_queryinstalled);
            this.gbox_font_manage.Controls.Add(this.btn_font_install);
            this.gbox_font_manage.Controls.Add(this.btn_font_Unistall);
            this.gbox_font_manage.Location = new System.Drawing.Point(630, 388);
            this.gbox_font_manage.Name = "gbox_font_manage";
            this.gbox_font_manage.Size = new System.Drawing.Size(180, 183);
            this.gbox_font_manage.TabIndex = 19;
            this.gbox_font_manage.TabStop = false;
            this.gbox_font_manage.Text = "字库管理";
            // 
            // combx_font_installed
            // 
            this.combx_font_installed.FormattingEnabled = true;
            this.combx_font_installed.Location = new System.Drawing.Point(10, 118);
            this.combx_font_installed.Name = "combx_font_installed";
            this.combx_font_installed.Size = new System.Drawing.Size(164, 20);
            this.combx_font_installed.TabIndex = 16;
            // 
            // txtBox_font_file
            // 
            this.txtBox_font_file.Location = new System.Drawing.Point(8, 33);
            this.txtBox_font_file.Name = "txtBox_font_file";
            this.txtBox_font_file.Size = new System.Drawing.Size(166, 21);
            this.txtBox_font_file.TabIndex = 0;
            // 
            // label_font_file
            // 
            this.label_font_file.AutoSize = true;
            this.label_font_file.Location = new System.Drawing.Point(6, 18);
            this.label_font_file.Name = "label_font_file";
            this.label_font_file.Size = new System.Drawing.Size(53, 12);
            this.label_font_file.TabIndex = 12;
            this.label_font_file.Text = "字体路径";
            // 
            // btn_font_queryinstalled
            // 
            this.btn_font_queryinstalled.Location = new System.Drawing.Point(10, 89);
            this.btn_font_queryinstalled.Name = "btn_font_queryinstalled";
            this.btn_font_queryinstalled.Size = new System.Drawing.Size(166, 23);
            this.btn_font_queryinstalled.TabIndex = 15;
            this.btn_font_queryinstalled.Text = "QueryInstalled";
            this.btn_font_queryinstalled.UseVisualStyleBackColor = true;
            this.btn_font_queryinstalled.Click += new System.EventHandler(this.btn_font_queryinstalled_Click);
            // 
            // btn_font_install
            // 
            this.btn_font_install.Location = new System.Drawing.Point(8, 60);
            this.btn_font_install.Name = "btn_font_install";
            this.btn_font_install.Size = new System.Drawing.Size(168, 23);
            this.btn_font_install.TabIndex = 13;
            this.btn_font_install.Text = "Install";
            this.btn_font_install.UseVisualStyleBackColor = true;
            this.btn_font_install.Click += new System.EventHandler(this.btn_font_install_Click);
            // 
            // btn_font_Unistall
            // 
            this.btn_font_Unistall.Location = new System.Drawing.Point(8, 144);
            this.btn_font_Unistall.Name = "btn_font_Unistall";
            this.btn_font_Unistall.Size = new System.Drawing.Size(166, 23);
            this.btn_font_Unistall.TabIndex = 15;
            this.btn_font_Unistall.Text = "Unistall";
            this.btn_font_Unistall.UseVisualStyleBackColor = true;
            this.btn_font_Unistall.Click += new System.EventHandler(this.btn_font_Unistall_Click);
            // 
            // gbox_LedCard_Manage
            // 
            this.gbox_LedCard_Manage.Controls.Add(this.comboBox_storage_type);
            this.gbox_LedCard_Manage.Controls.Add(this.label5);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_SystemIntialize);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_SetVolume);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_QueryProperty);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_LockScreen);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_RestoreFactorySettings);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_ScreenCapture);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_QueryRelayStatus);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_SetRelayStatus);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_Ping);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_QueryControllerStatus);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_ReadCopyrightInfo);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_ReadControllerID);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_AdjustBrightness);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_ForceSwitchScreen);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_QueryCurrRtcTime);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_SysClockCorrect);
            this.gbox_LedCard_Manage.Controls.Add(this.btn_SystemReboot);
            this.gbox_LedCard_Manage.Location = new System.Drawing.Point(813, 16);
            this.gbox_LedCard_Manage.Name = "gbox_LedCard_Manage";
            this.gbox_LedCard_Manage.Size = new System.Drawing.Size(200, 537);
            this.gbox_LedCard_Manage.TabIndex = 20;
            this.gbox_LedCard_Manage.TabStop = false;
            this.gbox_LedCard_Manage.Text = "控制卡管理";
            // 
            // btn_SetVolume
            // 
            this.btn_SetVolume.Location = new System.Drawing.Point(16, 429);
            this.btn_SetVolume.Name = "btn_SetVolume";
            this.btn_SetVolume.Size = new System.Drawing.Size(170, 23);
            this.btn_SetVolume.TabIndex = 0;
            this.btn_SetVolume.Text = "SetVolume";
            this.btn_SetVolume.UseVisualStyleBackColor = true;
            this.btn_SetVolume.Click += new System.EventHandler(this.btn_SetVolume_Click);
            // 
            // btn_QueryProperty
            // 
            this.btn_QueryProperty.Location = new System.Drawing.Point(16, 401);
            this.btn_QueryProperty.Name = "btn_QueryProperty";
            this.btn_QueryProperty.Size = new System.Drawing.Size(170, 23);
            this.btn_QueryProperty.TabIndex = 0;
            this.btn_QueryProperty.Text = "QueryProperty";
            this.btn_QueryProperty.UseVisualStyleBackColor = true;
            this.btn_QueryProperty.Click += new System.EventHandler(this.btn_QueryProperty_Click);
            // 
            // btn_LockScreen
            // 
            this.btn_LockScreen.Location = new System.Drawing.Point(16, 372);
            this.btn_LockScreen.Name = "btn_LockScreen";
            this.btn_LockScreen.Size = new System.Drawing.Size(170, 23);
            this.btn_LockScreen.TabIndex = 0;
            this.btn_LockScreen.Text = "LockScreen";
            this.btn_LockScreen.UseVisualStyleBackColor = true;
            this.btn_LockScreen.Click += new System.EventHandler(this.btn_LockScreen_Click);
            // 
            // btn_RestoreFactorySettings
            // 
            this.btn_RestoreFactorySettings.Location = new System.Drawing.Point(16, 345);
            this.btn_RestoreFactorySettings.Name = "btn_RestoreFactorySettings";
            this.btn_RestoreFactorySettings.Size = new System.Drawing.Size(170, 23);
            this.btn_RestoreFactorySettings.TabIndex = 0;
            this.btn_RestoreFactorySettings.Text = "RestoreFactorySettings";
            this.btn_RestoreFactorySettings.UseVisualStyleBackColor = true;
            this.btn_RestoreFactorySettings.Click += new System.EventHandler(this.btn_RestoreFactorySettings_Click);
            // 
            // btn_ScreenCapture
            // 
            this.btn_ScreenCapture.Location = new System.Drawing.Point(16, 316);
            this.btn_ScreenCapture.Name = "btn_ScreenCapture";
            this.btn_ScreenCapture.Size = new System.Drawing.Size(170, 23);
            this.btn_ScreenCapture.TabIndex = 0;
            this.btn_ScreenCapture.Text = "ScreenCapture";
            this.btn_ScreenCapture.UseVisualStyleBackColor = true;
            this.btn_ScreenCapture.Click += new System.EventHandler(this.btn_ScreenCapture_Click);
            // 
            // btn_QueryRelayStatus
            // 
            this.btn_QueryRelayStatus.Location = new System.Drawing.Point(16, 289);
            this.btn_QueryRelayStatus.Name = "btn_QueryRelayStatus";
            this.btn_QueryRelayStatus.Size = new System.Drawing.Size(170, 23);
            this.btn_QueryRelayStatus.TabIndex = 0;
            this.btn_QueryRelayStatus.Text = "QueryRelayStatus";
            this.btn_QueryRelayStatus.UseVisualStyleBackColor = true;
            this.btn_QueryRelayStatus.Click += new System.EventHandler(this.btn_QueryRelayStatus_Click);
            // 
            // btn_SetRelayStatus
            // 
            this.btn_SetRelayStatus.Location = new System.Drawing.Point(16, 262);
            this.btn_SetRelayStatus.Name = "btn_SetRelayStatus";
            this.btn_SetRelayStatus.Size = new System.Drawing.Size(170, 23);
            this.btn_SetRelayStatus.TabIndex = 0;
            this.btn_SetRelayStatus.Text = "SetRelayStatus";
            this.btn_SetRelayStatus.UseVisualStyleBackColor = true;
            this.btn_SetRelayStatus.Click += new System.EventHandler(this.btn_SetRelayStatus_Click);
            // 
            // btn_Ping
            // 
            this.btn_Ping.Location = new System.Drawing.Point(16, 235);
            this.btn_Ping.Name = "btn_Ping";
            this.btn_Ping.Size = new System.Drawing.Size(170, 23);
            this.btn_Ping.TabIndex = 0;
            this.btn_Ping.Text = "Ping";
            this.btn_Ping.UseVisualStyleBackColor = true;
            this.btn_Ping.Click += new System.EventHandler(this.btn_Ping_Click);
            // 
            // btn_QueryControllerStatus
            // 
            this.btn_QueryControllerStatus.Location = new System.Drawing.Point(16, 208);
            this.btn_QueryControllerStatus.Name = "btn_QueryControllerStatus";
            this.btn_QueryControllerStatus.Size = new System.Drawing.Size(170, 23);
            this.btn_QueryControllerStatus.TabIndex = 0;
            this.btn_QueryControllerStatus.Text = "QueryControllerStatus";
            this.btn_QueryControllerStatus.UseVisualStyleBackColor = true;
            this.btn_QueryControllerStatus.Click += new System.EventHandler(this.btn_QueryControllerStatus_Click);
            // 
            // btn_ReadCopyrightInfo
            // 
            this.btn_ReadCopyrightInfo.Location = new System.Drawing.Point(16, 181);
            this.btn_ReadCopyrightInfo.Name = "btn_ReadCopyrightInfo";
            this.btn_ReadCopyrightInfo.Size = new System.Drawing.Size(170, 23);
            this.btn_ReadCopyrightInfo.TabIndex = 0;
            this.btn_ReadCopyrightInfo.Text = "ReadCopyrightInfo";
            this.btn_ReadCopyrightInfo.UseVisualStyleBackColor = true;
            this.btn_ReadCopyrightInfo.Click += new System.EventHandler(this.btn_ReadCopyrightInfo_Click);
            // 
            // btn_ReadControllerID
            // 
            this.btn_ReadControllerID.Location = new System.Drawing.Point(16, 155);
            this.btn_ReadControllerID.Name = "btn_ReadControllerID";
            this.btn_ReadControllerID.Size = new System.Drawing.Size(170, 23);
            this.btn_ReadControllerID.TabIndex = 0;
            this.btn_ReadControllerID.Text = "ReadControllerID";
            this.btn_ReadControllerID.UseVisualStyleBackColor = true;
            this.btn_ReadControllerID.Click += new System.EventHandler(this.btn_ReadControllerID_Click);
            // 
            // btn_AdjustBrightness
            // 
            this.btn_AdjustBrightness.Location = new System.Drawing.Point(16, 126);
            this.btn_AdjustBrightness.Name = "btn_AdjustBrightness";
            this.btn_AdjustBrightness.Size = new System.Drawing.Size(170, 23);
            this.btn_AdjustBrightness.TabIndex = 0;
            this.btn_AdjustBrightness.Text = "AdjustBrightness";
            this.btn_AdjustBrightness.UseVisualStyleBackColor = true;
            this.btn_AdjustBrightness.Click += new System.EventHandler(this.btn_AdjustBrightness_Click);
            // 
            // btn_ForceSwitchScreen
            // 
            this.btn_ForceSwitchScreen.Location = new System.Drawing.Point(16, 100);
            this.btn_ForceSwitchScreen.Name = "btn_ForceSwitchScreen";
            this.btn_ForceSwitchScreen.Size = new System.Drawing.Size(170, 23);
            this.btn_ForceSwitchScreen.TabIndex = 0;
            this.btn_ForceSwitchScreen.Text = "ForceSwitchScreen";
            this.btn_ForceSwitchScreen.UseVisualStyleBackColor = true;
            this.btn_ForceSwitchScreen.Click += new System.EventHandler(this.btn_ForceSwitchScreen_Click);
            // 
            // btn_QueryCurrRtcTime
            // 
            this.btn_QueryCurrRtcTime.Location = new System.Drawing.Point(16, 71);
            this.btn_QueryCurrRtcTime.Name = "btn_QueryCurrRtcTime";
            this.btn_QueryCurrRtcTime.Size = new System.Drawing.Size(170, 23);
            this.btn_QueryCurrRtcTime.TabIndex = 0;
            this.btn_QueryCurrRtcTime.Text = "QueryCurrRtcTime";
            this.btn_QueryCurrRtcTime.UseVisualStyleBackColor = true;
            this.btn_QueryCurrRtcTime.Click += new System.EventHandler(this.btn_QueryCurrRtcTime_Click);
            // 
            // btn_SysClockCorrect
            // 
            this.btn_SysClockCorrect.Location = new System.Drawing.Point(16, 42);
            this.btn_SysClockCorrect.Name = "btn_SysClockCorrect";
            this.btn_SysClockCorrect.Size = new System.Drawing.Size(170, 23);
            this.btn_SysClockCorrect.TabIndex = 0;
            this.btn_SysClockCorrect.Text = "SystemClockCorrect";
            this.btn_SysClockCorrect.UseVisualStyleBackColor = true;
            this.btn_SysClockCorrect.Click += new System.EventHandler(this.btn_SysClockCorrect_Click);
            // 
            // btn_SystemReboot
            // 
            this.btn_SystemReboot.Location = new System.Drawing.Point(16, 13);
            this.btn_SystemReboot.Name = "btn_SystemReboot";
            this.btn_SystemReboot.Size = new System.Drawing.Size(170, 23);
            this.btn_SystemReboot.TabIndex = 0;
            this.btn_SystemReboot.Text = "SystemReboot";
            this.btn_SystemReboot.UseVisualStyleBackColor = true;
            this.btn_SystemReboot.Click += new System.EventHandler(this.btn_SystemReboot_Click);
            // 
            // gbox_Resource_Manage
            // 
            this.gbox_Resource_Manage.Controls.Add(this.richTxtBox_DiskInfo);
            this.gbox_Resource_Manage.Controls.Add(this.combxBox_disklist);
            this.gbox_Resource_Manage.Controls.Add(this.btn_QueryDiskList);
            this.gbox_Resource_Manage.Controls.Add(this.btn_QueryDiskInfo);
            this.gbox_Resource_Manage.Controls.Add(this.label_diskname);
            this.gbox_Resource_Manage.Location = new System.Drawing.Point(1019, 16);
            this.gbox_Resource_Manage.Name = "gbox_Resource_Manage";
            this.gbox_Resource_Manage.Size = new System.Drawing.Size(162, 287);
            this.gbox_Resource_Manage.TabIndex = 21;
            this.gbox_Resource_Manage.TabStop = false;
            this.gbox_Resource_Manage.Text = "资源管理";
            // 
            // richTxtBox_DiskInfo
            // 
            this.richTxtBox_DiskInfo.Location = new System.Drawing.Point(6, 174);
            this.richTxtBox_DiskInfo.Name = "richTxtBox_DiskInfo";
            this.richTxtBox_DiskInfo.Size = new System.Drawing.Size(150, 89);
            this.richTxtBox_DiskInfo.TabIndex = 14;
            this.richTxtBox_DiskInfo.Text = "";
            // 
            // combxBox_disklist
            // 
            this.combxBox_disklist.FormattingEnabled = true;
            this.combxBox_disklist.Location = new System.Drawing.Point(49, 113);
            this.combxBox_disklist.Name = "combxBox_disklist";
            this.combxBox_disklist.Size = new System.Drawing.Size(97, 20);
            this.combxBox_disklist.TabIndex = 13;
            // 
            // btn_QueryDiskList
            // 
            this.btn_QueryDiskList.Location = new System.Drawing.Point(16, 84);
            this.btn_QueryDiskList.Name = "btn_QueryDiskList";
            this.btn_QueryDiskList.Size = new System.Drawing.Size(130, 23);
            this.btn_QueryDiskList.TabIndex = 0;
            this.btn_QueryDiskList.Text = "QueryDiskList";
            this.btn_QueryDiskList.UseVisualStyleBackColor = true;
            this.btn_QueryDiskList.Click += new System.EventHandler(this.btn_QueryDiskList_Click);
            // 
            // btn_QueryDiskInfo
            // 
            this.btn_QueryDiskInfo.Location = new System.Drawing.Point(16, 139);
            this.btn_QueryDiskInfo.Name = "btn_QueryDiskInfo";
            this.btn_QueryDiskInfo.Size = new System.Drawing.Size(130, 23);
            this.btn_QueryDiskInfo.TabIndex = 0;
            this.btn_QueryDiskInfo.Text = "QueryDiskInfo";
            this.btn_QueryDiskInfo.UseVisualStyleBackColor = true;
            this.btn_QueryDiskInfo.Click += new System.EventHandler(this.btn_QueryDiskInfo_Click);
            // 
            // label_diskname
            // 
            this.label_diskname.AutoSize = true;
            this.label_diskname.Location = new System.Drawing.Point(14, 118);
            this.label_diskname.Name = "label_diskname";
            this.label_diskname.Size = new System.Drawing.Size(29, 12);
            this.label_diskname.TabIndex = 12;
            this.label_diskname.Text = "disk";
            // 
            // groupBox_BulletinManage
            // 
            this.groupBox_BulletinManage.Controls.Add(this.btn_DisableBulletin);
            this.groupBox_BulletinManage.Location = new System.Drawing.Point(430, 474);
            this.groupBox_BulletinManage.Name = "groupBox_BulletinManage";
            this.groupBox_BulletinManage.Size = new System.Drawing.Size(172, 110);
            this.groupBox_BulletinManage.TabIndex = 22;
            this.groupBox_BulletinManage.TabStop = false;
            this.groupBox_BulletinManage.Text = "公告管理";
            // 
            // btn_DisableBulletin
            // 
            this.btn_DisableBulletin.Location = new System.Drawing.Point(6, 74);
            this.btn_DisableBulletin.Name = "btn_DisableBulletin";
            this.btn_DisableBulletin.Size = new System.Drawing.Size(166, 23);
            this.btn_DisableBulletin.TabIndex = 0;
            this.btn_DisableBulletin.Text = "DisableBulletin";
            this.btn_DisableBulletin.UseVisualStyleBackColor = true;
            this.btn_DisableBulletin.Click += new System.EventHandler(this.btn_DisableBulletin_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Location = new System.Drawing.Point(1019, 312);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(162, 287);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "资源管理";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(16, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "btn1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btn_QueryDiskList_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(16, 139);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 23);
            this.button2.TabIndex = 0;
            this.button2.Text = "btn2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btn_QueryDiskInfo_Click);
            // 
            // btn_SystemIntialize
            // 
            this.btn_SystemIntialize.Location = new System.Drawing.Point(16, 491);
            this.btn_SystemIntialize.Name = "btn_SystemIntialize";
            this.btn_SystemIntialize.Size = new System.Drawing.Size(170, 23);
            this.btn_SystemIntialize.TabIndex = 0;
            this.btn_SystemIntialize.Text = "SystemIntialize";
            this.btn_SystemIntialize.UseVisualStyleBackColor = true;
            this.btn_SystemIntialize.Click += new System.EventHandler(this.btn_SystemIntialize_Click);
            // 
            // comboBox_storage_type
            // 
            this.comboBox_storage_type.FormattingEnabled = true;
            this.comboBox_storage_type.Items.AddRange(new object[] {
            "Flash",
            "SD",
            "USB"});
            this.comboBox_storage_type.Location = new System.Drawing.Point(49, 461);
            this.comboBox_storage_type.Name = "comboBox_storage_type";
            this.comboBox_storage_type.Size = new System.Drawing.Size(137, 20);
            this.comboBox_storage_type.TabIndex = 15;
            this.comboBox_storage_type.Text = "Flash";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 466);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "disk";
            // 
            // FmCommand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1326, 635);
            this.Controls.Add(this.groupBox_BulletinManage);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbox_Resource_Manage);
            this.Controls.Add(this.gbox_LedCard_Manage);
            this.Controls.Add(this.gbox_font_manage);
            this.Controls.Add(this.gbox_EthernetManage);
            this.Controls.Add(this.gbox_Monitor_Manage);
            this.Controls.Add(this.gbox_app_manage);
            this.Controls.Add(this.gbox_net_manage);
            this.Controls.Add(this.gbox_program_manage);
            this.Controls.Add(this.gbox_user_manage);
            this.Name = "FmCommand";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "终端命令";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmCommand_FormClosing);
            this.Load += new System.EventHandler(this.FmCommand_Load);
            this.gbox_user_manage.ResumeLayout(false);
            this.gbox_Login.ResumeLayout(false);
            this.gbox_Login.PerformLayout();
            this.gbox_usr_delete.ResumeLayout(false);
            this.gbox_usr_delete.PerformLayout();
            this.groupBox_user_registered.ResumeLayout(false);
            this.groupBox_user_registered.PerformLayout();
            this.gbox_program_manage.ResumeLayout(false);
            this.gbox_program_manage.PerformLayout();
            this.gbox_net_manage.ResumeLayout(false);
            this.gbox_net_manage.PerformLayout();
            this.gbox_app_manage.ResumeLayout(false);
            this.gbox_app_manage.PerformLayout();
            this.gbox_Monitor_Manage.ResumeLayout(false);
            this.gbox_EthernetManage.ResumeLayout(false);
            this.gbox_EthernetManage.PerformLayout();
            this.gbox_font_manage.ResumeLayout(false);
            this.gbox_font_manage.PerformLayout();
            this.gbox_LedCard_Manage.ResumeLayout(false);
            this.gbox_LedCard_Manage.PerformLayout();
            this.gbox_Resource_Manage.ResumeLayout(false);
            this.gbox_Resource_Manage.PerformLayout();
            this.groupBox_BulletinManage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_Login;
        private System.Windows.Forms.Button btn_QueryCurrProgramInfo;
        private System.Windows.Forms.Button btn_SetPlayList;
        private System.Windows.Forms.Button btn_conn;
        private System.Windows.Forms.TextBox txtBox_Port;
        private System.Windows.Forms.TextBox txtBox_IP;
        private System.Windows.Forms.Label lbl_ip;
        private System.Windows.Forms.Label lbl_port;
        private System.Windows.Forms.Button btn_disconn;
        private System.Windows.Forms.TextBox tb_username;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.Label lbl_username;
        private System.Windows.Forms.Label lbl_password;
        private System.Windows.Forms.GroupBox gbox_user_manage;
        private System.Windows.Forms.GroupBox groupBox_user_registered;
        private System.Windows.Forms.Label lbl_registered_username;
        private System.Windows.Forms.TextBox tb_reg_usr_name;
        private System.Windows.Forms.Label lbl_registered_re_pwd;
        private System.Windows.Forms.TextBox tb_reg_re_pwd;
        private System.Windows.Forms.Label lbl_registered_pwd;
        private System.Windows.Forms.TextBox tb_reg_pwd;
        private System.Windows.Forms.Button btn_Register;
        private System.Windows.Forms.GroupBox gbox_Login;
        private System.Windows.Forms.GroupBox gbox_usr_delete;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_del_usr_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_del_re_pwd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_del_pwd;
        private System.Windows.Forms.Button btn_UserDelete;
        private System.Windows.Forms.Button btn_QueryRegistered;
        private System.Windows.Forms.Button btn_Logout;
        private System.Windows.Forms.GroupBox gbox_program_manage;
        private System.Windows.Forms.Button btn_StopProgram;
        private System.Windows.Forms.Button btn_PlayList;
        private System.Windows.Forms.Button btn_ResumeProgram;
        private System.Windows.Forms.Button btn_InsertProgram;
        private System.Windows.Forms.Button btn_UnInsertProgram;
        private System.Windows.Forms.Button btn_UnLockProgram;
        private System.Windows.Forms.Button btn_LockProgram;
        private System.Windows.Forms.Button btn_EnableClockSec;
        private System.Windows.Forms.GroupBox gbox_net_manage;
        private System.Windows.Forms.Label label_lock_unlock_program;
        private System.Windows.Forms.TextBox txtBox_lock_programname;
        private System.Windows.Forms.CheckBox chkBox_lockmode;
        private System.Windows.Forms.Label label_lockmode;
        private System.Windows.Forms.Label label_playlist;
        private System.Windows.Forms.TextBox txtBox_playlist;
        private System.Windows.Forms.GroupBox gbox_app_manage;
        private System.Windows.Forms.TextBox txtBox_app_file;
        private System.Windows.Forms.Button btn_Install_app;
        private System.Windows.Forms.Label label_appfile;
        private System.Windows.Forms.TextBox txtBox_app_name;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Unistall_app;
        private System.Windows.Forms.Button btn_Activate_app;
        private System.Windows.Forms.Button btn_Restart_app;
        private System.Windows.Forms.Button btn_QueryCurrInfo;
        private System.Windows.Forms.Button btn_QueryInstalled;
        private System.Windows.Forms.RichTextBox richTextBox_AppInfo;
        private System.Windows.Forms.GroupBox gbox_Monitor_Manage;
        private System.Windows.Forms.Button btn_monitor_SystemReboot;
        private System.Windows.Forms.Button btn_monitor_ActiveDefaultApp;
        private System.Windows.Forms.GroupBox gbox_EthernetManage;
        private System.Windows.Forms.Label label_card_ip;
        private System.Windows.Forms.TextBox txtBox_Card_Port;
        private System.Windows.Forms.TextBox txtBox_Card_IP;
        private System.Windows.Forms.Label label_card_port;
        private System.Windows.Forms.TextBox txtBox_Card_subnetmask;
        private System.Windows.Forms.Label label_Card_Subnetmask;
        private System.Windows.Forms.Label label_svr_ip;
        private System.Windows.Forms.TextBox txtBox_HeartBeat;
        private System.Windows.Forms.TextBox txtBox_card_pwd;
        private System.Windows.Forms.TextBox txtBox_Card_Gateway;
        private System.Windows.Forms.TextBox txtBox_SvrPort;
        private System.Windows.Forms.TextBox txtBox_Svr_IP;
        private System.Windows.Forms.Label label_heartbeat;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.Label label_SvrPort;
        private System.Windows.Forms.Button btn_SetEthernetIP;
        private System.Windows.Forms.GroupBox gbox_font_manage;
        private System.Windows.Forms.TextBox txtBox_font_file;
        private System.Windows.Forms.Label label_font_file;
        private System.Windows.Forms.Button btn_font_install;
        private System.Windows.Forms.ComboBox combx_font_installed;
        private System.Windows.Forms.Button btn_font_queryinstalled;
        private System.Windows.Forms.Button btn_font_Unistall;
        private System.Windows.Forms.GroupBox gbox_LedCard_Manage;
        private System.Windows.Forms.Button btn_SystemReboot;
        private System.Windows.Forms.Button btn_SysClockCorrect;
        private System.Windows.Forms.Button btn_ForceSwitchScreen;
        private System.Windows.Forms.Button btn_QueryCurrRtcTime;
        private System.Windows.Forms.Button btn_AdjustBrightness;
        private System.Windows.Forms.Button btn_ReadControllerID;
        private System.Windows.Forms.Button btn_QueryControllerStatus;
        private System.Windows.Forms.Button btn_ReadCopyrightInfo;
        private System.Windows.Forms.Button btn_Ping;
        private System.Windows.Forms.Button btn_SetRelayStatus;
        private System.Windows.Forms.Button btn_QueryRelayStatus;
        private System.Windows.Forms.Button btn_ScreenCapture;
        private System.Windows.Forms.Button btn_LockScreen;
        private System.Windows.Forms.Button btn_RestoreFactorySettings;
        private System.Windows.Forms.Button btn_QueryProperty;
        private System.Windows.Forms.Button btn_SetVolume;
        private System.Windows.Forms.TextBox txtBox_Comm_Mode;
        private System.Windows.Forms.Label label_tcp_udp_mode;
        private System.Windows.Forms.GroupBox gbox_Resource_Manage;
        private System.Windows.Forms.Button btn_QueryDiskInfo;
        private System.Windows.Forms.Label label_diskname;
        private System.Windows.Forms.Button btn_QueryDiskList;
        private System.Windows.Forms.ComboBox combxBox_disklist;
        private System.Windows.Forms.RichTextBox richTxtBox_DiskInfo;
        private System.Windows.Forms.Button btn_net_search_ip;
        private System.Windows.Forms.GroupBox groupBox_BulletinManage;
        private System.Windows.Forms.Button btn_DisableBulletin;
        private System.Windows.Forms.Button btn_SystemIntialize;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBox_storage_type;
        private System.Windows.Forms.Label label5;
    }
}
