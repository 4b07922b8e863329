/*
 * Handles the controller side of the screen-parameter form. Changing the device type or the
 * storage updates the selected YBScreen and its XML element, then saves the group-screen XML and
 * refreshes the view through tree_ChangeSelect. A real device-type change also reloads limits and
 * defaults from the device-list XML and rebuilds the connection tabs by send-port count. Sending
 * parameters or scan data fills the shared m_screensendinfo, m_app_path and m_sd_app_aim_path on
 * the UI thread, disables the communication buttons and starts a worker thread that calls
 * m_Led_Comm. SEND_STATUS_MSG messages are handled in DefWndProc, which re-enables the buttons on
 * a final status.
 */
using System;
using System.Xml;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using XPTable;
using XPTable.Models;
using XPTable.Events;
using ValneFen.YBProgram;

namespace ValneFen
{
	public partial class Fm_ScreenParams : Form 
    {
        /// <summary>
        /// Looks up the device by its combo index in device-list part 0. It assumes the selected
        /// tree node's Tag is a YBScreen. Limits, size, receiver flags and the connection tabs are
        /// reset only when the chosen type differs from the stored one.
        /// </summary>
        private void cbb_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlElement temp_device_element = YBDeviceListXmlTools.Get_device_list_Device(m_device_list_xml,0, cbb_DeviceType.SelectedIndex);
            int device_type = Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_type).InnerText);
            string deviceName = cbb_DeviceType.SelectedItem.ToString();
            TreeNode node = treeview_ScreenList.SelectedNode;
            YBScreen yb_screen = (YBScreen)node.Tag;
            bool bChangeDevicetype = false;
            // The comparison must run before device_type is overwritten below, or a change could
            // never be detected.
            if (yb_screen.device_type != device_type)
            {
                bChangeDevicetype = true;
            }
            yb_screen.device_type = device_type;
            yb_screen.device_name = deviceName;
            // Keeping the m_selScreen attributes in step with yb_screen is what makes the save at
            // the end persist the change.
            m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DeviceType, yb_screen.device_type.ToString());
            m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_device_list_device_name, yb_screen.device_name);
            if (bChangeDevicetype)
            {
                int part = -1;
                int index = -1;
                // part and index are only filled by the lookup and are not read afterwards.
                m_curDevice_element = YBDeviceListXmlTools.Get_device_list_device_from_device_type(m_device_list_xml, device_type, ref part, ref index);
                Set_cur_device_specifications(ref yb_screen,m_curDevice_element);
                // Refreshes the model-name and performance labels for the new device.
                Show_Controller_Main_Performance(m_curDevice_element);//显示控制器的主要性能
                //新类型设置为默认宽高
                yb_screen.soft_width = Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_width).InnerText);
                yb_screen.soft_height = Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_def_height).InnerText);
                // The default width and height of the new type replace the old size both in memory
                // and in the XML element.
                m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_W, yb_screen.soft_width.ToString());
                m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_H, yb_screen.soft_height.ToString());

                //更改后，旧的智能扫描参数等清空
                if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                {
                    // breceivecard is true only when support_receiver parses to exactly 1; any
                    // other number gives false.
                    yb_screen.breceivecard = true;
                }
                else
                {
                    yb_screen.breceivecard = false;
                }

                // Scan requirement and send-port count are copied from the device element so later
                // sends use the new type's values.
                yb_screen.scan_yq = Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
                yb_screen.send_port_count = Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

                // Runs only on an actual type change, so reselecting the same type skips this
                // step.
                YB_Screen_Delete_Program_Node(m_selScreen);
            }

            // The file is saved even without a type change, because device_name may still have
            // been rewritten above.
            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            tree_ChangeSelect(sender, e);
        }

        //设置当前设备指定属性项
        private void Set_cur_device_specifications(ref YBScreen yb_screen,XmlElement cur_device_elemnet)
        {
            // A null device element leaves every control and handler untouched.
            if (cur_device_elemnet != null)
            {
                // Width and height handlers are detached while SetDeviceMaxSize adjusts the
                // spinners, so that adjustment does not run the user-edit handlers. Both are
                // reattached at the end of this block on every path.
                numUpDown_Screen_W.ValueChanged -= new EventHandler(this.numUpDown_Screen_W_ValueChanged);
                numUpDown_Screen_H.ValueChanged -= new EventHandler(this.numUpDown_Screen_H_ValueChanged);
                SetDeviceMaxSize(yb_screen, cur_device_elemnet,false);
                //////
                if (Convert.ToInt32(cur_device_elemnet.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                {
                    // These starting values are always overwritten by Set_Screen_Def_RC_Size.
                    int def_width = 128;
                    int def_height = 128;
                    Set_Screen_Def_RC_Size(cur_device_elemnet, ref yb_screen, ref def_width, ref def_height);
                    //标签控制器
                    if (tabcon_ScreenParameters.TabPages.IndexOf(tabpg_ConnectConfig) < 0)
                    {
                        // The IndexOf check keeps the connection tab from being added twice.
                        tabcon_ScreenParameters.TabPages.Add(tabpg_ConnectConfig);
                    }
                    int nPortCout = Convert.ToInt32(cur_device_elemnet.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);
                    yb_screen.send_port_count = nPortCout;
                    // Only port counts 1 and 2 are handled; any other count leaves the port tabs
                    // as they were.
                    if (nPortCout == 1)
                    {
                        tabcon_Connection.TabPages.Remove(tabpg_Port2);
                        // The column and row spinners share numUpDown_Port1_RowCount_ValueChanged.
                        // It is detached so that filling them from yb_screen.ybtx does not fire
                        // it. Removing a handler that is not attached is a no-op in C#.
                        numUpDown_Port1_ColCount.ValueChanged -= new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        numUpDown_Port1_RowCount.ValueChanged -= new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        dataGrid_Port1.SelectionChanged -= new EventHandler(this.dataGrid_Port1_SelectionChanged);
                        // The max sort order is reset to 0 and then updated by
                        // Load_Rxcs_Connection through ref.
                        m_nPort1_MaxSort_Ord = 0;
                        Load_Rxcs_Connection((int)GobalData.ReceiveCard_Net_Port.Net_Port_Port1, yb_screen.ybtx,numUpDown_Port1_ColCount, numUpDown_Port1_RowCount, dataGrid_Port1,ref m_nPort1_MaxSort_Ord);
                        dataGrid_Port1.SelectionChanged += new EventHandler(this.dataGrid_Port1_SelectionChanged);
                        numUpDown_Port1_ColCount.ValueChanged += new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        numUpDown_Port1_RowCount.ValueChanged += new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        // With a single port the tab has no number in its caption; the two-port
                        // branch labels it "Network port 1".
                        tabpg_Port1.Text = GobalData.allcatalog.GetString("Network port");
                    }
                    else if (nPortCout == 2)
                    {
                        // Port 2's tab is added back only if absent, then both ports are loaded
                        // with the same detach, load and reattach sequence.
                        if (tabcon_Connection.TabPages.IndexOf(tabpg_Port2) < 0)
                        {
                            tabcon_Connection.TabPages.Add(tabpg_Port2);
                        }
                        tabpg_Port1.Text = GobalData.allcatalog.GetString("Network port 1");
                        numUpDown_Port1_ColCount.ValueChanged -= new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        numUpDown_Port1_RowCount.ValueChanged -= new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        dataGrid_Port1.SelectionChanged -= new EventHandler(this.dataGrid_Port1_SelectionChanged);
                        m_nPort1_MaxSort_Ord = 0;
                        Load_Rxcs_Connection((int)GobalData.ReceiveCard_Net_Port.Net_Port_Port1, yb_screen.ybtx,numUpDown_Port1_ColCount, numUpDown_Port1_RowCount, dataGrid_Port1,ref m_nPort1_MaxSort_Ord);
                        dataGrid_Port1.SelectionChanged += new EventHandler(this.dataGrid_Port1_SelectionChanged);
                        numUpDown_Port1_ColCount.ValueChanged += new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);
                        numUpDown_Port1_RowCount.ValueChanged += new EventHandler(this.numUpDown_Port1_RowCount_ValueChanged);


                        numUpDown_Port2_ColCount.ValueChanged -= new EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
                        numUpDown_Port2_RowCount.ValueChanged -= new EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
                        dataGrid_Port2.SelectionChanged -= new EventHandler(this.dataGrid_Port2_SelectionChanged);
                        m_nPort2_MaxSort_Ord = 0;
                        Load_Rxcs_Connection((int)GobalData.ReceiveCard_Net_Port.Net_Port_Port2, yb_screen.ybtx,numUpDown_Port2_ColCount, numUpDown_Port2_RowCount, dataGrid_Port2,ref m_nPort2_MaxSort_Ord);
                        dataGrid_Port2.SelectionChanged += new EventHandler(this.dataGrid_Port2_SelectionChanged);
                        numUpDown_Port2_ColCount.ValueChanged += new EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
                        numUpDown_Port2_RowCount.ValueChanged += new EventHandler(this.numUpDown_Port2_RowCount_ValueChanged);
                    }

                }
                else
                {
                    // A device without receiver-card support gets no connection-configuration tab.
                    tabcon_ScreenParameters.TabPages.Remove(tabpg_ConnectConfig);
                }
                numUpDown_Screen_W.ValueChanged += new EventHandler(this.numUpDown_Screen_W_ValueChanged);
                numUpDown_Screen_H.ValueChanged += new EventHandler(this.numUpDown_Screen_H_ValueChanged);
            }

        }

        /// <summary>
        /// Sends screen parameters for the screen node owning the current selection. If there is
        /// none, nothing happens and the buttons stay enabled. The scan requirement and receiver
        /// flag are refreshed from the global device list before the send.
        /// </summary>
        private void btn_Setup_Parameters_Click(object sender, EventArgs e)
        {
            if (m_Led_Comm == null)
            {
                // m_Led_Comm is created lazily and then reused by every send from this form.
                m_Led_Comm = new YBLedPubComm();
            }
            TreeNode node = treeview_ScreenList.SelectedNode;
            TreeNode scrrennode = GobalData.GetScreenNode(node);
            if (scrrennode == null)
            {
                return;
            }
            YBScreen yb_screen = (YBScreen)scrrennode.Tag;

            int part = -1;
            int index = -1;
            XmlElement temp_device_element = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, yb_screen.device_type, ref part, ref index);
            yb_screen.scan_yq = Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            if (Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                yb_screen.breceivecard = true;
            }
            else
            {
                yb_screen.breceivecard = false;
            }

            // Buttons are disabled before the thread starts; only DefWndProc turns them back on.
            SetCommButtonEnabled(false);
            // These fields are read by the worker thread, so they must be set before Start.
            m_screensendinfo.yb_screen = yb_screen;
            m_screensendinfo.hwnd = this.Handle;
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenParameters;
            m_app_path = Application.StartupPath;
            // The SD-card root from the settings gets a leading slash and is followed by a fixed
            // backend folder path that ends in a slash.
            m_sd_app_aim_path = "/" + GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root + "/onbonbx/backend/";
            // The thread is stored on the screen; DefWndProc clears it when a final status
            // arrives.
            m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Screen_Parameters));
            m_screensendinfo.yb_screen.sendthread.Start();
        }

        /// <summary>
        /// SEND_STATUS_MSG carries the screen caption as an ANSI string pointer in WParam and a
        /// My_lParam structure in LParam. Every such message updates the status bar. Only failed,
        /// parameter-mismatch, incompatible and successful statuses end the send. All other
        /// messages go to the base window procedure.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            string pCaption = null;
            // The new instance is needed only to get its type for GetLParam; the marshalled value
            // replaces it.
            GobalData.My_lParam my_LPARAM = new GobalData.My_lParam();
            /////
            switch (m.Msg)
            {
                case GobalData.SEND_STATUS_MSG:
                    pCaption = Marshal.PtrToStringAnsi(m.WParam);
                    Type reType = my_LPARAM.GetType();
                    my_LPARAM = (GobalData.My_lParam)m.GetLParam(reType);
                    toolStripStatusLabel_Status.Text = my_LPARAM.szShowInfo;
                    if ((my_LPARAM.enum_SendStatus == GobalData.SendStatus.Send_Failed) || (my_LPARAM.enum_SendStatus == GobalData.SendStatus.Send_Paras_Disaccord) ||
                        (my_LPARAM.enum_SendStatus == GobalData.SendStatus.Send_UnCompatible) || (my_LPARAM.enum_SendStatus == GobalData.SendStatus.Send_Failed) ||
                        (my_LPARAM.enum_SendStatus == GobalData.SendStatus.Send_Sucessed))
                    {
                        // The screen is found by caption in the tree; if no screen matches, the
                        // buttons stay disabled.
                        YBScreen ybscreen_temp = GobalData.GetSelectYBScreen(treeview_ScreenList, pCaption);
                        if (ybscreen_temp != null)
                        {
                            ybscreen_temp.sendstatus = GobalData.SendStatus.Send_No_Send;
                            ybscreen_temp.sendthread = null;
                            SetCommButtonEnabled(true);
                        }
                    }
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Sets the receiver flag from support_receiver and fills def_width and def_height from the
        /// Rec_Width and Rec_Height scan attributes for the current Scan and Conf_Num, passing 128
        /// as the fallback. The incoming ref values are always overwritten.
        /// </summary>
        private void Set_Screen_Def_RC_Size(XmlElement curDevice_element,ref YBScreen ybscreen,ref int def_width,ref int def_height)
        {
            // 设置实际大小
            if (Convert.ToInt32(curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                ybscreen.breceivecard = true;
            }
            else
            {
                ybscreen.breceivecard = false;
            }

            // These values depend on ybtx.Scan and Conf_Num, so callers must set the scan choice
            // before calling this method.
            def_width = YBLedSmartScan.YB_GetScan_Attribute_IntValue(ybscreen.ybtx.Scan, ybscreen.ybtx.Conf_Num, "Rec_Width", 128);
            def_height = YBLedSmartScan.YB_GetScan_Attribute_IntValue(ybscreen.ybtx.Scan, ybscreen.ybtx.Conf_Num, "Rec_Height", 128);
            //默认的
            if ((ybscreen.ybtx.Screen.TxcInfo_Port1.ColCount == 0)||(ybscreen.ybtx.Screen.TxcInfo_Port1.RowCount == 0))
            {
                numUpDown_Port1_RecWidth.ValueChanged -= new EventHandler(this.numUpDown_Port1_RecWidth_ValueChanged);
                numUpDown_Port1_RecHeight.ValueChanged -= new EventHandler(this.numUpDown_Port1_RecHeight_ValueChanged);
                // Handlers are detached so that the defaults do not count as user edits. Assigning
                // a Value outside the spinner's Minimum to Maximum range throws
                // ArgumentOutOfRangeException.
                numUpDown_Port1_RecWidth.Value = def_width;
                numUpDown_Port1_RecHeight.Value = def_height;
                numUpDown_Port1_RecWidth.ValueChanged += new EventHandler(this.numUpDown_Port1_RecWidth_ValueChanged);
                numUpDown_Port1_RecHeight.ValueChanged += new EventHandler(this.numUpDown_Port1_RecHeight_ValueChanged);
            }
            if ((ybscreen.ybtx.Screen.TxcInfo_Port2.ColCount == 0) || (ybscreen.ybtx.Screen.TxcInfo_Port2.RowCount == 0))
            {
                numUpDown_Port2_RecWidth.ValueChanged -= new EventHandler(numUpDown_Port2_RecWidth_ValueChanged);
                numUpDown_Port2_RecHeight.ValueChanged -= new EventHandler(numUpDown_Port2_RecHeight_ValueChanged);
                numUpDown_Port2_RecWidth.Value = def_width;
                numUpDown_Port2_RecHeight.Value = def_height;
                numUpDown_Port2_RecWidth.ValueChanged += new EventHandler(numUpDown_Port2_RecWidth_ValueChanged);
                numUpDown_Port2_RecHeight.ValueChanged += new EventHandler(numUpDown_Port2_RecHeight_ValueChanged);
            }
        }

        /// <summary>
        /// Starts a scan-data send for the selected screen. A scan-list entry must be selected
        /// first. The radio buttons decide Scan_Mode, Scan and Conf_Num. The screen's soft size is
        /// then recomputed and saved before the worker thread starts.
        /// </summary>
        private void btn_ManualScan_Click(object sender, EventArgs e)
        {
            TreeNode node = treeview_ScreenList.SelectedNode;
            TreeNode scrrennode = GobalData.GetScreenNode(node);
            if (scrrennode == null)
            {
                return;
            }
            YBScreen yb_screen = (YBScreen)scrrennode.Tag;

            //////
            if (lstbox_ScanList.SelectedIndex < 0)
            {
                string msg = GobalData.allcatalog.GetString("Please select a valid scan mode!");
                string caption = GobalData.allcatalog.GetString("Prompt");
                MessageBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int part = -1;
            int index = -1;
            XmlElement temp_device_element = YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml, yb_screen.device_type, ref part, ref index);
            yb_screen.scan_yq = Convert.ToInt32(temp_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }

            SetCommButtonEnabled(false);
            // In quick mode the list index is used directly on m_quickscan_list, so the list box
            // and that list must hold the same entries in the same order.
            if (radbtn_ScanQuick.Checked == true)
            {
                yb_screen.ybtx.Scan_Mode = TScan_Mode.Scan_Quick;
                QuickScan_Info curquickscaninfo = m_quickscan_list[lstbox_ScanList.SelectedIndex];
                yb_screen.ybtx.Scan = curquickscaninfo.scan;
                yb_screen.ybtx.Conf_Num = curquickscaninfo.conf_num;
            }
            else
            {
                // In normal mode Conf_Num is the list index. If no scan radio button is checked,
                // Scan keeps its previous value.
                yb_screen.ybtx.Scan_Mode = TScan_Mode.Scan_Normal;
                if (radbtn_ScanSixteen.Checked == true)
                {
                    yb_screen.ybtx.Scan = 16;
                }
                else if (radbtn_ScanEight.Checked == true)
                {
                    yb_screen.ybtx.Scan = 8;
                }
                else if (radbtn_ScanFour.Checked == true)
                {
                    yb_screen.ybtx.Scan = 4;
                }
                else if (radbtn_ScanTwo.Checked == true)
                {
                    yb_screen.ybtx.Scan = 2;
                }
                else if (radbtn_ScanStatic.Checked == true)
                {
                    yb_screen.ybtx.Scan = 1;
                }
                else if (radbtn_ScanOther.Checked == true)
                {
                    // 0 here matches the 0 that radbtn_ScanOther_CheckedChanged passes to
                    // ShowcurScanList. The scan value of the selected entry comes back through
                    // temp_scan.
                    int temp_scan = 0;
                    YBLedSmartScan.YB_GetScanName(Convert.ToInt32(GobalData.gdata_yb_language_type_enum), 0, lstbox_ScanList.SelectedIndex, ref temp_scan);
                    yb_screen.ybtx.Scan = temp_scan;
                }
                yb_screen.ybtx.Conf_Num = lstbox_ScanList.SelectedIndex;
            }
            int def_width = 128;
            int def_height = 128;
            // Runs after Scan and Conf_Num are set, so the receiver-size defaults match the new
            // scan choice.
            Set_Screen_Def_RC_Size(temp_device_element, ref yb_screen, ref def_width, ref def_height);
            m_screensendinfo.yb_screen = yb_screen;
            numUpDown_Screen_W.ValueChanged -= new EventHandler(this.numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged -= new EventHandler(this.numUpDown_Screen_H_ValueChanged);
            // Whatever SetDeviceMaxSize leaves in the width and height spinners is read back next
            // and becomes the saved soft size. The handlers stay detached meanwhile so the spinner
            // changes fire nothing.
            SetDeviceMaxSize(yb_screen, m_curDevice_element,true);
            int cur_width = (int)numUpDown_Screen_W.Value;
            int cur_height = (int)numUpDown_Screen_H.Value;
            yb_screen.soft_width = cur_width;
            yb_screen.soft_height = cur_height;
            numUpDown_Screen_W.ValueChanged += new EventHandler(this.numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged += new EventHandler(this.numUpDown_Screen_H_ValueChanged);
            ///保存
            m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_W, yb_screen.soft_width.ToString());
            m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_H, yb_screen.soft_height.ToString());
            // The new size is saved before the send, so the file holds the size the scan data was
            // sent with.
            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);

            m_screensendinfo.hwnd = this.Handle;
            m_screensendinfo.ledcomm_threadtype = LedCommThreadType.ScreenScan;
            m_app_path = Application.StartupPath;
            m_sd_app_aim_path = "/" + GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root + "/onbonbx/backend/";
            m_screensendinfo.yb_screen.sendthread = new Thread(new ThreadStart(Thread_Send_Screen_ScanData));
            m_screensendinfo.yb_screen.sendthread.Start();

        }

        private void Thread_Send_Screen_ScanData()
        {
            // Gives the worker thread the UI language, with an underscore turned into a hyphen
            // ("en_US" becomes "en-US"). The CultureInfo constructor throws
            // CultureNotFoundException for an unknown name.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // Uses the paths stored on the form by the click handler, so they must be set before
            // the thread starts.
            m_Led_Comm.YB_Comm_Send_Screen_ScanData(m_screensendinfo, m_app_path, m_sd_app_aim_path);
          
        }
        private void Thread_Send_Screen_Parameters()
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            // Unlike the scan-data send, this call gets only the send info, without the path
            // arguments.
            m_Led_Comm.YB_Comm_Send_Screen_Parameters(m_screensendinfo);
           
        }

        //将整个接收卡连接发送，其他连接情况均通过智能扫描获取
        private void Thread_Send_Screen_ReceiveCardArray_Connection()
        {
            // Passes Application.StartupPath directly instead of the m_app_path field.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(GobalData.CurrentLanguage.Replace('_', '-'));
            m_Led_Comm.YB_Comm_Send_ReceiveCardConnection(m_screensendinfo, Application.StartupPath);
          
        }
       
        /// <summary>
        /// Switches the nine communication buttons as a group, so no second send can start while a
        /// worker thread runs.
        /// </summary>
        private void SetCommButtonEnabled(bool bEnabled)//// 是否可用
        {
            btn_NetStaticIPConfig.Enabled = bEnabled;
            btn_NetServerIPConfig.Enabled = bEnabled;
            btn_Setup_Parameters.Enabled = bEnabled;
            btn_SmartScan.Enabled = bEnabled;
            btn_ManualScan.Enabled = bEnabled;
            btn_ConnectSetup.Enabled = bEnabled;
            btn_SendConnection.Enabled = bEnabled;
            btn_Import.Enabled = bEnabled;
            btn_Export.Enabled = bEnabled;
        }

        private void btn_ConnectSetup_Click(object sender, EventArgs e)
        {
            // Only disables the communication buttons; nothing else happens here.
            SetCommButtonEnabled(false);
        }

        /// <summary>
        /// CheckedChanged fires for both the button being checked and the one being unchecked. The
        /// Checked test lets only the newly checked button reload the list, here with scan 16.
        /// </summary>
        private void radbtn_ScanSixteen_CheckedChanged(object sender, EventArgs e)
        {
            if (radbtn_ScanSixteen.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 16);
            }
        }

        private void radbtn_ScanEight_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern with scan 8.
            if (radbtn_ScanEight.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 8);
            }
        }

        private void radbtn_ScanFour_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern with scan 4.
            if (radbtn_ScanFour.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 4);
            }

        }

        private void radbtn_ScanTwo_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern with scan 2.
            if (radbtn_ScanTwo.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 2);
            }
        }

        private void radbtn_ScanStatic_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern with scan 1 for static.
            if (radbtn_ScanStatic.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 1);
            }
        }

        private void radbtn_ScanOther_CheckedChanged(object sender, EventArgs e)
        {
            // 0 selects the list for other scans, the same value btn_ManualScan_Click passes to
            // YB_GetScanName.
            if (radbtn_ScanOther.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowcurScanList(curLanguageType, 0);
            }
        }

        private void radbtn_ScanQuick_CheckedChanged(object sender, EventArgs e)
        {
            // Quick mode fills the list from a separate source, which btn_ManualScan_Click reads
            // through m_quickscan_list.
            if (radbtn_ScanQuick.Checked == true)
            {
                int curLanguageType = Convert.ToInt32(GobalData.gdata_yb_language_type_enum);
                ShowQuickScanList(curLanguageType);
            }
        }

        private void cbb_Storage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo's index is stored as the Storage value, so the item order defines the
            // stored numbers.
            TreeNode node = treeview_ScreenList.SelectedNode;
            YBScreen yb_screen = (YBScreen)node.Tag;
            yb_screen.Storage = cbb_Storage.SelectedIndex;
            m_selScreen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Storage, yb_screen.Storage.ToString());
            YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
            tree_ChangeSelect(sender, e);
        }

        /// <summary>
        /// Shows the localized controller name and builds up to two lines of performance text.
        /// lbl_Info1 and lbl_Info2 are cleared only when a main-performance element exists.
        /// </summary>
        private void Show_Controller_Main_Performance(XmlElement curDevice_element)
        {
            lbl_ControllerType_Info.Text = GobalData.allcatalog.GetString(curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_device_name).InnerText);
            lbl_Performance.Text = "";
            XmlNode main_performance = curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_main_performance);
            if (main_performance != null)
            {
                string info = "";
                int breturn = 0;
                int nRow = 0;
                lbl_Info1.Text = "";
                lbl_Info2.Text = "";
                XmlNodeList nodelist = curDevice_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_main_performance).ChildNodes;
                foreach (XmlNode node in nodelist)
                {
                    XmlElement xe = (XmlElement)node;
                    if (xe != null)
                    {
                        info = GobalData.GetXMLAttributeValue(xe, YBProgramInfoXmlString.YB_Soft_device_list_info, "");
                        breturn = GobalData.GetXMLAttributeValue(xe, YBProgramInfoXmlString.YB_Soft_device_list_bReturn, 0);
                        // Text goes to the first label until a child has bReturn 1. From then on
                        // everything goes to the second label. For children A(0), B(1), C(0), D(1)
                        // and E(0), lbl_Info1 gets A and B, and lbl_Info2 gets C, D and E.
                        if (nRow == 0)
                        {
                            lbl_Info1.Text += GobalData.allcatalog.GetString(info);
                        }
                        else
                        {
                            lbl_Info2.Text += GobalData.allcatalog.GetString(info);
                        }
                        if (breturn == 1)
                        {
                            nRow++;
                        }
                    }

                }
            }
        }

        /// 求得当前高度的控制器的最大宽度,以前以列到行的扫描列出当前高度,对应的最大宽度
        private int GetcurHeightMaxWidth(int ncurheight, XmlElement cur_device_element, int unitwidth, int unitheight)
        {
            // Returns the widest width allowed at a given height, or 0 when the height fits no row
            // or unit.
            int ncurmaxwidth = 0;
            int max_width_algorithm = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_width_algorithm).InnerText);
            ///// 以前列举的方式计算面积
            if (max_width_algorithm == 1)
            {
                int nhVal = 0;
                XmlNodeList max_area_nodes = cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_area_table).ChildNodes;
                foreach (XmlNode node in max_area_nodes)
                {
                    XmlElement area_element = (XmlElement)node;
                    if (area_element != null)
                    {
                        nhVal = GobalData.GetXMLAttributeValue(area_element, YBProgramInfoXmlString.YB_Soft_device_list_cur_max_height, 1080);
                        if (ncurheight <= nhVal)
                        {
                            ncurmaxwidth = GobalData.GetXMLAttributeValue(area_element, YBProgramInfoXmlString.YB_Soft_device_list_cur_max_width, 1920);
                            break;
                        }
                    }

                }
            }
            else
            {
                // Formula mode rounds the height up to a whole unit, divides the max area by it
                // and rounds down to a whole width unit, capped at max width. With area 1,000,000,
                // unit 128 by 64 and height 500, the height rounds to 512, 1,000,000 / 512 = 1953,
                // which becomes 1920. A zero unit throws DivideByZeroException.
                int nmaxarea = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_area).InnerText);
                int nmaxwidth = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_width).InnerText);
                int nmaxheight = Convert.ToInt32(cur_device_element.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_device_list_max_height).InnerText);
                int nCount = nmaxheight / unitheight;
                int ncurheightval = 0;
                int ncurmaxwidthval = 0;
                for (int i = 1; i <= nCount; i++)
                {
                    ncurheightval = i * unitheight;
                    if (ncurheightval >= ncurheight) //取不小于用户输入高度的最小单位高度
                    {
                        ncurmaxwidthval = nmaxarea / ncurheightval;//计算出当前高度下的最大宽度.
                        ncurmaxwidthval = (ncurmaxwidthval / unitwidth) * unitwidth;//换算成以当前接收卡插入的接收卡的数量为单位
                        if (ncurmaxwidthval > nmaxwidth)
                        {
                            ncurmaxwidth = nmaxwidth;
                            break;
                        }
                        else
                        {
                            ncurmaxwidth = ncurmaxwidthval;
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }

                }
            }
            return ncurmaxwidth;
        }
        /// <summary>
        /// Rounds nMax down to a multiple of nIncrement but never below one increment. GetMax(1000,
        /// 128) gives 896, and GetMax(100, 128) gives 128. A zero increment throws
        /// DivideByZeroException.
        /// </summary>
        private int GetMax(int nMax, int nIncrement)
        {
            int nTimes = 1;
            nTimes = nMax / nIncrement;
            if (0 == nTimes)
            {
                nTimes = 1;
            }
            nMax = nTimes * nIncrement;
            return nMax;
        }
        /// <summary>
        /// Uses the same rounding as GetMax. GetMin(300, 128) gives 256, and GetMin(50, 128) gives
        /// 128.
        /// </summary>
        private int GetMin(int nMin, int nIncrement)
        {
            int nTimes = nMin / nIncrement;
            if (0 == nTimes)
            {
                nTimes = 1;
            }
            nMin = nTimes * nIncrement;
            return nMin;
        }
    }
}
