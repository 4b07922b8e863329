/*
 * Sends terminal commands to a controller card through one YBLedShowComm object and one socket
 * handle, both held in fields that every handler shares. The Load handler creates the comm object
 * and fills the connection and login boxes from global defaults. Conn stores a handle in
 * _curSocket, and each later button passes that handle to one library call. Each handler then
 * reports only the returned flag: a plain MessageBox on success, or YB_FmCmd_Show_ErrorMsg on
 * failure. Closing the form logs out and then disconnects with the same handle.
 */
using System;
using System.Windows.Forms;


using GNU.Gettext.WinForms;

namespace ValneFen
{
    public partial class FmCommand : Form
    {
        //本窗口实现异步彩屏卡终端命令功能

        private GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();

        /// <summary>
        /// The form is built and then translated. Nothing connects until the Load event creates the
        /// comm object.
        /// </summary>
        public FmCommand()
        {
            InitializeComponent();
            // This runs after InitializeComponent because the localizer works on the controls
            // created there. It uses the catalog in GobalData.allcatalog, and the store field is
            // passed to it.
            Localizer.Localize(this, GobalData.allcatalog, this.store);
        }


        /// <summary>
        /// The comm object is created here and not in the constructor. It therefore exists only
        /// once the form has loaded, and every button handler relies on it.
        /// </summary>
        private void FmCommand_Load(object sender, EventArgs e)
        {
            m_LedShow_Comm = new YBLedShowCommCSharp.YBLedShowComm();

            // These three assignments replace the designer's default IP, user name and password.
            // The port and comm mode boxes keep their designer text.
            txtBox_IP.Text = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_svrIp;
            tb_username.Text = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_user;
            tb_password.Text = GobalData.gdata_YB_FTP_Default_Value_Settings.FTP_pwd;

            // Index 0 is "Flash", the first of the three items added in the designer.
            // btn_SystemIntialize_Click maps this index to a storage media value.
            comboBox_storage_type.SelectedIndex = 0;//默认选择Flash存储
        }

        /// <summary>
        /// Shows the caller's text followed by the comm object's current Error_Code and
        /// Error_Message. It reads them when it is called, so callers call it straight after the
        /// library call that returned false.
        /// </summary>
        private void YB_FmCmd_Show_ErrorMsg(String error_msg)
        {
            MessageBox.Show(error_msg + "错误代码：" + m_LedShow_Comm.Error_Code + ",错误信息：" + m_LedShow_Comm.Error_Message);
        }

        /// <summary>
        /// This is the single comm object for the form's lifetime. Every command and the close
        /// logic go through it.
        /// </summary>
        private YBLedShowCommCSharp.YBLedShowComm m_LedShow_Comm;
        /// <summary>
        /// Holds the handle used by all commands. It stays 0 until YB_CsConn writes it through its
        /// ref parameter, and disconnecting does not reset it.
        /// </summary>
        private int _curSocket = 0;

        /// <summary>
        /// Builds a packet header from fixed values, reads the target address and mode from the
        /// text boxes, and opens the connection that later commands use.
        /// </summary>
        private void btn_conn_Click(object sender, EventArgs e)
        {
            // All header fields are fixed constants, and the library receives the header only
            // through YB_CsConn.
            YBLedShowCommCSharp.YB_Pack_Head newPackHead = new YBLedShowCommCSharp.YB_Pack_Head();
            newPackHead.DeviceType = 344;				//设备类型号
            newPackHead.DstAddr = 0x0000;		//目的地址，保留
            newPackHead.EncryptionType = 0x96;        //数据包加密标识
            newPackHead.ProtocolType = 0x02;          //协议类型
            newPackHead.ProtocolVer = 0x05;           //协议版本号
            newPackHead.SrcAddr = 0x0000;       //源地址，保留
            newPackHead.Secret = new byte[6];     //保留
            newPackHead.ReplyMode = 0x00;        //回应模式


            String wrevu_ip = txtBox_IP.Text.Trim();
            // Convert.ToInt32 turns the default text "5005" into 5005. Empty or non-numeric text
            // throws FormatException here, so no connection is attempted.
            int wrecv_port = Convert.ToInt32(txtBox_Port.Text.Trim());
            // The mode is parsed the same way and passed on unchanged, so the same FormatException
            // applies. The designer default is "1".
            int commmode = Convert.ToInt32(txtBox_Comm_Mode.Text.Trim());


            // The handle is passed by ref so the library can store it in _curSocket for every
            // later command. A failure here shows a plain message without the library error
            // details.
            Boolean ret = m_LedShow_Comm.YB_CsConn(wrevu_ip, wrecv_port, commmode, newPackHead, ref _curSocket);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("连接已成功！");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("连接失败！");
            }
        }

