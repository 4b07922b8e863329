/*
 * Menu and toolbar handlers of the main window that act on LED screens. Most of them find the
 * screen by passing the program tree's selected node to GobalData.GetScreenNode and casting that
 * node's Tag to YBScreen; the group handlers instead let the user pick several screens in
 * Fm_Screen. The handler then opens a dialog or packs a YBScreenSendInfo and passes it to
 * YB_FmMain_Create_LedComm_Thread. Most actions that change a device first show Fm_Password and
 * continue only when that dialog closed modally. Device capabilities such as scan_yq,
 * send_port_count and support_receiver are read from the device-list XML entry that matches
 * screen.device_type. Background work reports back through BeginInvoke helpers, and many items
 * simply forward to another handler with null arguments.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing;
using System.Xml;

using ValneFen.YBProgram;

namespace ValneFen
{
    public partial class FmMain_v2 : Form, IMessageFilter
    {
        /// <summary>
        /// Refreshes the selected screen's scan_yq and send_port_count from the device-list entry
        /// for its device_type before opening Fm_Firmware, so the dialog works with the
        /// capabilities of the current device type. Any exception is caught and written to the
        /// error log and is not shown to the user. That includes a missing XML node or non-numeric
        /// text passed to Convert.ToInt32.
        /// </summary>
        private void firmwareMaintenanceToolStripMenuItem_Click(object sender, EventArgs e)
        {/**************固件维护*****************/
            try
            {
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                // GetScreenNode maps whatever node is selected to its screen node. A null result
                // means no screen applies, so the handler stops after the message.
                TreeNode screennode = GobalData.GetScreenNode(treenode);
                if (screennode == null)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Scene Node!"));
                    return;
                }

                YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;
                int device_type_index = -1;
                int list_devie_type_index = -1;

                // The lookup fills both index variables by reference and returns the matching
                // device element. The settings below are read from its child nodes using the XPath
                // constants in YBProgramInfoXmlString. If a child is missing, reading InnerText
                // throws, and the catch block handles it.
                System.Xml.XmlElement deviceXmlelem = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, screen.device_type, ref device_type_index, ref list_devie_type_index);

                screen.scan_yq = Convert.ToInt32(deviceXmlelem.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);

                //发送接收卡显示设备最大宽度
                screen.send_port_count = Convert.ToInt32(deviceXmlelem.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

                // The password dialog gates the firmware dialog. If it did not close through its
                // modal path, the handler returns at once. Only close results 0 and 1 open
                // Fm_Firmware, and any other result ends the handler without action.
                Fm_Password passForm = new Fm_Password();
                passForm.Icon = this.Icon;
                passForm.ShowDialog();

                if (!passForm.m_bModalClose)
                {
                    return;
                }
                else
                    if (passForm.m_nCloseResult == 0
                        || passForm.m_nCloseResult == 1)
                    {
                        // Fm_Firmware receives the form's own m_device_list_xml, while the lookup
                        // above used GobalData.g_device_list_xml.
                        Fm_Firmware dlg = new Fm_Firmware(screen, m_device_list_xml);
                        dlg.Icon = this.Icon;

                        dlg.ShowDialog();
                    }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "deviceToolStripMenuItem_Click", ex.Message);
            }
        }     

        /// <summary>
        /// Opens the font library manager on the project's soft XML file. ShowDialog is modal, so
        /// the handler returns only after the manager closes.
        /// </summary>
        private void toolStripButton_FontLibs_Click(object sender, EventArgs e)
        {/***********安装字库***********************/
            try
            {
                FontLibManager fontLibsForm = new FontLibManager(g_yb_appsoft_project_program_soft_xml_file);
                fontLibsForm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "toolStripButton_FontLibs_Click", ex.Message);
            }
        }

        /// <summary>
        /// Opens Fm_DisplaySingle for the selected screen. Switch changes made in the dialog reach
        /// fm_displaySingle_LedCardDisplaySwitchChanged while the dialog is open.
        /// </summary>
        private void toolStripButton_ScreenSwitch_Click(object sender, EventArgs e)
        {/***********场景调度***********************/
            try
            {
                TreeNode treeNode_ = g_YB_Program_TreeView.SelectedNode;
                TreeNode screenNode = GobalData.GetScreenNode(treeNode_);
                if (screenNode == null)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                    return;
                }
                YBProgram.YBScreen screen = (YBProgram.YBScreen)screenNode.Tag;
                Fm_DisplaySingle displaySingleForm = new Fm_DisplaySingle(screen);
                //子窗口里的数据绑定到父窗口的用户控件                
                displaySingleForm.Icon = this.Icon;
                // The subscription lasts only while the modal dialog is open. ShowDialog blocks,
                // so the removal below runs after the dialog closes.
                displaySingleForm.LedCardDisplaySwitchChanged += new Fm_DisplaySingle.LedCardDisplaySwitchChangedHandler(fm_displaySingle_LedCardDisplaySwitchChanged);
                //显示子窗体                
                displaySingleForm.ShowDialog();
                // A new delegate instance is enough to unsubscribe, because delegate equality
                // compares the target object and the method, not the instance.
                displaySingleForm.LedCardDisplaySwitchChanged -= new Fm_DisplaySingle.LedCardDisplaySwitchChangedHandler(fm_displaySingle_LedCardDisplaySwitchChanged);
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripButton_ScreenSwitch_Click", ex.Message);
            }
        }
        /// <summary>
        /// Event handler for Fm_DisplaySingle. It stores the two-dimensional switch table in
        /// g_yb_cur_screen_switch_val and clears g_yb_program_saved. It then starts a ScreenSwitch
        /// send thread for the screen the dialog passed in, which need not be the tree's current
        /// selection.
        /// </summary>
        private void fm_displaySingle_LedCardDisplaySwitchChanged(YBProgram.YBScreen screen, string[,] display_switch_val)
        {
            g_yb_cur_screen_switch_val = display_switch_val;

            g_yb_program_saved = false;
            YBProgram.YBScreenSendInfo send_info = new YBProgram.YBScreenSendInfo();

            send_info.yb_screen = screen;
            send_info.ledcomm_threadtype = LedCommThreadType.ScreenSwitch;

            YB_FmMain_Create_LedComm_Thread(send_info);
        }
        /// <summary>
        /// Opens Fm_Setup_Bright on the soft XML file for group brightness. The title joins two
        /// localized strings with a dash, for example "Group adjust brightness-Select Screen" in
        /// English.
        /// </summary>
        private void brightnessToolStripMenuItem_Click(object sender, EventArgs e)
        {/***********群组参数调节***********************/
            try
            {
                string szTitle = GobalData.allcatalog.GetString("Group adjust brightness") + "-" + GobalData.allcatalog.GetString("Select Screen");
                Fm_Setup_Bright brightForm = new Fm_Setup_Bright(g_yb_appsoft_project_program_soft_xml_file, 1);
                brightForm.Text = szTitle;
                brightForm.Icon = this.Icon;
                brightForm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "brightnessToolStripMenuItem_Click", ex.Message);
            }
        }
        /// <summary>
        /// Two-step modal flow. Fm_Screen picks screens; if its YBScreens array is non-null, the
        /// picker is disposed and Fm_GroupStatus_Timing opens on that array. The picker's
        /// DialogResult is not read here: only a null YBScreens ends the flow, and in that case the
        /// picker is disposed too.
        /// </summary>
        private void timingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form screenForm = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, false);
                screenForm.ShowDialog();
                if (screenForm != null)
                {
                    // The array is taken before Dispose, so the timing form still receives it
                    // after the picker is released.
                    YBProgram.YBScreen[] screens = ((Fm_Screen)screenForm).YBScreens;
                    if (((Fm_Screen)screenForm).YBScreens != null)
                    {
                        screenForm.Dispose();
                        Fm_GroupStatus_Timing groupTimingForm = new Fm_GroupStatus_Timing(screens);
                        groupTimingForm.ShowDialog();
                    }
                    else
                    {
                        screenForm.Dispose();
                    }
                }
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "timingToolStripMenuItem_Click", ex.Message);
            }
        }

        /// <summary>
        /// Saves the current group node info first so the schedule dialog opens on the latest
        /// values, then rebuilds the whole program tree after the dialog closes. If no screen node
        /// is selected, GetScreenNode's null result makes the Tag access throw. The catch then logs
        /// it and no dialog opens.
        /// </summary>
        private void screenSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {/**************定时调度*****************/
            try
            {
                //把画面当前参数保存到XML结点表中
                FmMain_Save_Group_Node_Info();

                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                TreeNode screennode = GobalData.GetScreenNode(treenode);
                YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;

                string szTitle = GobalData.allcatalog.GetString("Group time for switch") + "-" + GobalData.allcatalog.GetString("Select Screen");

                // The dialog receives the soft XML file plus the program list, scan resource and
                // schedule folders. The fourth argument, 1, is passed as given.
                Fm_Setup_Display switchForm = new Fm_Setup_Display(g_yb_appsoft_project_program_soft_xml_file, g_yb_appsoft_project_programlist_path, g_yb_appsoft_project_program_resource_scan_path, 1, g_yb_appsoft_project_program_resource_schedules_path);
                switchForm.Icon = this.Icon;
                switchForm.Text = szTitle;
                switchForm.ShowDialog();

                // The tree is cleared and reloaded from g_yb_appsoft_project_program_soft_xml_file
                // so it shows whatever the dialog saved to that file. The loader receives the
                // previously selected screen and fills the new XmlDocument by reference.
                // YB_Update_Screen_Image_Key then refreshes the node images.
                g_YB_Program_TreeView.Nodes.Clear();
                System.Xml.XmlDocument xmlProgram = new System.Xml.XmlDocument();
                YB_FmMain_OnLoad_Program_TreeView_By_Soft_Program_XML(g_yb_appsoft_project_program_soft_xml_file, screen, ref xmlProgram);
                YB_Update_Screen_Image_Key();

            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "screenSwitchToolStripMenuItem_Click", ex.Message);
            }
        }
        

        /// <summary>
        /// Performs the same action as toolStripButton_FontLibs_Click but logs failures under its
        /// own name.
        /// </summary>
        private void fontLibsInstallToolStripMenuItem_Click(object sender, EventArgs e)
        {/**************安装字库*****************/
            try
            {
                FontLibManager fontLibsForm = new FontLibManager(g_yb_appsoft_project_program_soft_xml_file);
                fontLibsForm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "fontLibsInstallToolStripMenuItem_Click", ex.Message);
            }
        }

        /// <summary>
        /// Opens the video conversion dialog with this form as its constructor argument. There is
        /// no try/catch here, so any exception leaves the click handler.
        /// </summary>
        private void videoConvertToolStripMenuItem_Click(object sender, EventArgs e)
        {/**************视频转换*****************/
            Fm_VideoConvert dlg = new Fm_VideoConvert(this);
            dlg.Icon = this.Icon;

            dlg.ShowDialog();
        }

        /// <summary>
        /// Builds SetLogo send info for the selected screen and opens Fm_Logo with it. While the
        /// dialog is shown, its LedCardSetLogoChanged event is routed to
        /// fmLogo_LedCardSetLogoChanged, which starts the send thread.
        /// </summary>
        private void logoSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {/**************开机Logo*****************/
            TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
            TreeNode screennode = GobalData.GetScreenNode(treenode);
            if (screennode == null)
            {
                MessageBox.Show(GobalData.allcatalog.GetString("Please select a screen node"));
                return;
            }

            YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;
            YBProgram.YBScreenSendInfo screen_info = new YBProgram.YBScreenSendInfo();
            screen_info.yb_screen = screen;
            screen_info.ledcomm_threadtype = LedCommThreadType.SetLogo;

            Fm_Logo fmlogo = new Fm_Logo(screen_info);
            fmlogo.Icon = this.Icon;
            // m_FmLogo keeps a reference to the dialog, and this handler does not clear it after
            // the dialog closes.
            m_FmLogo = fmlogo;
            fmlogo.LedCardSetLogoChanged += new Fm_Logo.LedCardSetLogoChangedHandler(fmLogo_LedCardSetLogoChanged);
            fmlogo.ShowDialog();
            fmlogo.LedCardSetLogoChanged -= new Fm_Logo.LedCardSetLogoChangedHandler(fmLogo_LedCardSetLogoChanged);
        }
        /// <summary>
        /// Passes the send info raised by Fm_Logo straight to the communication thread. The thread
        /// type is therefore whatever that info object holds when the event fires.
        /// </summary>
        private void fmLogo_LedCardSetLogoChanged(YBProgram.YBScreenSendInfo sendinfo)
        {
            YB_FmMain_Create_LedComm_Thread(sendinfo);
        }

        /// <summary>
        /// Forwards to userManageToolStripMenuItem_Click with null sender and arguments.
        /// </summary>
        private void userManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {/*************用户管理*********************/
            userManageToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// The parameter-publishing item forwards to deviceToolStripMenuItem_Click with null sender
        /// and arguments.
        /// </summary>
        private void setScreenParamtersToolStripMenuItem_Click(object sender, EventArgs e)
        {/*************发布参数*********************/
            deviceToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Sends the screen parameters through m_Led_Comm. The method does not create that object,
        /// so it must already exist when this runs.
        /// </summary>
        private void Thread_Send_Screen_Parameters(YBProgram.YBScreenSendInfo screensendinfo)
        {
            m_Led_Comm.YB_Comm_Send_Screen_Parameters(screensendinfo);
        }

        /// <summary>
        /// Re-reads scan_yq from the device list and asks for the password. On close result 0 or 1
        /// it clears the status label and starts a ScreenParameters send thread. With no screen
        /// selected it returns without a message.
        /// </summary>
        private void resetScreenParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
            TreeNode screennode = GobalData.GetScreenNode(treenode);
            if (screennode == null)
            {
                return;
            }
            YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;

            int device_type_index = -1;
            int list_devie_type_index = -1;
            System.Xml.XmlElement deviceXmlelem = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, screen.device_type, ref device_type_index, ref list_devie_type_index);

            screen.scan_yq = Convert.ToInt32(deviceXmlelem.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);

            Fm_Password passForm = new Fm_Password();
            passForm.Icon = this.Icon;
            passForm.ShowDialog();

            if (!passForm.m_bModalClose)
            {
                return;
            }
            else
                if (passForm.m_nCloseResult == 0
                    || passForm.m_nCloseResult == 1)
                {
                    YBProgram.YBScreenSendInfo screensendinfo = new YBProgram.YBScreenSendInfo();
                    screensendinfo.yb_screen = screen;
                    screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenParameters;
                    // The window handle is stored in this send info. The turn-on, turn-off and
                    // logo send infos built in this class leave hwnd unset.
                    screensendinfo.hwnd = this.Handle;

                    StatusLabel_StatusInfo.Text = "";
                    YB_FmMain_Create_LedComm_Thread(screensendinfo);
                }

        }
        private void Set_Screen_Display()
        {

        }
        /// <summary>
        /// Configures display parameters synchronously on the UI thread. After the password check
        /// it reads receiver support and the send-port count from the device list and, when scan_yq
        /// is 1, resolves the SD card folder over FTP. It logs in to the controller and hands
        /// paths, credentials and the GobalData FPGA and RM callbacks to YBLedSmartScan. Finally it
        /// reloads the transmit info, logs out and reports progress through SEND_STATUS_MSG
        /// messages to this window.
        /// </summary>
        private void displayParameterConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {/***********显示设定***********************/
            TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
            TreeNode screennode = GobalData.GetScreenNode(treenode);
            if (screennode == null)
            {
                return;
            }
            YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;
            YBProgram.YBScreenSendInfo send_info = new YBProgram.YBScreenSendInfo();
            send_info.yb_screen = screen;
            send_info.hwnd = this.Handle;
            // connectid stays 0 unless the login call fills it. The catch block logs out with
            // whatever value it holds at that point.
            uint connectid = 0;
            YQLedNetServerLib.return_type ret = new YQLedNetServerLib.return_type();

            Fm_Password passForm = new Fm_Password();
            passForm.Icon = this.Icon;
            passForm.ShowDialog();

            if (!passForm.m_bModalClose)
            {
                return;
            }
            else
                if (passForm.m_nCloseResult == 0
                    || passForm.m_nCloseResult == 1)
                {
                    string firstcardrootpath;
                    int cardwidth = 0;

                    GobalData.My_lParam my_lparam = new GobalData.My_lParam();
                    // Creates m_Led_Comm if no instance exists yet, because the FTP, login and
                    // logout calls below use it directly on this thread.
                    if (m_Led_Comm == null)
                    {
                        m_Led_Comm = new YBLedPubComm();
                    }

                    try
                    {
                        int device_type_index = -1;
                        int list_devie_type_index = -1;
                        // The device-list argument here is the form's m_device_list_xml, not
                        // GobalData.g_device_list_xml as in the other handlers.
                        System.Xml.XmlElement deviceXmlelem = YBDeviceListXmlTools.Get_device_list_device_from_device_type(m_device_list_xml, screen.device_type, ref device_type_index, ref list_devie_type_index);

                        int support_receiver = Convert.ToInt32(deviceXmlelem.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText);
                        int send_port_count = Convert.ToInt32(deviceXmlelem.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);
                        screen.send_port_count = send_port_count;
                        // A support_receiver value of 1 marks the screen as using a receiving
                        // card; any other value clears breceivecard.
                        if (support_receiver == 1)
                        {
                            screen.breceivecard = true;
                        }
                        else
                        {
                            screen.breceivecard = false;
                        }
                        // Card width depends on a different test than the receiver flag: only 0
                        // selects soft_width. For example, a value of 2 leaves breceivecard false
                        // yet still takes the width from ybtx.MaxWidth.
                        if (support_receiver == 0)
                        {
                            cardwidth = screen.soft_width;
                        }
                        else
                        {
                            cardwidth = screen.ybtx.MaxWidth;
                        }
                        string firstcardsavepath = "";
                        bool ConnectRet = false;
                        // The SD folder is looked up over FTP only when scan_yq is 1. If that
                        // lookup fails, the configured SDCard_Root is used; for any other scan_yq,
                        // firstcardsavepath keeps its initial value.
                        if (screen.scan_yq == 1)
                        {
                            ConnectRet = m_Led_Comm.YB_FtpServer_Create_Dir(send_info, "/onbonbx/backend/", ref firstcardsavepath, true);
                            if (ConnectRet == false)
                            {
                                firstcardsavepath = GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root;

                            }
                        }
                        UInt32 language = (UInt32)GobalData.gdata_yb_language_type_enum;
                        // Example: with firstcardsavepath "sd", the controller-side root becomes
                        // "/sd/onbonbx/backend/".
                        firstcardrootpath = @"/" + firstcardsavepath + "/onbonbx/backend/";//屏端sd卡路径
                        // binrootpath is the SmartScan folder under the application's start
                        // directory and ends with a backslash.
                        string binrootpath = Application.StartupPath + "\\SmartScan\\";
                        string receivecardpath = screen.receivecard_path;
                        string scancardpath = screen.scan_path;

                        string strSendInfo = "";
                        string strFailed = GobalData.allcatalog.GetString(" failed!");
                        string strSuccessed = GobalData.allcatalog.GetString(" successed!");
                        // Each SendMessage call passes my_lparam by reference together with
                        // screen.csGuid. The same object therefore carries the thread type, the
                        // latest text and finally the send status to this window.
                        my_lparam.CommThreadType = LedCommThreadType.DisplayParameters;
                        strSendInfo = GobalData.allcatalog.GetString("Establish communication with the controller");
                        my_lparam.szShowInfo = strSendInfo + " ......";
                        GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, screen.csGuid, ref my_lparam);

                        YQLedNetServerLib.YQ_LedNet_PingInfo ping_info = new YQLedNetServerLib.YQ_LedNet_PingInfo();
                        string apMac = "";
                        // The login result goes into ConnectRet, which later decides both the
                        // logout and the final status. On failure, the status text shown is
                        // whatever apMac holds after the call.
                        ConnectRet = m_Led_Comm.YB_LedNet_Login(send_info, ref connectid, ref ret, ref ping_info,false,ref apMac);
                        if (!ConnectRet || ret.r_status != 0)
                        {
                            my_lparam.szShowInfo = apMac;
                            GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, screen.csGuid, ref my_lparam);
                        }
                        else
                        {
                            strSendInfo = GobalData.allcatalog.GetString("Login controller");
                            my_lparam.szShowInfo = strSendInfo + " ......";
                            my_lparam.szShowInfo = strSendInfo + strSuccessed;

                            GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, screen.csGuid, ref my_lparam);
                        }

                        // The FTP target depends on network_mode. Mode 0 uses screen.ip on port
                        // 21, mode 1 uses ftp_ip with ftp_port, and mode 2 uses the ddns name on
                        // port 21. Any other mode keeps the initial screen.ip and 21.
                        string panelip = screen.ip;
                        int panelport = 21;
                        if (screen.network_mode == 0)
                        {
                            panelip = screen.ip;
                            panelport = 21;
                        }
                        else
                            if (screen.network_mode == 1)
                            {
                                panelip = screen.ftp_ip;
                                panelport = screen.ftp_port;
                            }
                            else
                                if (screen.network_mode == 2)
                                {
                                    panelip = screen.ddns;
                                    panelport = 21;
                                }

                        // All settings go in as a single call, and nothing it returns is checked
                        // here. The success or failure reported below therefore rests on the login
                        // result alone.
                        YBLedSmartScan.YB_ScreenDisplayParametersConfig((int)language, send_port_count, (byte)screen.network_mode, connectid, binrootpath, receivecardpath, scancardpath, panelip, panelport, firstcardrootpath, screen.user, screen.pwd, cardwidth,support_receiver,GobalData.g_FPGA_Reset_Callback, GobalData.g_FPGA_SetCommWaitTimeOut_Callback, GobalData.g_FPGA_SendPassTrough_Callback, GobalData.g_FPGA_UpdateSyncScanParas_Callback, GobalData.g_RMUpdateScreenFile_Callback, GobalData.g_RMGetFileDownloadState_Callback, GobalData.g_RMSyncData_Callback);
                        // The receive-card and scan files may have been changed during
                        // configuration, so the transmit info is read back from those paths
                        // afterwards. RefreshScreenDisplayMode below then works from the refreshed
                        // screen.
                        screen.ybtx = TxcXmlTools.Get_Tx_Info(screen.receivecard_path, screen.scan_path);

                        // Logout and the final status depend only on ConnectRet; ret.r_status is
                        // not consulted at this point.
                        if (ConnectRet)
                        {
                            m_Led_Comm.YB_LedNet_Logout(send_info, connectid, ref ret);
                        }
                        if (!ConnectRet)
                        {
                            my_lparam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        }
                        else
                        {
                            my_lparam.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                        }
                        GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, screen.csGuid, ref my_lparam);
                        //显示屏幕上下颠倒
                        RefreshScreenDisplayMode(screen);

                    }
                    catch (System.Exception)
                    {
                        // On any exception the status is reported as failed and a logout is
                        // attempted with the current connectid. An exception thrown by that logout
                        // itself would leave this handler.
                        my_lparam.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                        m_Led_Comm.YB_LedNet_Logout(send_info, connectid, ref ret);
                        GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, screen.csGuid, ref my_lparam);
                    }
                }
                else
                {
                    return;
                }
        }

        /// <summary>
        /// Opens Fm_NetParams with the selected screen, the program tree and a freshly opened group
        /// screen XML document, with m_bModeLocked set. After the password dialog only
        /// m_bModalClose is tested, so its close result does not affect whether the network dialog
        /// opens.
        /// </summary>
        private void controllerIPConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {/***********控制器IP配置***********************/
            try
            {
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                TreeNode screennode = GobalData.GetScreenNode(treenode);
                if (screennode == null)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                    return;
                }

                YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;
                Fm_Password passForm = new Fm_Password();
                passForm.Icon = this.Icon;
                passForm.ShowDialog();

                if (!passForm.m_bModalClose)
                {
                    return;
                }

                System.Xml.XmlDocument save_to_xmldoc = null;
                // Open_Group_Screen_XML fills save_to_xmldoc by reference from the soft XML file.
                // The dialog receives both the document and the file path.
                YBScreenXmlTools.Open_Group_Screen_XML(ref save_to_xmldoc, g_yb_appsoft_project_program_soft_xml_file);
                Fm_NetParams dlg = new Fm_NetParams(screen, this.g_YB_Program_TreeView, save_to_xmldoc, g_yb_appsoft_project_program_soft_xml_file);
                dlg.Icon = this.Icon;
                dlg.m_bModeLocked = true;
                dlg.ShowDialog();
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "deviceToolStripMenuItem_Click", ex.Message);
            }
        }
        /// <summary>
        /// Follows the same pattern as the controller IP handler but opens Fm_NetMAC and sets no
        /// mode lock. Here too, only a modal close of the password dialog is required.
        /// </summary>
        private void mACAddressConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
                TreeNode screennode = GobalData.GetScreenNode(treenode);
                if (screennode == null)
                {
                    MessageBox.Show(GobalData.allcatalog.GetString("Please Select a Screen Node!"));
                    return;
                }

                YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;
                Fm_Password passForm = new Fm_Password();
                passForm.Icon = this.Icon;
                passForm.ShowDialog();

                if (!passForm.m_bModalClose)
                {
                    return;
                }

                System.Xml.XmlDocument save_to_xmldoc = null;
                YBScreenXmlTools.Open_Group_Screen_XML(ref save_to_xmldoc, g_yb_appsoft_project_program_soft_xml_file);
                Fm_NetMAC dlg = new Fm_NetMAC(screen, this.g_YB_Program_TreeView, save_to_xmldoc, g_yb_appsoft_project_program_soft_xml_file);
                dlg.Icon = this.Icon;

                dlg.ShowDialog();
            }
            catch (System.Exception ex)
            {
                g_YB_ErrorLog.YB_WriterLog("FmMain", "deviceToolStripMenuItem_Click", ex.Message);
            }
        }

        private void checkTheScreenStateToolStripMenuItem_Click(object sender, EventArgs e)
        {        
        }

        /// <summary>
        /// Forwards to the toolbar brightness button handler.
        /// </summary>
        private void adjustBrightnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
        toolStripButton_Adjust_Brightness_Click(null,null);
        }

        /// <summary>
        /// Forwards to the toolbar volume button handler.
        /// </summary>
        private void volumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
        toolStripButton_Volume_Click(null,null);
        }

        /// <summary>
        /// Forwards to the toolbar system-time correction handler.
        /// </summary>
        private void timingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            toolStripButton_SysTime_Correct_Click(null,null);
        }

        /// <summary>
        /// Starts a ScreenTurnOn send thread for the selected screen. With no screen selected it
        /// only writes a hint to the status label instead of showing a message box.
        /// </summary>
        private void turnOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
            TreeNode screennode = GobalData.GetScreenNode(treenode);
            if (screennode == null)
            {
                StatusLabel_StatusInfo.Text = GobalData.allcatalog.GetString("Please select a screen node");
                return;
            }

            YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;

            YBProgram.YBScreenSendInfo screensendinfo = new YBProgram.YBScreenSendInfo();
            screensendinfo.yb_screen = screen;
            screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenTurnOn;

            // The button stays disabled until the send thread calls
            // YB_FmMain_Set_Button_TurnOn_Enable. This prevents a second turn-on for the same
            // request while one is running.
            turnOnToolStripMenuItem.Enabled = false;

            YB_FmMain_Create_LedComm_Thread(screensendinfo);
        }
        /// <summary>
        /// Re-enables the turn-on item from any thread. BeginInvoke queues the change on the thread
        /// that owns the form, because toolstrip items must be changed there, and it does not block
        /// the calling thread.
        /// </summary>
        private void YB_FmMain_Set_Button_TurnOn_Enable()
        {

            MethodInvoker mi = delegate()
            {
                turnOnToolStripMenuItem.Enabled = true;
            };
            this.BeginInvoke(mi);
        }
        /// <summary>
        /// Mirrors turn-on with ScreenTurnOff and the turn-off menu item.
        /// </summary>
        private void turnOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode treenode = g_YB_Program_TreeView.SelectedNode;
            TreeNode screennode = GobalData.GetScreenNode(treenode);
            if (screennode == null)
            {
                StatusLabel_StatusInfo.Text = GobalData.allcatalog.GetString("Please select a screen node");
                return;
            }

            YBProgram.YBScreen screen = (YBProgram.YBScreen)screennode.Tag;

            YBProgram.YBScreenSendInfo screensendinfo = new YBProgram.YBScreenSendInfo();
            screensendinfo.yb_screen = screen;
            screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenTurnOff;

            // The same rule applies as for turn-on: the button is re-enabled only through
            // YB_FmMain_Set_Button_TurnOff_Enable.
            turnOffToolStripMenuItem.Enabled = false;

            YB_FmMain_Create_LedComm_Thread(screensendinfo);
        }
        /// <summary>
        /// Counterpart of YB_FmMain_Set_Button_TurnOn_Enable for the turn-off item, queued the same
        /// way through BeginInvoke.
        /// </summary>
        private void YB_FmMain_Set_Button_TurnOff_Enable()
        {

            MethodInvoker mi = delegate()
            {
                turnOffToolStripMenuItem.Enabled = true;
            };
            this.BeginInvoke(mi);
        }
        /// <summary>
        /// Forwards to the toolbar screen-switch handler, so it needs a selected screen node in the
        /// same way.
        /// </summary>
        private void timeForSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_ScreenSwitch_Click(null, null);
        }
        /// <summary>
        /// Forwards to the logo settings handler.
        /// </summary>
        private void logoConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {/*************开机logo设置*****************/
            logoSettingsToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Gives the sensor dialog the current config. The edited config is adopted only when the
        /// dialog returns OK and reports SensorStateChanged. It is then copied to both the form
        /// field and GobalData, saved to XML, and the temperature, humidity and noise display is
        /// refreshed.
        /// </summary>
        private void sensorsConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Fm_SensorSettings dlg = new Fm_SensorSettings();
            dlg.Owner = this;
            dlg.Icon = this.Icon;
            dlg.Config = g_YB_AppSoft_Config_Settings;
            if (dlg.ShowDialog() == DialogResult.OK && dlg.SensorStateChanged)
            {
                g_YB_AppSoft_Config_Settings = dlg.Config;
                // Keeping the global copy in step matters because code reads
                // GobalData.gdata_YB_AppSoft_Config_Settings directly, such as the SDCard_Root
                // fallback in display configuration.
                GobalData.gdata_YB_AppSoft_Config_Settings = g_YB_AppSoft_Config_Settings;
                YB_FmMain_Save_Config_Settings_Xml_Doc();
                FmMain_Temperature_Humidity_Noise_Visable();
            }
        }

        private void installFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /***********安装字库*********************/
            toolStripButton_FontLibs_Click(null, null);
        }
        #region Dual Color Function
        /// <summary>
        /// Publishing a group program forwards to the group management handler.
        /// </summary>
        private void sendTheGroupScreenProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /***********发布群组***********/
            //节目管理
            groupManageToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Forwards to the group brightness handler, so both items open the same Fm_Setup_Bright
        /// dialog.
        /// </summary>
        private void groupAdjustBrightnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /************群组中调节亮度**********/
            brightnessToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Asks for the volume first and then for the screens. Both dialogs must return OK before
        /// Fm_GroupStatus starts with SetVolume and receives the chosen volume through its Volume
        /// property.
        /// </summary>
        private void groupVolumeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /************群组中调节音量**********/
            Fm_Group_SetVolume vol_setting = new Fm_Group_SetVolume();
            vol_setting.Icon = this.Icon;

            if (vol_setting.ShowDialog() == DialogResult.OK)
            {
                int volume = vol_setting.Volume;
                string szTitle = GobalData.allcatalog.GetString("Group volume") + "-" + GobalData.allcatalog.GetString("Select Screen");
                Fm_Screen screenForm = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, false);
                screenForm.Icon = this.Icon;
                screenForm.Text = szTitle;
                if (screenForm.ShowDialog() == DialogResult.OK)
                {
                    YBProgram.YBScreen[] screens = screenForm.YBScreens;
                    Fm_GroupStatus screenStatusForm = new Fm_GroupStatus(screens, LedCommThreadType.SetVolume);
                    screenStatusForm.Volume = volume;
                    screenStatusForm.Icon = this.Icon;
                    screenStatusForm.ShowDialog();
                }
            }

        }
        /// <summary>
        /// Uses the same screen-picker flow as group volume, but starts Fm_GroupStatus with
        /// CorrectSysTime and takes no extra input.
        /// </summary>
        private void groupCorrectionTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /************群组中校正时间**********/
            string szTitle = GobalData.allcatalog.GetString("Group correction time") + "-" + GobalData.allcatalog.GetString("Select Screen");
            Fm_Screen screenForm = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, false);
            screenForm.Icon = this.Icon;
            screenForm.Text = szTitle;
            if (screenForm.ShowDialog() == DialogResult.OK)
            {
                YBProgram.YBScreen[] screens = screenForm.YBScreens;
                Fm_GroupStatus screenStatusForm = new Fm_GroupStatus(screens, LedCommThreadType.CorrectSysTime);
                screenStatusForm.Icon = this.Icon;
                screenStatusForm.ShowDialog();
            }
        }
        /// <summary>
        /// Starts Fm_GroupStatus with ScreenTurnOn for the picked screens. Unlike the single-screen
        /// turn-on, this path does not disable turnOnToolStripMenuItem.
        /// </summary>
        private void groupTurnOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /************群组定时开机**********/
            string szTitle = GobalData.allcatalog.GetString("Group turn on") + "-" + GobalData.allcatalog.GetString("Select Screen");
            Fm_Screen screenForm = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, false);
            screenForm.Icon = this.Icon;
            screenForm.Text = szTitle;
            if (screenForm.ShowDialog() == DialogResult.OK)
            {
                YBProgram.YBScreen[] screens = screenForm.YBScreens;
                Fm_GroupStatus screenStatusForm = new Fm_GroupStatus(screens, LedCommThreadType.ScreenTurnOn);
                screenStatusForm.Icon = this.Icon;
                screenStatusForm.ShowDialog();
            }

        }
        /// <summary>
        /// Group counterpart of turn-off, again leaving turnOffToolStripMenuItem enabled.
        /// </summary>
        private void groupTurnOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /************群组定时关机**********/
            string szTitle = GobalData.allcatalog.GetString("Group turn off") + "-" + GobalData.allcatalog.GetString("Select Screen");
            Fm_Screen screenForm = new Fm_Screen(g_yb_appsoft_project_program_soft_xml_file, false);
            screenForm.Icon = this.Icon;
            screenForm.Text = szTitle;
            if (screenForm.ShowDialog() == DialogResult.OK)
            {
                YBProgram.YBScreen[] screens = screenForm.YBScreens;
                Fm_GroupStatus screenStatusForm = new Fm_GroupStatus(screens, LedCommThreadType.ScreenTurnOff);
                screenStatusForm.Icon = this.Icon;
                screenStatusForm.ShowDialog();
            }

        }
        /// <summary>
        /// Forwards to the scheduled switch handler, which reloads the program tree afterwards.
        /// </summary>
        private void groupTimeForSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            screenSwitchToolStripMenuItem_Click(null, null);
        }

        #endregion
        /// <summary>
        /// Forwards to the other bulletin management item's handler.
        /// </summary>
        private void bulletinManageToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bulletinManageToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// The following add items each forward to a toolbar button handler with null arguments.
        /// </summary>
        private void addProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {/*************添加元素*********************/
            toolStripButton_Add_Program__Click(null,null);
        }

        private void addScenesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Scenes_Click(null, null);
        }

        private void addTextAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Picture_Click(null, null);
        }

        private void addMarqueeAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_txf_Click(null, null);
        }

        private void addVideoAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Video_Click(null, null);
        }

        private void addTimeAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Time_Click(null, null);
        }

        private void addDialAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Dial_Click(null, null);
        }

        private void addTimerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Timer_Click(null, null);
        }

        private void addLunarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Add_Lunar_Click(null, null);
        }
        /// <summary>
        /// Deletion forwards to the toolbar delete handler, which acts on the tree's current
        /// selection.
        /// </summary>
        private void deleteAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripButton_Node_Delete_Click(null, null);
        }

        /// <summary>
        /// Stops the waiting send through m_WaitForm_YBWaitStoped and clears the status text. The
        /// finally block restores the idle toolbar whether or not stopping threw. It resets and
        /// hides the progress bar, refreshes the status bar, re-enables the send buttons, disables
        /// Stop and re-enables the communication buttons.
        /// </summary>
        private void toolStripBtn_Stop_Click(object sender, EventArgs e)
        {
            try
            {
                m_WaitForm_YBWaitStoped();
                StatusLabel_StatusInfo.Text = "";
            }
            catch (System.Exception ex)
            {
                // Only the status text and the log record the failure; the finally block still
                // resets the controls.
                StatusLabel_StatusInfo.Text = GobalData.allcatalog.GetString("Stop send program failed!");

                g_YB_ErrorLog.YB_WriterLog("FmMain_v2", "toolStripBtn_Stop_Click", ex.Message);
            }
            finally
            {
                StatusProgress_Total.Value = 0;
                StatusProgress_Total.Visible = false;
                YB_FmMain_Set_StatusBar();

                toolStrip_Btn_Send_Test.Enabled = true;
                toolStripButton_SendToUSB.Enabled = true;
                toolStripBtn_Stop.Enabled = false;

                YB_FmMain_Comm_Func_Button_Enable(true);
            }
        }

        /// <summary>
        /// Exit forwards to the quit menu handler.
        /// </summary>
        private void toolStripBtn_Exit_Click(object sender, EventArgs e)
        {
            quitToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Sets the progress value from a worker thread by queuing it on the UI thread.
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. Because
        /// the delegate runs later on the UI thread, such an exception surfaces there and not in
        /// the caller.
        /// </summary>
        private void YB_FmMain_Status_Progress_Show(int val)
        {
            MethodInvoker mi = delegate()
            {
                StatusProgress_Total.Value = val;
            };
            this.BeginInvoke(mi);
        }
    }
}
