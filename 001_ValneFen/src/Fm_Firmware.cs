/*
 * Runs a maintenance dialog that checks and updates an LED controller's firmware, its scan-board
 * FPGA and its receiving cards. Each open-file handler reads a file header and checks it against
 * the device list or the receiving-card list XML. It then sets an Update button together with a
 * matching m_bUpdate flag. The Check and Update handlers fill the shared m_screensendinfo, disable
 * every communication button and start one worker thread that calls YBLedPubComm. The worker
 * reports back with SEND_STATUS_MSG window messages. DefWndProc turns these into status text,
 * progress, read-back values and, on a finishing status, buttons re-enabled from those saved
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ValneFen.YBProgram;
using System.Xml;
using static ValneFen.YBXSer;
using YBLedShowCommCSharp;
using System.Threading;
using System.Globalization;

namespace ValneFen
{
    /// <summary>
    /// 固件管理对话框
    /// </summary>
    public partial class Fm_Firmware : Form
    {
        /// <summary>
        /// 语言包对象
        /// </summary>
        GNU.Gettext.WinForms.ObjectPropertiesStore store = new GNU.Gettext.WinForms.ObjectPropertiesStore();
        /// <summary>
        /// 屏参的结构体
        /// </summary>
        YBScreenSendInfo m_screensendinfo = new YBScreenSendInfo();
        /// <summary>
        /// 显示屏类对象
        /// </summary>
        YBScreen m_ybscreen;//显示屏类
        /// <summary>
        ///  设备总xml文档
        /// </summary>
        XmlDocument m_device_list_xml;
        /// <summary>
        /// 标识当前设备的XmlElement节点
        /// </summary>
        XmlElement m_curDevice_element;

        /// <summary>
        /// 接收卡列表的XML文件
        /// </summary>
        XmlDocument m_rc_type_list_xml = null;//接收卡列表

        /// <summary>
        /// 控制器的的协议版本索引
        /// </summary>
        int m_protocol_ver_index = 0;
        /// <summary>
        /// 控制器在设备列表中的索引序号
        /// </summary>
        int m_device_index = 0;

        /// <summary>
        /// 显示屏通讯对象
        /// </summary>
        YBLedPubComm m_Led_Comm = null;

        /// <summary>
        /// 显示屏固件文件路径名
        /// </summary>
        string m_firmware_file = string.Empty;
        /// <summary>
        /// 固件文件放在SD卡的路径
        /// </summary>
        string m_sd_app_aim_path = string.Empty;

        /// <summary>
        /// 控制器固件md5文件
        /// </summary>
        string m_firmware_md5file = "";
        /// <summary>
        /// 接收卡固件路径名
        /// </summary>
        string m_firmware_rc = string.Empty;
        /// <summary>
        /// Firmware location sent by the receiving-card update, set when a .fcg file is opened
        /// on that tab.
        /// </summary>
        YBXSer.Para_Sector1_Type m_Update_Firmware_Location;
        /// <summary>
        /// Firmware location sent by the FPGA update, set when a .fcg file is opened on that tab.
        /// </summary>
        YBXSer.Para_Sector1_Type m_Update_Firmware_Location_TC;
        /// <summary>
        /// 要升级的接收卡类型
        /// </summary>
        UInt16 m_nUpdate_rc_type;
        /// <summary>
        /// 接收卡更新完成后，是否自动激活
        /// </summary>
        bool m_bReConfig_RC = true;
        /// <summary>
        /// TC固件路径名
        /// </summary>
        string m_firmware_tc = string.Empty;
        /// <summary>
        /// 控制卡固件升级完成后，是否自动激活
        /// </summary>
        bool m_bReConfig_TC = true;
        /// <summary>
        /// 否允许更新固件按钮
        /// </summary>
        bool m_bUpdateButtongEnabled = false;//是否允许更新固件按钮
        /// <summary>
        /// 是否允许TC更新
        /// </summary>
        bool m_bUpdateTC = false;//是否允许TC更新
        /// <summary>
        /// 是否允许RC更新
        /// </summary>
        bool m_bUpdateRC = false;//是否允许RC更新


        #region 消息定义

        /// <summary>
        /// 用户消息序号
        /// </summary>
        const int USER = 0x0500;
        /// <summary>
        /// 自定义的发送状态的消息
        /// </summary>
        const int SEND_STATUS_MSG = USER + 160;
        #endregion

        #region 构造函数
        /// <summary>
        ///  Fm_Firmware类构造函数
        /// </summary>
        /// <param name="temp_ybscreen">显示屏类对象</param>
        /// <param name="temp_device_list_xml">设备列表XML对象</param>
        public Fm_Firmware(YBScreen temp_ybscreen, XmlDocument temp_device_list_xml)
        {
            // InitializeComponent must run first so that Localize can find the controls whose
            // captions it translates through the shared catalog.
            InitializeComponent();
            GNU.Gettext.WinForms.Localizer.Localize(this, GobalData.allcatalog, store);

            m_ybscreen = temp_ybscreen;
            m_device_list_xml = temp_device_list_xml;

            // Finds the device-list entry for the screen's device type and writes the protocol
            // version index and the device index through ref. The name, scan and receiver values
            // below are all read from this element.
            m_curDevice_element = YBDeviceListXmlTools.Get_device_list_device_from_device_type(m_device_list_xml,
                m_ybscreen.device_type, ref m_protocol_ver_index, ref m_device_index);


            //去掉恢复出厂固件的界面
            tabCon_Firmware.TabPages.Remove(tabpg_RestoreFactory);
            //在FPGA维护界面标签页标题上显示控制器的类型名称
            tabpg_TC_FPGA.Text = m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText + " "
                 + tabpg_TC_FPGA.Text;


            //根据设备列表信息是否支持有源功能来决定是否显示升级固件后是否重新启动（有源扫描版才有此功能）
            if (System.Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText) == 1)
            {
                // Only a scan_yq value of 1 shows the auto-activation box. A hidden box stays
                // checked as the designer set it, so m_bReConfig_TC keeps its true default.
                chekbox_TC_Acitve.Visible = true;

            }
            else
            {
                chekbox_TC_Acitve.Visible = false;
            }

            //根据设备列表信息是否支持接收卡来设置接收卡标识
            if (System.Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                // Any support_receiver value other than 1 counts as no receiver support, and the
                // tab removal below reads this flag.
                m_ybscreen.breceivecard = true;
            }
            else
            {
                m_ybscreen.breceivecard = false;
            }
            //不支持接收卡，则去掉接收卡固件维护界面
            if (m_ybscreen.breceivecard == false)
            {
                // Removing the page only hides it; its controls still exist, so
                // SetCommButtonEnabled can go on toggling them.
                tabCon_Firmware.TabPages.Remove(tabpg_RC_Firmware);
            }


            //复制设备列表类型到显示屏参数中
            m_ybscreen.scan_yq = System.Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);


            //打开接收卡列表
            m_rc_type_list_xml = YBReceiveCardListXmlTools.Open_rc_type_List_XML(GobalData.gdata_yb_appsoft_rc_type_xml_path);

        }
        #endregion

        #region 更新控制器固件

        /// <summary>
        /// 点击打开固件文件的事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_OpenRelFile_Click(object sender, EventArgs e)
        {

            // A new dialog is made on each click, limited to one .md5 file. Cancelling leaves
            // every box, flag and button as it was.
            OpenFileDialog openfiledialog_Firmware = new OpenFileDialog();
            openfiledialog_Firmware.Filter = "md5 files(*.md5)|*.md5";
            openfiledialog_Firmware.Multiselect = false;
            if (openfiledialog_Firmware.ShowDialog() == DialogResult.OK)
            {
                string firmwarename = openfiledialog_Firmware.FileName;
                txtbox_FirmwareName.Text = firmwarename;


                GobalData.YB_Firmware_Rel_Header fileheader = new GobalData.YB_Firmware_Rel_Header();
                // When the header cannot be read, only the file-name box changes and Update is
                // disabled. The version and time keep their previous state.
                btn_Update.Enabled = false;
                m_bUpdateButtongEnabled = false;
                // The header supplies the binary's file name, version, date and controller type,
                // which are used below.
                bool bread = GobalData.YB_Read_REL_File_Header(firmwarename, out fileheader);
                if (bread == true)
                {
                    string showInfo;
                    string sTempInfo = GobalData.allcatalog.GetString("Prompt");
                    showInfo = GobalData.allcatalog.GetString("Did not find the corresponding controller firmware file <{0}>, please reopen!");
                    // The binary must sit next to the .md5 file. For C:\fw\app.md5 whose header
                    // names app.bin, the path becomes C:\fw\app.bin.
                    string bin_filename = System.IO.Path.GetDirectoryName(openfiledialog_Firmware.FileName) + @"\" + fileheader.FirmwareName;
                    string szTempInfo = String.Format(showInfo, bin_filename);
                    if (System.IO.File.Exists(bin_filename) == false)
                    {
                        //显示信息框
                        m_firmware_file = string.Empty;
                        // The handler returns before the version, time and type boxes are filled,
                        // so they keep the previous file's text while Update stays disabled.
                        MessageBox.Show(szTempInfo, sTempInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Only from this point does m_firmware_file name the binary that
                    // Thread_Send_Update_Firmware sends.
                    m_firmware_file = bin_filename;
                    txtbox_Update_Version.Text = fileheader.FirmwareVersion;
                    txtbox_Update_ModiTime.Text = fileheader.FirmwareDateTime;

                    // This lookup also overwrites m_protocol_ver_index and m_device_index through
                    // ref, using the entry of the file's controller type.
                    XmlElement rel_device_element = YBDeviceListXmlTools.Get_device_list_device_from_device_type(m_device_list_xml,
                     fileheader.ControllerType, ref m_protocol_ver_index, ref m_device_index);
                    if (rel_device_element != null)
                    {

                        // The controller type in the header must equal the screen's device type. A
                        // controller that is in the list but differs is named in red and cannot be
                        // updated.
                        if (fileheader.ControllerType != m_ybscreen.device_type)
                        {
                            txtbox_DeviceType.ForeColor = Color.Red;
                            btn_Update.Enabled = false;
                            m_bUpdateButtongEnabled = false;
                        }
                        else
                        {
                            txtbox_DeviceType.ForeColor = Color.Black;
                            btn_Update.Enabled = true;
                            // The flag is set together with the button because
                            // SetCommButtonEnabled restores btn_Update from
                            // m_bUpdateButtongEnabled after every finished command.
                            m_bUpdateButtongEnabled = true;
                        }
                        txtbox_DeviceType.Text = rel_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText;
                    }
                    else
                    {
                        // A controller type missing from the device list is shown as Unknown in
                        // red and blocks the update.
                        txtbox_DeviceType.ForeColor = Color.Red;
                        btn_Update.Enabled = false;
                        m_bUpdateButtongEnabled = false;
                        txtbox_DeviceType.Text = GobalData.allcatalog.GetString("Unknown");
                    }
                }
            }
        }
        #endregion


        #region 接收消息函数
        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="m">消息对象</param>
        /// <remarks>该消息函数用于接收命令下发过程中的各种状态：空闲、正在下发、下发完毕、下发失败、显示屏类型与文件不一致等等</remarks>
        protected override void DefWndProc(ref Message m)
        {

            // SEND_STATUS_MSG is handled entirely here. Every other message goes on to the base
            // handler.
            int msg = m.Msg;
            switch (msg)
            {
                case SEND_STATUS_MSG:
                    {
                        toolStripProgressBar_Status.Visible = true;

                        // WParam points to an ANSI string with the sender's GUID. LParam points to
                        // a My_lParam struct, which GetLParam copies into a managed value.
                        string csGuid = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(m.WParam);
                        GobalData.My_lParam mlParam = new GobalData.My_lParam();
                        Type mType = mlParam.GetType();
                        mlParam = (GobalData.My_lParam)(m.GetLParam(mType));

                        toolStripStatusLabel_Status.Text = mlParam.szShowInfo;
                        // nPercent goes straight into the progress bar, so it must stay within the
                        // bar's range, 0 to 100 as the designer leaves it, or the setter throws.
                        toolStripProgressBar_Status.Value = mlParam.nPercent;

                        // Only these finishing statuses end a command. Other statuses just update
                        // the text and the bar.
                        if (mlParam.enum_SendStatus == GobalData.SendStatus.Send_Failed 
                            || mlParam.enum_SendStatus == GobalData.SendStatus.Send_Paras_Disaccord
                            || mlParam.enum_SendStatus == GobalData.SendStatus.Send_UnCompatible
                            || mlParam.enum_SendStatus == GobalData.SendStatus.Send_Failed
                            || mlParam.enum_SendStatus == GobalData.SendStatus.Send_Sucessed)
                        {

                            // The GUID check ties a finish message to this screen's command. A
                            // finish from another sender still hides the bar below but leaves the
                            // send state and the buttons alone.
                            if (m_ybscreen.csGuid == csGuid)
                            {
                                // The screen is marked idle and its thread reference dropped
                                // before the buttons return. The saved flags are used, so each
                                // Update button comes back only if its file passed the open
                                // checks.
                                m_ybscreen.sendstatus = GobalData.SendStatus.Send_No_Send;
                                m_ybscreen.sendthread = null;
                                SetCommButtonEnabled(true, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);

                                //读取信息返回
                                if (mlParam.CommThreadType == LedCommThreadType.QueryCurFirmwareInfo)
                                {
                                    // The type checks guard the cast. A finish without read-back
                                    // data, such as a failed query, leaves the version boxes
                                    // unchanged.
                                    if (mlParam.ReadInfo != null && mlParam.ReadInfo is YB_LedCard_App_Info)
                                    {
                                        YB_LedCard_App_Info curappinfo = (YB_LedCard_App_Info)mlParam.ReadInfo;
                                        txtbox_Cur_Version.Text = curappinfo.Version;
                                        txtbox_Cur_ModiTime.Text = curappinfo.Datetime;

                                        txtbox_AppVersion.Text = curappinfo.AppVersion;
                                        txtbox_XserVersion.Text = curappinfo.XSerVersion;
                                    }
                                }
                                else if (mlParam.CommThreadType == LedCommThreadType.Check_TC_FirmwareVersion)
                                {
                                    if (mlParam.ReadInfo != null && mlParam.ReadInfo is YBXSer.srt_FPGAVersion)
                                    {
                                        YBXSer.srt_FPGAVersion curtfpgavertsion = (YBXSer.srt_FPGAVersion)mlParam.ReadInfo;
                                        txtbox_Cur_FPGAVersion_TC.Text = curtfpgavertsion.Fpga_version;
                                    }

                                }

                                // An incompatible status also raises a warning showing the
                                // worker's own text, after the buttons are re-enabled.
                                if (mlParam.enum_SendStatus == GobalData.SendStatus.Send_UnCompatible)
                                {
                                    string sTempInfo = GobalData.allcatalog.GetString("Prompt");
                                    string showInfo = mlParam.szShowInfo;
                                    //显示信息框
                                    MessageBox.Show(showInfo, sTempInfo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }

                            }
                            toolStripProgressBar_Status.Visible = false;
                        }
                        //查询接收卡信息
                        if (mlParam.CommThreadType == LedCommThreadType.Check_ReceiveCardList)
                        {
                            // Receiving-card data is handled for any status of this thread type,
                            // finishing or not, so each message that carries an srt_FPGAVersion
                            // adds one row.
                            if (mlParam.ReadInfo != null)
                            {
                                if(mlParam.ReadInfo is YBXSer.srt_FPGAVersion)
                                {
                                    YBXSer.srt_FPGAVersion trfpgaversion = (YBXSer.srt_FPGAVersion)mlParam.ReadInfo;
                                    int rc_element_index = 0;
                                    // The card's Control_Type is looked up in the receiving-card
                                    // list. A type not found there adds no row.
                                    XmlElement rc_element = YBReceiveCardListXmlTools.Get_rc_type_list_rc_type_from_rc_element(
                                        m_rc_type_list_xml, trfpgaversion.Control_Type, ref rc_element_index);
                                    if (rc_element != null)
                                    {
                                        string rc_name = rc_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_rc_name).InnerText;
                                        // One row per card joins the card type name, its address
                                        // as the number and its FPGA version, separated by
                                        // semicolons.
                                        string readInfo = GobalData.allcatalog.GetString("Controller Type") + ":  " 
                                    + rc_name + ";  " 
                                    + GobalData.allcatalog.GetString("Number") 
                                    + ":  " + trfpgaversion.Address.ToString() + ";  " 
                                    + GobalData.allcatalog.GetString("FPGA version") + ":  " 
                                    + trfpgaversion.Fpga_version + ";  " ;

                                        lstbox_Cur_RCList.Items.Add(readInfo);
                                    }
                                }
                            }
                        }


                        break;
                    }
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
        #endregion

        #region 发送线程函数

        /// <summary>
        /// 发送显示屏控制器固件的命令线程函数
        /// </summary>
        private void Thread_Send_Update_Firmware()
        {
            // The worker takes the application language as its UI culture, turning a name like
            // zh_CN into zh-CN, so that text built on this thread follows the dialog's language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // The fields are read when the thread runs, so the click handler must set them all
            // before Start.
            m_Led_Comm.YB_Comm_Update_App(m_screensendinfo, m_firmware_file, m_firmware_md5file,m_sd_app_aim_path);
        }

        /// <summary>
        /// 发送显示屏查询固件版本的命令线程函数
        /// </summary>
        private void Thread_Send_Check_Firmwaer_Version()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // The query's result returns as ReadInfo of type YB_LedCard_App_Info in a
            // QueryCurFirmwareInfo message.
            m_Led_Comm.YB_Comm_Send_QueryCurFirmwareInfo(m_screensendinfo);
        }

        /// <summary>
        /// 发送显示屏查询扫描板接收卡信息的命令线程函数
        /// </summary>
        private void Thread_Send_Check_ReceiveCard_List()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // Every card reported comes back as its own srt_FPGAVersion message, which DefWndProc
            // appends to the list.
            m_Led_Comm.YB_Comm_Send_Check_ReceiveCard_List(m_screensendinfo);
        }
        /// <summary>
        /// 发送显示屏扫描板接收卡固件的命令线程函数
        /// </summary>
        private void Thread_Send_Screen_RC_UserFirmware()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // Sends the file, location and card type recorded by btn_OpenFcgFile_Click and
            // btn_Update_RC_Click, along with the current auto-activation choice.
            m_Led_Comm.YB_Comm_Send_Screen_RC_UserFirmware(m_screensendinfo, m_firmware_rc, 
                m_Update_Firmware_Location, m_nUpdate_rc_type,m_bReConfig_RC);
        }
        /// <summary>
        /// 发送显示屏扫描板FPGA固件的命令线程函数
        /// </summary>
        private void Thread_Send_Screen_TC_UserFirmware()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // Sends the file chosen on the FPGA tab and the location parsed from its header, along
            // with the current auto-activation choice.
            m_Led_Comm.YB_Comm_Send_Screen_TC_UserFirmware(m_screensendinfo, m_firmware_tc, 
                m_Update_Firmware_Location_TC,m_bReConfig_TC);
        }
        /// <summary>
        /// 发送显示屏查询扫描板FPGA版本的命令线程函数
        /// </summary>
        private void Thread_Send_Check_TC_FPGAVersion()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // The FPGA version returns as an srt_FPGAVersion in a Check_TC_FirmwareVersion
            // message.
            m_Led_Comm.YB_Comm_Send_Check_TC_FirmwareVersion(m_screensendinfo);
        }
        #endregion
        #region 通用函数

        /// <summary>
        /// 允许/禁用查询、更新及恢复固件的按钮
        /// </summary>
        /// <param name="bEnabled">是否允许通讯按钮</param>
        /// <param name="bUpdateEnabled">是否允许更新控制器固件</param>
        /// <param name="bUpdateTC">是否允许TC更新</param>
        /// <param name="bUpdateRC">是否允许RC更新</param>
        private void SetCommButtonEnabled(bool bEnabled, bool bUpdateEnabled, bool bUpdateTC, bool bUpdateRC)
        {
            // Each Update button needs both the general enable and its own flag. With bEnabled
            // false everything is off. With bEnabled true and bUpdateTC false, only btn_Update_TC
            // stays off while btn_Check_TC is on.
            btn_Update.Enabled = bEnabled & bUpdateEnabled;
            btn_Check.Enabled = bEnabled;
            btn_Restore.Enabled = bEnabled;

            btn_Update_RC.Enabled = bEnabled & bUpdateRC;
            Btn_Check_RCList.Enabled = bEnabled;

            btn_Update_TC.Enabled = bEnabled & bUpdateTC;
            btn_Check_TC.Enabled = bEnabled;
        }


        #endregion

        #region 公共函数
        /// <summary>
        /// 从fcg文件中分析出文件头信息
        /// </summary>
        /// <param name="filename">fcg文件路径名</param>
        /// <param name="srt_fcgfile_Header">srt_FCG_Header结构体类型参数</param>
        /// <returns>成功返回true,失败返回false</returns>
        private bool Parse_FcgFile_Data(string filename, out YBXSer.srt_FCG_Header srt_fcgfile_Header)
        {
            // Any exception, such as a missing or locked file, leaves the header at its new
            // default and returns false.
            bool bReturn = false;
            srt_fcgfile_Header = new srt_FCG_Header();
            try
            {
                // Read the entire file into a byte array
                byte[] filedata = new byte[16777215];
                long filesize;
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(filename);
                System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.BinaryReader r = new System.IO.BinaryReader(fs);
                // The length comes from FileInfo, and that many bytes are requested in one call.
                filesize = fileinfo.Length;
                r.Read(filedata, 0, (int)filesize);
                r.Close();
                fs.Close();

                // Header fields start at offset 16. Multi-byte integers are little-endian: bytes
                // 0x34 and 0x12 at offsets 18 and 19 give a Control_Type of 0x1234.
                srt_fcgfile_Header.File_Type = filedata[16];
                srt_fcgfile_Header.File_Version = filedata[17];
                srt_fcgfile_Header.Control_Type = (UInt16)(filedata[18] + (filedata[19] << 8));
                srt_fcgfile_Header.Control_Class = filedata[20];
                srt_fcgfile_Header.Reserved0 = filedata[21];
                srt_fcgfile_Header.Hardware_Version = filedata[22];
                byte[] sztemp = new byte[4];
                Array.Copy(filedata, 23, sztemp, 0, 4);
                // Bytes 23 to 26 become the FPGA version as hex text, which is what the tabs show
                // as the file's version.
                srt_fcgfile_Header.Fpga_Version = GobalData.BytesToHexString(sztemp, sztemp.Length, true);
                srt_fcgfile_Header.Firmware_Location = filedata[27];
                srt_fcgfile_Header.Chip_Type = filedata[28];
                srt_fcgfile_Header.Reserved1 = filedata[29];
                srt_fcgfile_Header.Reserved2 = filedata[30];
                // Bin_Length and Bin_CheckNum are four-byte little-endian values at offsets 31 and
                // 35. The uint casts keep the shift by 24 unsigned, so a top byte of 0x80 gives
                // 0x80000000 rather than a negative int.
                srt_fcgfile_Header.Bin_Length = filedata[31] + ((uint)filedata[32] << 8)
                    + ((uint)filedata[33] << 16) + ((uint)filedata[34] << 24);
                srt_fcgfile_Header.Bin_CheckNum = filedata[35] + ((uint)filedata[36] << 8)
                    + ((uint)filedata[37] << 16) + ((uint)filedata[38] << 24);

                byte[] szTempName = new byte[19];
                Array.Copy(filedata, 39, szTempName, 0, szTempName.Length);
                // Bytes 39 to 57 are read as a 19-character ASCII creation time.
                srt_fcgfile_Header.Create_Time = System.Text.Encoding.ASCII.GetString(szTempName);

                bReturn = true;

            }
            catch
            {
                bReturn = false;
            }

            return bReturn;
        }

        #endregion
        #region 更新显示屏固件
        /// <summary>
        /// 点击更新控制器固件按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Update_Click(object sender, EventArgs e)
        {

            String sTempInfo = GobalData.allcatalog.GetString("Prompt");
            string showInfo = GobalData.allcatalog.GetString("After the firmware update, the controller may be deleted of all the program information, continue?");
            // The update goes ahead only after the user confirms the warning. Cancel leaves every
            // button and field unchanged.
            DialogResult result = MessageBox.Show(showInfo, sTempInfo, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {

                //申请通讯对象
                if (m_Led_Comm == null)
                {
                    // One YBLedPubComm is created on first use and reused by every later command
                    // in this dialog.
                    m_Led_Comm = new YBLedPubComm();
                }
                // All communication buttons are disabled before the thread starts, so no second
                // command can begin until DefWndProc sees a finishing status.
                SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);

                //赋值屏参
                m_screensendinfo.yb_screen = m_ybscreen;
                // hwnd is the window that the worker's SEND_STATUS_MSG messages are sent to.
                m_screensendinfo.hwnd = this.Handle;
                m_screensendinfo.ledcomm_threadtype = LedCommThreadType.UpdateApp;
                // The .md5 path comes from the read-only text box, which only
                // btn_OpenRelFile_Click fills.
                m_firmware_md5file = txtbox_FirmwareName.Text;
                // The target folder on the card is a slash, then the configured SD root, then a
                // fixed update folder ending in a slash.
                m_sd_app_aim_path = "/" + GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root + @"/onbonbx/update/";               
                // The thread is stored on the screen object, and DefWndProc clears it when a
                // finish with the matching GUID arrives.
                m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Update_Firmware));
                m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行
            }
        }
        #endregion

        #region 检查显示屏控制器固件版本
        /// <summary>
        /// 点击检查控制器固件版本按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Check_Click(object sender, EventArgs e)
        {

            //申请通讯对象
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }
            SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);

            //赋值屏参
            m_screensendinfo.yb_screen = m_ybscreen;
            m_screensendinfo.hwnd = this.Handle;
            // The thread type tells DefWndProc to copy the app, XSer, version and time values from
            // the reply.
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.QueryCurFirmwareInfo;
            m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Check_Firmwaer_Version));
            m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行
        }
        #endregion


        #region 更新接收卡固件
        /// <summary>
        /// 点击更新接收卡固件按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Update_RC_Click(object sender, EventArgs e)
        {
            //申请通讯对象
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }


            // The path is re-read from the text box and must still exist. If it does not, the
            // click does nothing and shows no message.
            m_firmware_rc = txtbox_FirmwareName_RC.Text;
            //判断文件是否存在
            if (System.IO.File.Exists(m_firmware_rc) == true)
            {
                SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);
                //赋值屏参
                m_screensendinfo.yb_screen = m_ybscreen;
                m_screensendinfo.hwnd = this.Handle;
                m_screensendinfo.ledcomm_threadtype = LedCommThreadType.Update_ReceiveCardFirmware;

                m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Screen_RC_UserFirmware));
                m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行
            }
        }
        /// <summary>
        /// 点击查询接收卡按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void Btn_Check_RCList_Click(object sender, EventArgs e)
        {
            // The list is cleared first because DefWndProc appends one row for each card reported.
            lstbox_Cur_RCList.Items.Clear();

            //申请通讯对象
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }
            SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);

            //赋值屏参
            m_screensendinfo.yb_screen = m_ybscreen;
            m_screensendinfo.hwnd = this.Handle;
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.Check_ReceiveCardList;
            m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Check_ReceiveCard_List));
            m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行

        }
        /// <summary>
        /// 点击打开接收卡程序按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_OpenFcgFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog_FcgFile = new OpenFileDialog();
            openfiledialog_FcgFile.Filter = "fcg files(*.fcg)|*.fcg";
            // Only a single .fcg file may be chosen. Cancel leaves the RC tab unchanged.
            openfiledialog_FcgFile.Multiselect = false;

            if (openfiledialog_FcgFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string firmwarename = openfiledialog_FcgFile.FileName;
                    txtbox_FirmwareName_RC.Text = firmwarename;
                    // Update is disabled before parsing, so a failed parse or an exception leaves
                    // it off. The button and the flag move together for SetCommButtonEnabled.
                    btn_Update_RC.Enabled = false;
                    m_bUpdateRC = false;
                    YBXSer.srt_FCG_Header fcgfile_Header;
                    bool bReturn = Parse_FcgFile_Data(firmwarename, out fcgfile_Header);
                    if (bReturn)
                    {

                        // The version shown for the card file is the FPGA version text from the
                        // header.
                        txtbox_Update_Version_RC.Text = fcgfile_Header.Fpga_Version;
                        txtbox_Update_ModiTime_RC.Text = fcgfile_Header.Create_Time;

                        //是否为支持的接收卡类型
                        int rc_element_index = -1;
                        // Support is decided only by the receiving-card list; there is no
                        // comparison with the screen's device type.
                        XmlElement rc_element = YBReceiveCardListXmlTools.Get_rc_type_list_rc_type_from_rc_element(
                            m_rc_type_list_xml, fcgfile_Header.Control_Type, ref rc_element_index);
                        if (rc_element != null)
                        {
                            btn_Update_RC.Enabled = true;
                            m_bUpdateRC = true;
                            //判断将要下载的固件位置
                            if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware0))
                                m_Update_Firmware_Location = Para_Sector1_Type.User_Firmware0;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware1))
                                m_Update_Firmware_Location = Para_Sector1_Type.User_Firmware1;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware2))
                                m_Update_Firmware_Location = Para_Sector1_Type.User_Firmware2;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware3))
                                m_Update_Firmware_Location = Para_Sector1_Type.User_Firmware3;

                            // The location chosen above keeps its previous value, or the enum
                            // default if none was set, when the header byte matches none of the
                            // four User_Firmware values. The card type is saved for the RC worker.
                            m_nUpdate_rc_type = fcgfile_Header.Control_Type;
                            txtbox_DeviceType_RC.Text = rc_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_rctype_list_rc_name).InnerText;
                            txtbox_DeviceType_RC.ForeColor = Color.Black;

                        }
                        else
                        {
                            txtbox_DeviceType_RC.Text = GobalData.allcatalog.GetString("Unknown");
                            txtbox_DeviceType_RC.ForeColor = Color.Red;
                            btn_Update_RC.Enabled = false;
                            m_bUpdateRC = false;
                        }
                    }



                }
                catch
                {
                    // An exception from parsing, the lookup or the XML reads ends here and keeps
                    // the update disabled. Any boxes already written keep their text.
                    btn_Update_RC.Enabled = false;
                    m_bUpdateRC = false;

                }
            }
        }
        #endregion
        #region 刷TC FPGA固件
        /// <summary>
        /// 点击检查控制器FPGA版本按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Check_TC_Click(object sender, EventArgs e)
        {
            lstbox_Cur_RCList.Items.Clear();

            //申请通讯对象
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }
            SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);

            //赋值屏参
            m_screensendinfo.yb_screen = m_ybscreen;
            m_screensendinfo.hwnd = this.Handle;
            // The thread type tells DefWndProc to put the returned FPGA version in
            // txtbox_Cur_FPGAVersion_TC.
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.Check_TC_FirmwareVersion;
            m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Check_TC_FPGAVersion));
            m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行
        }
        /// <summary>
        /// 点击打开控制器FPGA升级程序按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_OpenFcgFile_TC_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfiledialog_FcgFile = new OpenFileDialog();
            openfiledialog_FcgFile.Filter = "fcg files(*.fcg)|*.fcg";
            openfiledialog_FcgFile.Multiselect = false;

            if (openfiledialog_FcgFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string firmwarename = openfiledialog_FcgFile.FileName;
                    txtbox_FirmwareName_TC.Text = firmwarename;
                    btn_Update_TC.Enabled = false;
                    m_bUpdateTC = false;
                    YBXSer.srt_FCG_Header fcgfile_Header;
                    // The same header parser as the RC tab is used, but the file is checked
                    // against the device list instead.
                    bool bReturn = Parse_FcgFile_Data(firmwarename, out fcgfile_Header);
                    if (bReturn)
                    {

                        txtbox_Update_Version_TC.Text = fcgfile_Header.Fpga_Version;
                        txtbox_Update_ModiTime_TC.Text = fcgfile_Header.Create_Time;

                        // The lookup is by controller type, and the matching entry's device_type
                        // must equal the screen's. For example, an entry with device type 5 on a
                        // type 7 screen shows red and stays disabled.
                        XmlElement rel_device_element = YBDeviceListXmlTools.Get_device_list_device_from_controller_type(m_device_list_xml,
                                                    fcgfile_Header.Control_Type, ref m_protocol_ver_index, ref m_device_index);
                        if (rel_device_element != null)
                        {
                            int devicetype_value = System.Convert.ToInt32(rel_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);
                            if (devicetype_value != m_ybscreen.device_type)
                            {
                                txtbox_DeviceType_TC.ForeColor = Color.Red;
                                btn_Update_TC.Enabled = false;
                                m_bUpdateTC = false;
                            }
                            else
                            {
                                txtbox_DeviceType_TC.ForeColor = Color.Black;
                                btn_Update_TC.Enabled = true;
                                m_bUpdateTC = true;
                            }
                            // The firmware location below is recorded even when the types differ,
                            // but it is only sent once Update is enabled.
                            txtbox_DeviceType_TC.Text = rel_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText;

                            //判断将要下载的固件位置
                            if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware0))
                                m_Update_Firmware_Location_TC = Para_Sector1_Type.User_Firmware0;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware1))
                                m_Update_Firmware_Location_TC = Para_Sector1_Type.User_Firmware1;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware2))
                                m_Update_Firmware_Location_TC = Para_Sector1_Type.User_Firmware2;
                            else if (fcgfile_Header.Firmware_Location == Convert.ToByte(Para_Sector1_Type.User_Firmware3))
                                m_Update_Firmware_Location_TC = Para_Sector1_Type.User_Firmware3;

                        }
                        else
                        {
                            // A controller type missing from the device list shows Unknown in red
                            // and blocks the update.
                            txtbox_DeviceType_TC.Text = GobalData.allcatalog.GetString("Unknown");
                            txtbox_DeviceType_TC.ForeColor = Color.Red;
                            btn_Update_TC.Enabled = false;
                            m_bUpdateTC = false;
                        }

                    }

                }
                catch
                {
                    // An exception from the lookup, the conversion or the XML reads keeps the FPGA
                    // update disabled.
                    btn_Update_TC.Enabled = false;
                    m_bUpdateTC = false;
                }


            }
        }
        /// <summary>
        /// 点击更新控制器FPGA固件按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Update_TC_Click(object sender, EventArgs e)
        {
            //申请通讯对象
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }


            // The path is re-read from the text box and must still exist. If it does not, the
            // click silently does nothing.
            m_firmware_tc = txtbox_FirmwareName_TC.Text;
            //判断文件是否存在
            if (System.IO.File.Exists(m_firmware_tc) == true)
            {
                SetCommButtonEnabled(false, m_bUpdateButtongEnabled, m_bUpdateTC, m_bUpdateRC);
                //赋值屏参
                m_screensendinfo.yb_screen = m_ybscreen;
                m_screensendinfo.hwnd = this.Handle;
                m_screensendinfo.ledcomm_threadtype = LedCommThreadType.Update_TC_Firmware;

                m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Screen_TC_UserFirmware));
                m_screensendinfo.yb_screen.sendthread.Start(); //线程开始执行
            }
        }
        #endregion

        private void chekbox_TC_Acitve_CheckedChanged(object sender, EventArgs e)
        {
            // The value is passed when the worker calls YB_Comm_Send_Screen_TC_UserFirmware.
            // Changes after that call do not reach an update already running.
            m_bReConfig_TC = chekbox_TC_Acitve.Checked;
        }

        private void chekbox_RC_Acitve_CheckedChanged(object sender, EventArgs e)
        {
            // The value is passed when the worker calls YB_Comm_Send_Screen_RC_UserFirmware.
            // Changes after that call do not reach an update already running.
            m_bReConfig_RC = chekbox_RC_Acitve.Checked;
        }

        #region 恢复出厂固件
        /// <summary>
        ///  点击恢复出厂固件按钮
        /// </summary>
        /// <param name="sender">object类型参数</param>
        /// <param name="e">EventArgs类型参数</param>
        private void btn_Restore_Click(object sender, EventArgs e)
        {
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }
            m_screensendinfo.yb_screen = m_ybscreen;
            uint dwhand = 0;
            YQLedNetServerLib.return_type ack = new YQLedNetServerLib.return_type();
            YQLedNetServerLib.YQ_LedNet_PingInfo pinginfo = new YQLedNetServerLib.YQ_LedNet_PingInfo();
            string log = "";
            // Runs on the UI thread without disabling buttons or posting status, so the form waits
            // for login, restore and logout to finish.
            if (m_Led_Comm.YB_LedNet_Login(m_screensendinfo, ref dwhand, ref ack, ref pinginfo, true, ref log))
            {
                // The restore uses GobalData.g_ledcomm with the handle from this login and the
                // default timeout. Logout follows only when login succeeded.
                GobalData.g_ledcomm.YQ_Conf_RestoreFactorySettings(dwhand, GobalData.DEFULT_TIMEOUT_SEC, ref ack);
                m_Led_Comm.YB_LedNet_Logout(m_screensendinfo, dwhand, ref ack);
            }
        }
        #endregion
    }
}