        /// <summary>
        /// Closes the current handle. _curSocket keeps its old value, so commands clicked
        /// afterwards still pass it.
        /// </summary>
        private void btn_disconn_Click(object sender, EventArgs e)
        {
            m_LedShow_Comm.YB_CsDisConn(_curSocket);
        }

        private void btn_Register_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Leading and trailing spaces are trimmed from both the name and the password before they
        /// are sent.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            String username = tb_username.Text.Trim();
            String password = tb_password.Text.Trim();

            // This uses the handle from Conn. Like every other command, it passes 15 as its last
            // argument.
            Boolean ret = m_LedShow_Comm.YB_User_Login(username, password, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("登陆成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("登陆失败");
            }
        }

        private void btn_UserDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Logs out on the current handle. YB_Close makes the same call when the form closes.
        /// </summary>
        private void btn_Logout_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_User_Logout(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("登出成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("登出失败！");
            }
        }

        private void btn_QueryRegistered_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The check runs after Trim, so a box holding only spaces counts as empty and returns
        /// before any network call.
        /// </summary>
        private void btn_SetPlayList_Click(object sender, EventArgs e)
        {
            String playlistname = txtBox_playlist.Text.Trim();
            if (playlistname == "")
            {
                System.Windows.Forms.MessageBox.Show("播放列表不能为空！");
                return;
            }
            Boolean ret = m_LedShow_Comm.YB_Program_SetPlaylist(playlistname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("设置播放列表成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("设置播放列表失败！");
            }
        }

        /// <summary>
        /// Uses the same playlist box and the same empty check as SetPlayList, but calls
        /// YB_Program_PlayList with the name.
        /// </summary>
        private void btn_PlayList_Click(object sender, EventArgs e)
        {
            String playlistname = txtBox_playlist.Text.Trim();
            if (playlistname == "")
            {
                System.Windows.Forms.MessageBox.Show("播放列表不能为空！");
                return;
            }

            Boolean ret = m_LedShow_Comm.YB_Program_PlayList(playlistname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("播放列表成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("播放列表失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_StopProgram_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_StopProgram(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("停止播放成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("停止播放失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_ResumeProgram_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_ResumeProgram(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("重播成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("重播失败！");
            }
        }

        /// <summary>
        /// All three arguments are fixed in code. No text box is read for this command.
        /// </summary>
        private void btn_InsertProgram_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_InsertProgram(0, 30, "program01", _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("插播成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("插播失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_UnInsertProgram_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_UnInsertProgram(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("插播成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("插播失败！");
            }
        }

        /// <summary>
        /// A checked box gives lockmode 1 and an unchecked box gives 0. The program path is then
        /// checked, so an empty path returns before any call even though lockmode was already set.
        /// </summary>
        private void btn_LockProgram_Click(object sender, EventArgs e)
        {
            int lockmode = 0;
            if (chkBox_lockmode.Checked)
            {
                lockmode = 1;//掉电保存
            }
            else
            {
                lockmode = 0;//重启失效
            }



            // The path is trimmed, so whitespace alone is rejected by the check below.
            String programname = txtBox_lock_programname.Text.Trim();
            if (programname == "")
            {
                System.Windows.Forms.MessageBox.Show("节目文件路径不能为空！");
                return;
            }
            Boolean ret = m_LedShow_Comm.YB_Program_LockProgram(lockmode, programname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("锁定节目成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("锁定节目失败！");
            }
        }

        private void btn_UnLockProgram_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_UnLockProgram(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("解锁节目成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("解锁节目失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is used. Nothing from the query is shown on the form.
        /// </summary>
        private void btn_QueryCurrProgramInfo_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_QueryCurrProgramInfo(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询当前节目成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询当前节目失败！");
            }
        }

        /// <summary>
        /// Sends a fixed value of 1 together with the handle.
        /// </summary>
        private void btn_EnableClockSec_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Program_EnableClockSec(1, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("禁能成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("禁能失败！");
            }
        }

        /// <summary>
        /// The trimmed firmware path goes to the library as typed. An empty box is rejected first.
        /// </summary>
        private void btn_Install_app_Click(object sender, EventArgs e)
        {
            String apppath = txtBox_app_file.Text.Trim();
            if (apppath == "")
            {
                System.Windows.Forms.MessageBox.Show("固件文件路径不能为空！");
                return;
            }

            Boolean ret = m_LedShow_Comm.YB_App_Install(apppath, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("固件文件安装成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("固件文件安装失败！");
            }
        }

        /// <summary>
        /// Uninstall, Activate and Restart all read the same program name box and reject it when
        /// empty.
        /// </summary>
        private void btn_Unistall_app_Click(object sender, EventArgs e)
        {
            String appname = txtBox_app_name.Text.Trim();
            if (appname == "")
            {
                System.Windows.Forms.MessageBox.Show("程序名不能为空！");
                return;
            }

            Boolean ret = m_LedShow_Comm.YB_App_Unistall(appname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("程序卸载成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("程序卸载失败！");
            }
        }

        /// <summary>
        /// Sends the same trimmed program name that Uninstall uses.
        /// </summary>
        private void btn_Activate_app_Click(object sender, EventArgs e)
        {
            String appname = txtBox_app_name.Text.Trim();
            if (appname == "")
            {
                System.Windows.Forms.MessageBox.Show("程序名不能为空！");
                return;
            }

            Boolean ret = m_LedShow_Comm.YB_App_Activate(appname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("激活程序成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("激活程序失败！");
            }
        }

        /// <summary>
        /// The name box must be non-empty for the call to run.
        /// </summary>
        private void btn_Restart_app_Click(object sender, EventArgs e)
        {
            String appname = txtBox_app_name.Text.Trim();
            if (appname == "")
            {
                System.Windows.Forms.MessageBox.Show("程序名不能为空！");
                return;
            }

            // This call returns an object instead of a bool. The handler treats r_status 0 as
            // success and any other value as failure.
            var r_app_restart = m_LedShow_Comm.YB_App_Restart(1, _curSocket, 15);//重启小业务层程序
            if (r_app_restart.r_status == 0)
            {
                System.Windows.Forms.MessageBox.Show("重启程序成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("重启程序失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is reported. The installed list is not shown on the form.
        /// </summary>
        private void btn_QueryInstalled_Click(object sender, EventArgs e)
        {

            Boolean ret = m_LedShow_Comm.YB_App_QueryInstalled(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询已安装固件成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询已安装固件失败！");
            }
        }

        /// <summary>
        /// The out parameter replaces r_app_info. On success three lines are appended to
        /// richTextBox_AppInfo.
        /// </summary>
        private void btn_QueryCurrInfo_Click(object sender, EventArgs e)
        {
            YBLedShowCommCSharp.YB_LedCard_App_Info r_app_info = new YBLedShowCommCSharp.YB_LedCard_App_Info();

            Boolean ret = m_LedShow_Comm.YB_App_QueryCurrInfo(out r_app_info, _curSocket, 15);
            if (ret)
            {
                // Each value is formatted with "{0}\r\n". A Version of 2 therefore becomes
                // "Version : 2" followed by a line break.
                String str_format = "{0}\r\n";

                String name = String.Format(str_format, r_app_info.AppName);
                String ver = String.Format(str_format, r_app_info.Version);
                String datetime = String.Format(str_format, r_app_info.Datetime);

                // AppendText adds to the existing text without clearing it, so each successful
                // query adds three more lines below the earlier ones.
                richTextBox_AppInfo.AppendText("AppName : " + name);
                richTextBox_AppInfo.AppendText("Version : " + ver);
                richTextBox_AppInfo.AppendText("DateTime : " + datetime);

            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询当前固件失败！");
            }
        }

        /// <summary>
        /// Uses the monitor-side reboot call. The control card panel's SystemReboot button calls
        /// YB_LedCard_SystemReboot instead.
        /// </summary>
        private void btn_monitor_SystemReboot_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Monitor_SystemReboot(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("重启系统成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("重启系统失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_monitor_ActiveDefaultApp_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Monitor_ActiveDefaultApp(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("激活初始固件成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("激活初始固件失败！");
            }
        }

        /// <summary>
        /// Sends the card's address settings with dhcp_mode fixed at 0.
        /// </summary>
        private void btn_SetEthernetIP_Click(object sender, EventArgs e)
        {
            int dhcp_mode = (0);//手动
            String card_ip = txtBox_Card_IP.Text.Trim();
            // The card port must parse as an integer. The designer default "0" parses to 0, while
            // empty text throws FormatException before the call.
            int card_port = Convert.ToInt32(txtBox_Card_Port.Text.Trim());
            String sub_net_mask = txtBox_Card_subnetmask.Text.Trim();
            String gateway_ip = txtBox_Card_Gateway.Text.Trim();


            String server_ip = txtBox_Svr_IP.Text.Trim();
            // These Convert.ToInt32 calls also throw FormatException on non-numeric text. A bad
            // value here stops the handler before the network call.
            int server_port = Convert.ToInt32(txtBox_SvrPort.Text.Trim());
            String card_pwd = txtBox_card_pwd.Text.Trim();
            int heart = Convert.ToInt32(txtBox_HeartBeat.Text.Trim());

            Boolean ret = m_LedShow_Comm.YB_Net_SetEthernetIP(dhcp_mode, card_ip, sub_net_mask, gateway_ip, card_port,
                                                             5007, _curSocket, 15);		//调用兼容接口
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("设置IP地址成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("设置IP地址失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_net_search_ip_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Net_NetworkSearch(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("搜索IP地址成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("搜索IP地址失败！");
            }
        }

        /// <summary>
        /// The trimmed path is passed without an empty check, unlike the firmware install handler.
        /// </summary>
        private void btn_font_install_Click(object sender, EventArgs e)
        {
            String fontpath = txtBox_font_file.Text.Trim();


            Boolean ret = m_LedShow_Comm.YB_Font_Install(fontpath, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("安装字体已成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("安装字体已失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is reported. combx_font_installed is not filled here.
        /// </summary>
        private void btn_font_queryinstalled_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Font_QueryInstalled(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询已安装字体成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询已安装字体失败！");
            }
        }

        /// <summary>
        /// If no item is selected, SelectedItem is null and ToString throws NullReferenceException
        /// before any network call.
        /// </summary>
        private void btn_font_Unistall_Click(object sender, EventArgs e)
        {
            String fontname = combx_font_installed.SelectedItem.ToString();


            // Uninstall_By_Name tells the library that the second argument is a font name.
            Boolean ret = m_LedShow_Comm.YB_Font_Uninstall(YBLedShowCommCSharp.Font_Uninstall_Mode.Uninstall_By_Name,
                                                          fontname, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("卸载字体已成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("卸载字体已失败！");
            }
        }

        /// <summary>
        /// Reboots through the control card call, not the monitor call used in the monitor panel.
        /// </summary>
        private void btn_SystemReboot_Click(object sender, EventArgs e)
        {

            Boolean ret = m_LedShow_Comm.YB_LedCard_SystemReboot(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("重启系统成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("重启系统失败！");
            }

        }

        /// <summary>
        /// Sends the PC's local time, read at the moment of the click.
        /// </summary>
        private void btn_SysClockCorrect_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_SystemClockCorrect(System.DateTime.Now, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("校正时间成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("校正时间失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is shown. The card's time is not displayed.
        /// </summary>
        private void btn_QueryCurrRtcTime_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_QueryCurrRtcTime(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询时钟成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询时钟失败！");
            }
        }

        private void btn_ForceSwitchScreen_Click(object sender, EventArgs e)
        {
        }

        private void btn_AdjustBrightness_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the returned flag is shown. The ID is not displayed.
        /// </summary>
        private void btn_ReadControllerID_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_ReadControllerID(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("读取控制卡卡号成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("读取控制卡卡号失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is shown.
        /// </summary>
        private void btn_ReadCopyrightInfo_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_ReadCopyrightInfo(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("读取版权信息成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("读取版权信息失败！");
            }
        }

        /// <summary>
        /// Only the returned flag is shown.
        /// </summary>
        private void btn_QueryControllerStatus_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_QueryControllerStatus(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询控制卡状态成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询控制卡状态失败！");
            }
        }

        /// <summary>
        /// pingInfo is filled through out, but the handler shows only the returned flag.
        /// </summary>
        private void btn_Ping_Click(object sender, EventArgs e)
        {
            YBLedShowCommCSharp.YB_LedCard_PingInfo pingInfo = new YBLedShowCommCSharp.YB_LedCard_PingInfo();
            Boolean ret = m_LedShow_Comm.YB_LedCard_Ping(out pingInfo, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("Ping命令成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("Ping命令失败！");
            }
        }

        private void btn_SetRelayStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the returned flag is shown.
        /// </summary>
        private void btn_QueryRelayStatus_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_QueryRelayStatus(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("查询继电器状态成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询继电器状态失败！");
            }
        }

        private void btn_ScreenCapture_Click(object sender, EventArgs e)
        {
            // "yyy" writes the year with at least three digits, so a four-digit year appears
            // whole, followed by two-digit month, day, hour, minute and second. Two captures
            // within the same second get the same file name.
            String filename = "/share/" + System.DateTime.Now.ToString("yyyMMddHHmmss") + ".bmp";
            Boolean ret = m_LedShow_Comm.YB_LedCard_ScreenCapture(filename, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("截图命令成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("截图命令失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_RestoreFactorySettings_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_LedCard_RestoreFactorySettings(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("恢复出厂设置成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("恢复出厂设置失败！");
            }
        }

        private void btn_LockScreen_Click(object sender, EventArgs e)
        {
        }

        private void btn_QueryProperty_Click(object sender, EventArgs e)
        {
        }

        private void btn_SetVolume_Click(object sender, EventArgs e)
        {
        }

        private void btn_QueryDiskList_Click(object sender, EventArgs e)
        {
            // The result has six fixed slots, Disk1 to Disk6. Each slot is converted from a byte
            // array to a string.
            YBLedShowCommCSharp.YB_Resource_DiskList r_disklist = new YBLedShowCommCSharp.YB_Resource_DiskList();
            Boolean ret = m_LedShow_Comm.YB_Resource_QueryDiskList(out r_disklist, _curSocket, 15);
            if (ret)
            {
                String disk1 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk1);
                String disk2 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk2);
                String disk3 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk3);
                String disk4 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk4);
                String disk5 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk5);
                String disk6 = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_disklist.Disk6);

                // Clearing the items also clears the selection. The six strings are then added in
                // slot order whatever they contain, so the list always ends up with six entries.
                combxBox_disklist.Items.Clear();
                combxBox_disklist.Items.Add(disk1);
                combxBox_disklist.Items.Add(disk2);
                combxBox_disklist.Items.Add(disk3);
                combxBox_disklist.Items.Add(disk4);
                combxBox_disklist.Items.Add(disk5);
                combxBox_disklist.Items.Add(disk6);

                System.Windows.Forms.MessageBox.Show("查询磁盘列表成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询磁盘列表失败！");
            }

        }

        /// <summary>
        /// Reads the disk chosen in the list filled by QueryDiskList and writes the results into
        /// richTxtBox_DiskInfo.
        /// </summary>
        private void btn_QueryDiskInfo_Click(object sender, EventArgs e)
        {
            // Convert.ToString of a null SelectedItem returns an empty string. With nothing
            // selected, the check below stops the query.
            String diskname = Convert.ToString(combxBox_disklist.SelectedItem);//disk1
            if (diskname == "")
            {
                System.Windows.Forms.MessageBox.Show("磁盘名称为空，不能查询！");
                return;
            }
            YBLedShowCommCSharp.YB_Resouce_DiskInfo r_diskinfo = new YBLedShowCommCSharp.YB_Resouce_DiskInfo();
            Boolean ret = m_LedShow_Comm.YB_Resource_QueryDiskInfo(diskname, out r_diskinfo, _curSocket, 15);
            if (ret)
            {
                // Each size is multiplied by 1024 before formatting. A TotalSize of 2048 reaches
                // YB_Get_Storage_Capacity_Unit as 2097152.
                String sz_total = YBLedFormPubMethod.YB_Get_Storage_Capacity_Unit((r_diskinfo.TotalSize) * 1024);
                String sz_used = YBLedFormPubMethod.YB_Get_Storage_Capacity_Unit((r_diskinfo.UsedSize) * 1024);
                String sz_free = YBLedFormPubMethod.YB_Get_Storage_Capacity_Unit((r_diskinfo.FreeSize) * 1024);
                int sz_used_percent = r_diskinfo.UsedPercent;
                // The mount path and the file system name come back as byte arrays. They go
                // through the same conversion as the disk names.
                String sz_mountpath = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_diskinfo.path);
                String sz_fsype = YBLedFormPubMethod.YB_Convert_SDCard_ByteArray_To_String(r_diskinfo.FileSystem);


                // The box is cleared first, so only the latest disk's details stay visible. The
                // app info box, by contrast, accumulates.
                richTxtBox_DiskInfo.Text = "";
                richTxtBox_DiskInfo.AppendText("磁盘名称：" + diskname + "\n");
                richTxtBox_DiskInfo.AppendText("总容量：" + sz_total + "\n");
                richTxtBox_DiskInfo.AppendText("已用空间：" + sz_used + "\n");
                richTxtBox_DiskInfo.AppendText("可用空间：" + sz_free + "\n");
                richTxtBox_DiskInfo.AppendText("已用百分比：" + sz_used_percent + "%\n");
                richTxtBox_DiskInfo.AppendText("访问路径：" + sz_mountpath + "\n");
                richTxtBox_DiskInfo.AppendText("文件类型：" + sz_fsype + "\n");

                System.Windows.Forms.MessageBox.Show("查询磁盘信息成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("查询磁盘信息失败！");
            }
        }

        /// <summary>
        /// Takes no input from the form, only the current handle.
        /// </summary>
        private void btn_DisableBulletin_Click(object sender, EventArgs e)
        {
            Boolean ret = m_LedShow_Comm.YB_Bulletin_DisableBulletin(_curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("禁用公告成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("禁用公告失败！");
            }
        }

        /// <summary>
        /// Logs out before disconnecting because the logout is sent over the handle that the
        /// disconnect closes. Both results are ignored, so closing goes ahead either way.
        /// </summary>
        private void YB_Close()
        {
            // The null check covers closes where the comm object was never created.
            if (m_LedShow_Comm != null)
            {
                m_LedShow_Comm.YB_User_Logout(_curSocket, 15);
                m_LedShow_Comm.YB_CsDisConn(_curSocket);
            }
        }

        /// <summary>
        /// Runs on every close, even if Conn was never clicked. In that case the calls go out with
        /// _curSocket still 0.
        /// </summary>
        private void FmCommand_FormClosing(object sender, FormClosingEventArgs e)
        {
            YB_Close();
        }

        /// <summary>
        /// Maps the chosen list index to a storage media value. Index 0 gives Flash, 1 gives SD,
        /// and 2 gives USB, so picking "USB" sends YB_LedCard_USB.
        /// </summary>
        private void btn_SystemIntialize_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the box text matches no chosen item. That value matches
            // none of the branches below.
            int st = comboBox_storage_type.SelectedIndex;

            // Flash is preset so that any index outside 0 to 2 still sends Flash.
            YBLedShowCommCSharp.YB_LedCard_StorageMedia storagecard = YBLedShowCommCSharp.YB_LedCard_StorageMedia.YB_LedCard_Flash;

            if (st == 0)
            {
                storagecard = YBLedShowCommCSharp.YB_LedCard_StorageMedia.YB_LedCard_Flash;
            }
            else if (st == 1)
            {
                storagecard = YBLedShowCommCSharp.YB_LedCard_StorageMedia.YB_LedCard_SD;
            }
            else if (st == 2)
            {
                storagecard = YBLedShowCommCSharp.YB_LedCard_StorageMedia.YB_LedCard_USB;
            }

            Boolean ret = m_LedShow_Comm.YB_LedCard_SystemIntialize(storagecard, _curSocket, 15);
            if (ret)
            {
                System.Windows.Forms.MessageBox.Show("初始化成功！");
            }
            else
            {
                YB_FmCmd_Show_ErrorMsg("初始化失败！");
            }
        }
    }
}
