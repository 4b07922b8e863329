/*
 * Lets the user edit the screen selected in a tree of groups and screens, and runs the smart-scan
 * wizard for it. Selecting a node loads that screen's settings into the controls. During the load
 * the change handlers are detached, so filling the controls does not write anything back. Once
 * attached again, each edit is copied to three places: the YBScreen held in the node's Tag, the
 * XML element kept in m_selScreen, and the saved group/screen XML file. Selection also sets the
 * shared fields m_selScreen, m_selGroup and m_curDevice_element, which the handlers and the
 * smart-scan click then read. The smart-scan path copies device attributes into the screen, logs
 * in, calls the wizard with a set of global callbacks, logs out, then reloads the scan info and
 * reselects the scan controls. Quick-scan entries are read from an XML file into m_quickscan_list,
 * whose order matches the list box so that positions line up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneFen
{
    partial class Fm_ScreenParams
    {
        /// <summary>
        /// Brings the form in line with the selected node, which falls into one of four cases. A
        /// group node (selected image index 0) sets m_selGroup and clears m_selScreen. A level-1
        /// node is a screen and loads every control. A null selection clears both fields. Any other
        /// node leaves both fields as they were.
        /// </summary>
        private void tree_ChangeSelect(object sender, EventArgs e)
        {

            // Delete is switched on by default and is only switched off further down, when the
            // selected screen is the last one left in the tree.
            btn_DeleteScreen.Enabled = true;

            TreeNode cur_node = treeview_ScreenList.SelectedNode;

            SetScreenEnabled(cur_node);

            YBProgram.YBGroup cur_group1;
            YBProgram.YBScreen cur_screen;
            if (cur_node != null)
            {
                // Image index 0 marks a group node, whose Tag holds a YBGroup. The early return
                // skips all the screen controls, so they keep showing the values of the screen
                // that was loaded before.
                if (cur_node.SelectedImageIndex == 0)
                {
                    cur_group1 = (YBProgram.YBGroup)cur_node.Tag;
                    m_selGroup = YBProgram.YBScreenXmlTools.Get_XmlElement_Group(m_group_screen_xml, cur_group1);
                    m_selScreen = null;
                    
                    return;
                }

                if (cur_node.Level == 1)
                {
                    // With one screen or none counted in the tree, delete stays off, so the user
                    // cannot remove the last remaining screen.
                    if (GetScreenCount(treeview_ScreenList) <= 1)
                    {
                        btn_DeleteScreen.Enabled = false;
                    }
                    cur_screen = (YBProgram.YBScreen)cur_node.Tag;
                    m_curSel_ybcreen = cur_screen;
                    // A screen that still holds a send thread gets its communication buttons
                    // disabled; otherwise they are enabled.
                    if (cur_screen.sendthread != null)
                    {
                        SetCommButtonEnabled(false);
                    }
                    else
                    {
                        SetCommButtonEnabled(true);
                    }


                    // Selecting a screen clears the group element, so the handlers below write
                    // only to the screen's XML element.
                    m_selGroup = null;
                    m_selScreen = YBProgram.YBScreenXmlTools.Get_XmlElement_Screen(m_group_screen_xml, cur_screen);

                    // The device type looks up the device entry in m_device_list_xml. Both out
                    // indexes start at -1, and cbb_index is later used to select the matching
                    // device type combo box entry.
                    int device_type = cur_screen.device_type;
                    int list_index = -1;
                    int cbb_index = -1;
                    m_curDevice_element = YBProgram.YBDeviceListXmlTools.Get_device_list_device_from_device_type(
                                                                                                                m_device_list_xml,
                                                                                                                device_type,
                                                                                                                ref list_index,
                                                                                                                ref cbb_index);

                    Set_cur_device_specifications(ref cur_screen, m_curDevice_element);

                    Show_Controller_Main_Performance(m_curDevice_element);


                    // Each of these handlers writes to m_selScreen and saves the XML file, and the
                    // size handlers also delete program nodes. Assigning the controls below with
                    // the handlers attached would trigger all of that, so they are detached here
                    // and attached again in the same set at the end of this branch.
                    txtbox_Name.TextChanged -= new EventHandler(txtbox_Name_TextChanged);
                    txtbox_Place.TextChanged -= new EventHandler(txtbox_Place_TextChanged);
                    cbb_DeviceType.SelectedIndexChanged -= new EventHandler(cbb_DeviceType_SelectedIndexChanged);
                    cbb_Storage.SelectedIndexChanged -= new EventHandler(cbb_Storage_SelectedIndexChanged);
                    numUpDown_Screen_W.ValueChanged -= new EventHandler(numUpDown_Screen_W_ValueChanged);
                    numUpDown_Screen_H.ValueChanged -= new EventHandler(numUpDown_Screen_H_ValueChanged);
                    num_NetPort.ValueChanged -= new EventHandler(num_NetPort_ValueChanged);
                    num_FTPPort.ValueChanged -= new EventHandler(num_FTPPort_ValueChanged);
                    num_DDNSPort.ValueChanged -= new EventHandler(num_DDNSPort_ValueChanged);

                    txtbox_Name.Text = cur_screen.soft_name;
                    txtbox_Place.Text = cur_screen.soft_place;
                    cbb_DeviceType.SelectedIndex = cbb_index;
                    cbb_Storage.SelectedIndex = cur_screen.Storage;
                    numUpDown_Screen_W.Value = cur_screen.soft_width;
                    numUpDown_Screen_H.Value = cur_screen.soft_height;

                    // Runs after width and height are loaded, with false, whereas the size
                    // handlers call it with true.
                    SetDeviceMaxSize(cur_screen, m_curDevice_element, false);

                    // The device entry must contain the receiver-support element holding an
                    // integer, because Convert.ToInt32 throws on text that is not numeric. A value
                    // of 1 sets breceivecard, and any other value clears it.
                    if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
                    {
                        cur_screen.breceivecard = true;
                    }
                    else
                    {
                        cur_screen.breceivecard = false;
                    }

                    // Called after breceivecard has been refreshed from the current device entry,
                    // the same order the width and height handlers use.
                    Compare_Screen_Receiver_Size(cur_screen);



                    // The IP, server and DDNS fields are filled for every network mode. Only which
                    // group box is visible depends on the mode below.
                    txtbox_NetIPAddress.Text = cur_screen.ip;
                    num_NetPort.Value = cur_screen.tcp_port;
                    txtbox_NetServerID.Text = cur_screen.network_id;
                    txtbox_FTPIP.Text = cur_screen.ftp_ip;
                    num_FTPPort.Value = cur_screen.ftp_port;
                    txtbox_DDNS.Text = cur_screen.ddns;
                    num_DDNSPort.Value = cur_screen.tcp_port;


                    // network_mode 0, 1 and 2 each show one group box and check its radio button.
                    // m_nAdvance equal to 1 picks the info text that points to the controller IP
                    // configuration. Any other mode changes no visibility and leaves lbl_Info as
                    // it was.
                    if (cur_screen.network_mode == 0)
                    {
                        grpbox_NetStaticIP.Visible = true;
                        radbtn_NetStaticIP.Checked = true;
                        grpbox_NetServer.Visible = false;
                        grpbox_DDNS.Visible = false;
                        gbox_Van_Mode.Visible = false;
                        if (m_nAdvance == 1)
                        {
                            lbl_Info.Text = GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
                        }
                        else
                        {
                            lbl_Info.Text = GobalData.allcatalog.GetString("The current window <controller IP address>, <port> parameters will be used for corresponding new installed software which have set net ID infos.");
                        }
                    }
                    else if (cur_screen.network_mode == 1)
                    {
                        grpbox_NetStaticIP.Visible = false;
                        grpbox_NetServer.Visible = true;
                        radbtn_NetServer.Checked = true;
                        grpbox_DDNS.Visible = false;
                        gbox_Van_Mode.Visible = false;
                        if (m_nAdvance == 1)
                        {
                            lbl_Info.Text = GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
                        }
                        else
                        {
                            lbl_Info.Text = GobalData.allcatalog.GetString("The option of current window <Network ID> will used for corresponding new installed software which have set net ID infos.");
                        }

                    }
                    else if (cur_screen.network_mode == 2)
                    {
                        grpbox_NetStaticIP.Visible = false;
                        grpbox_NetServer.Visible = false;
                        grpbox_DDNS.Visible = true;
                        gbox_Van_Mode.Visible = false;
                        radbtn_DDNS.Checked = true;
                        // In mode 2 the info label gets this extra line in front of the usual
                        // text, joined by a CRLF.
                        String vanmode = GobalData.allcatalog.GetString("Dynamic DNS mode with BX-3G industrial wireless router(CDMA2000) used together!");
                        if (m_nAdvance == 1)
                        {
                            lbl_Info.Text = vanmode + "\r\n" + GobalData.allcatalog.GetString("Change the IP address, subnet mask, gateway, port,etc, click on the <controller IP configuration>, carry on IP information set.");
                        }
                        else
                        {
                            lbl_Info.Text = vanmode + "\r\n" + GobalData.allcatalog.GetString("The current window <Dynamic DNS>, <port> parameters will be used for corresponding new installed software which have set net ID infos.");
                        }
                    }

                    // Scan_Mode 0 uses the quick-scan list. Any other mode picks a radio button by
                    // scan count: 16, 8, 4, 2, 1, or "other" for any remaining value.
                    if (cur_screen.ybtx.Scan_Mode == 0) // 快速扫描方式
                    {
                        // 快速选择
                        radbtn_ScanQuick.Checked = true;

                        // Setting Checked raises CheckedChanged only when the value actually
                        // changes. Calling the handler directly makes the list refill even when
                        // this button was already checked.
                        radbtn_ScanQuick_CheckedChanged(sender, e);

                        // GetQuickScanIndex returns 0 when no entry matches, so a scan/conf pair
                        // not in the list selects the first item. The count check guards against a
                        // list shorter than the index.
                        int quickscan_cur_index = GetQuickScanIndex(cur_screen.ybtx.Scan, cur_screen.ybtx.Conf_Num);
                        if (lstbox_ScanList.Items.Count > quickscan_cur_index)
                        {
                            lstbox_ScanList.SelectedIndex = quickscan_cur_index;
                        }
                        else if (lstbox_ScanList.Items.Count > 0)
                        {
                            lstbox_ScanList.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        if (cur_screen.ybtx.Scan == 16)
                        {
                            // 十六扫
                            radbtn_ScanSixteen.Checked = true;
                            radbtn_ScanSixteen_CheckedChanged(sender, e);
                        }
                        else if (cur_screen.ybtx.Scan == 8)
                        {
                            // 八位扫描
                            radbtn_ScanEight.Checked = true;
                            radbtn_ScanEight_CheckedChanged(sender, e);
                        }
                        else if (cur_screen.ybtx.Scan == 4)
                        {
                            // 四位扫描
                            radbtn_ScanFour.Checked = true;
                            radbtn_ScanFour_CheckedChanged(sender, e);
                        }
                        else if (cur_screen.ybtx.Scan == 2)
                        {
                            // 二位扫描
                            radbtn_ScanTwo.Checked = true;
                            radbtn_ScanTwo_CheckedChanged(sender, e);
                        }
                        else if (cur_screen.ybtx.Scan == 1)
                        {
                            // 静态
                            radbtn_ScanStatic.Checked = true;
                            radbtn_ScanStatic_CheckedChanged(sender, e);
                        }
                        else
                        {
                            // 其它
                            radbtn_ScanOther.Checked = true;
                            radbtn_ScanOther_CheckedChanged(sender, e);
                        }

                        // In the per-scan lists the list box index equals the configuration
                        // number, so Conf_Num is used directly. Example: Conf_Num 3 with 5 items
                        // selects item 3, while Conf_Num 7 with 5 items falls back to item 0. A
                        // negative Conf_Num passes the check and sets SelectedIndex to -1, which
                        // clears the selection.
                        if (lstbox_ScanList.Items.Count > cur_screen.ybtx.Conf_Num)
                        {
                            lstbox_ScanList.SelectedIndex = cur_screen.ybtx.Conf_Num;
                        }
                        else if (lstbox_ScanList.Items.Count > 0)
                        {
                            lstbox_ScanList.SelectedIndex = 0;
                        }
                    }

                    // Re-attaches exactly the handlers detached above, so later user edits are
                    // written to the screen and saved again.
                    txtbox_Name.TextChanged += new EventHandler(txtbox_Name_TextChanged);
                    txtbox_Place.TextChanged += new EventHandler(txtbox_Place_TextChanged);
                    cbb_DeviceType.SelectedIndexChanged += new EventHandler(cbb_DeviceType_SelectedIndexChanged);
                    cbb_Storage.SelectedIndexChanged += new EventHandler(cbb_Storage_SelectedIndexChanged);
                    numUpDown_Screen_W.ValueChanged += new EventHandler(numUpDown_Screen_W_ValueChanged);
                    numUpDown_Screen_H.ValueChanged += new EventHandler(numUpDown_Screen_H_ValueChanged);
                    num_NetPort.ValueChanged += new EventHandler(num_NetPort_ValueChanged);
                    num_FTPPort.ValueChanged += new EventHandler(num_FTPPort_ValueChanged);
                    num_DDNSPort.ValueChanged += new EventHandler(num_DDNSPort_ValueChanged);

                    return;



                }

            }
            else
            {
                // With nothing selected, both XML selections are cleared.
                m_selGroup = null;
                m_selScreen = null;
            }

        }

        /// <summary>
        /// Forwards to tree_ChangeSelect. The TreeViewEventArgs is passed on as plain EventArgs,
        /// and the radio button handlers receive it from there.
        /// </summary>
        private void treeview_ScreenList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            tree_ChangeSelect(sender, e);
        }

        /// <summary>
        /// Needs the selected node to be a screen and m_selScreen to be set, since both are
        /// dereferenced without checks. Each change rewrites the whole XML file.
        /// </summary>
        private void txtbox_Name_TextChanged(object sender, EventArgs e)
        {
            string strName = txtbox_Name.Text.Trim();
            TreeNode cur_node = treeview_ScreenList.SelectedNode;

            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;
            // The tree label and the stored name both take the trimmed text, while the text box
            // keeps what was typed.
            cur_node.Text = strName;
            cur_screen.soft_name = strName;

            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Name, cur_screen.soft_name.ToString());
            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
        }

        /// <summary>
        /// Both size handlers are detached around SetDeviceMaxSize and the read-back. Any change it
        /// makes to either up-down control therefore does not re-enter these handlers.
        /// </summary>
        private void numUpDown_Screen_W_ValueChanged(object sender, EventArgs e)
        {
            TreeNode cur_node = treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;

            // 关闭事件响应
            numUpDown_Screen_W.ValueChanged -= new EventHandler(numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged -= new EventHandler(numUpDown_Screen_H_ValueChanged);

            SetDeviceMaxSize(cur_screen, m_curDevice_element, true);

            // Width and height are read after SetDeviceMaxSize has run, so the stored size is
            // whatever the controls hold by then. The decimal-to-int cast drops any fraction.
            int width = (int)numUpDown_Screen_W.Value;
            int height = (int)numUpDown_Screen_H.Value;
            cur_screen.soft_width = width;
            cur_screen.soft_height = height;

            // 重新打开事件响应
            numUpDown_Screen_W.ValueChanged += new EventHandler(numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged += new EventHandler(numUpDown_Screen_H_ValueChanged);

            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_W, cur_screen.soft_width.ToString());
            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_H, cur_screen.soft_height.ToString());

            // Resizing removes every program child of the screen element and deletes their files
            // before the save, so the saved XML holds no programs for this screen.
            YB_Screen_Delete_Program_Node(m_selScreen);

            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);



            // The receiver flag is refreshed and the receiver size compared again against the new
            // screen size, in the same order as on selection.
            if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                cur_screen.breceivecard = true;
            }
            else
            {
                cur_screen.breceivecard = false;
            }

            Compare_Screen_Receiver_Size(cur_screen);

        }

        /// <summary>
        /// Mirrors the width handler step for step. Both handlers read both controls, so a change
        /// to either one writes width and height together.
        /// </summary>
        private void numUpDown_Screen_H_ValueChanged(object sender, EventArgs e)
        {
            TreeNode cur_node = treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;

            // 关闭事件响应
            numUpDown_Screen_W.ValueChanged -= new EventHandler(numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged -= new EventHandler(numUpDown_Screen_H_ValueChanged);

            SetDeviceMaxSize(cur_screen, m_curDevice_element, true);

            int width = (int)numUpDown_Screen_W.Value;
            int height = (int)numUpDown_Screen_H.Value;
            cur_screen.soft_width = width;
            cur_screen.soft_height = height;

            // 重新打开事件响应
            numUpDown_Screen_W.ValueChanged += new EventHandler(numUpDown_Screen_W_ValueChanged);
            numUpDown_Screen_H.ValueChanged += new EventHandler(numUpDown_Screen_H_ValueChanged);

            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_W, cur_screen.soft_width.ToString());
            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_H, cur_screen.soft_height.ToString());

            YB_Screen_Delete_Program_Node(m_selScreen);
            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);



            if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                cur_screen.breceivecard = true;
            }
            else
            {
                cur_screen.breceivecard = false;
            }

            Compare_Screen_Receiver_Size(cur_screen);

        }

        /// <summary>
        /// Walks the children from last to first, because RemoveChild shrinks the live ChildNodes
        /// list and a forward walk would skip every other entry. Each child must be an element
        /// carrying the program path attribute, otherwise the cast or the .Value access throws.
        /// </summary>
        private void YB_Screen_Delete_Program_Node(System.Xml.XmlElement screenElement)
        {
            if (screenElement == null)
            {
                return;
            }
            if (screenElement.HasChildNodes)
            {
                string programPath = "";
                System.Xml.XmlElement program_ele;
                int pd_num = screenElement.ChildNodes.Count;
                for (int nIndex = pd_num - 1; nIndex >= 0; nIndex--)
                {
                    program_ele = (System.Xml.XmlElement)screenElement.ChildNodes[nIndex];
                    programPath = program_ele.Attributes[YBProgram.YBProgramInfoXmlString.YB_Soft_Program_Path].Value;
                    // The file is deleted only if it exists, but the element is removed in either
                    // case, so a missing file still leaves no program node behind.
                    if (System.IO.File.Exists(programPath))
                    {
                        System.IO.File.Delete(programPath);
                    }
                    screenElement.RemoveChild(program_ele);
                }
            }
        }

        /// <summary>
        /// Stores the trimmed place in the screen and its XML element, then saves. Unlike the name
        /// handler, it leaves the tree label unchanged.
        /// </summary>
        private void txtbox_Place_TextChanged(object sender, EventArgs e)
        {
            string strName = txtbox_Place.Text.Trim();
            TreeNode cur_node = treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;
            cur_screen.soft_place = strName;

            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_Place, cur_screen.soft_place.ToString());
            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);
        }

        // 设置显示屏扫描参数
        private void Thread_Set_Screen_SmartScan()
        {
            // Creates the communication object on first use; later calls reuse the same instance.
            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }

            // The screen comes from m_screensendinfo, which btn_SmartScan_Click fills just before
            // calling this method.
            YBProgram.YBScreen yb_screen = (YBProgram.YBScreen)m_screensendinfo.yb_screen;

            string rootpath = "";
            bool bret = false;

            // When scan_yq is 1, a directory is created on the controller over FTP, which also
            // yields rootpath. If that fails, the configured SD card root is used instead. For any
            // other value rootpath stays empty, and the aim path built below then starts with a
            // doubled slash.
            if (yb_screen.scan_yq == 1)// 亚启扫描
            {
                // 在这里创建根目录文件夹
                bret = m_Led_Comm.YB_FtpServer_Create_Dir(m_screensendinfo, "/onbonbx/backend/", ref rootpath, true);
                if (!bret)
                {
                    rootpath = GobalData.gdata_YB_AppSoft_Config_Settings.SDCard_Root;
                }
            }

            // lid is filled by the login and passed to the wizard and to logout. It stays 0 when
            // the login fails.
            uint lid = 0;
            YQLedNetServerLib.return_type yb_ret = default(YQLedNetServerLib.return_type);
            GobalData.My_lParam myptr = default(GobalData.My_lParam);

            if (m_Led_Comm == null)
            {
                m_Led_Comm = new YBLedPubComm();
            }

            try
            {
                // The communication buttons stay off for the rest of the method. They are switched
                // back on only when the user cancels after a failed login.
                SetCommButtonEnabled(false);
                int language = (int)GobalData.gdata_yb_language_type_enum;// 语言类型
                m_sd_app_aim_path = "/" + rootpath + "/onbonbx/backend/";// 后台程序存放在SD卡里

                string smartscan_path = Application.StartupPath + @"\SmartScan\";

                string conf_path = yb_screen.scan_path;
                String strinfo = "";

                String str_failed = GobalData.allcatalog.GetString(" failed!");
                String str_successed = GobalData.allcatalog.GetString(" successed!");

                myptr.CommThreadType = LedCommThreadType.DisplayParameters;
                strinfo = GobalData.allcatalog.GetString("Establish communication with the controller");
                myptr.szShowInfo = strinfo + " ......";
                // Status text goes to a window handle through SendMessage, with the screen's
                // csGuid identifying which screen it belongs to.
                GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, yb_screen.csGuid, ref myptr);

                YQLedNetServerLib.YQ_LedNet_PingInfo pinginfo = default(YQLedNetServerLib.YQ_LedNet_PingInfo);
                string errstrinfo = "";
                // A login counts as failed when the call returns false or the returned status is
                // nonzero. In that case the error text from the login is shown instead of the
                // success text.
                bret = m_Led_Comm.YB_LedNet_Login(m_screensendinfo, ref lid, ref yb_ret, ref pinginfo, false, ref errstrinfo);// 登陆显示屏
                if ((!bret) || (yb_ret.r_status != 0))
                {
                    myptr.szShowInfo = errstrinfo;
                }
                else
                {
                    myptr.szShowInfo = strinfo + str_successed;
                }
                // This status goes to the handle stored in m_screensendinfo, while the other
                // messages in this method use this form's handle.
                GobalData.SendMessage(m_screensendinfo.hwnd, GobalData.SEND_STATUS_MSG, m_screensendinfo.yb_screen.csGuid, ref myptr);

                // 2014-09-23  增加如果登陆失败 询问是否继续
                if ((!bret) || (yb_ret.r_status != 0))
                {
                    string strmessage3 = GobalData.allcatalog.GetString("Prompt");
                    string strmessage1 = GobalData.allcatalog.GetString("Connecting controller failed, continue to enter into demo mode?");
                    if (MessageBox.Show(strmessage1, strmessage3, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        SetCommButtonEnabled(true);
                        return;
                    }
                }

                string ftp_ip = yb_screen.ftp_ip;
                int ftp_port = yb_screen.ftp_port;
                if (yb_screen.network_mode == 0)
                {
                    // 以太网静态IP地址
                    ftp_ip = yb_screen.ip;
                    ftp_port = 21;
                }
                else if (yb_screen.network_mode == 1)
                {
                    // 通过服务器设置获得IP地址
                    ftp_ip = yb_screen.ftp_ip;
                    ftp_port = yb_screen.ftp_port;
                }
                else if (yb_screen.network_mode == 2)
                {
                    // 通过DDNS设置获得IP地址
                    ftp_ip = yb_screen.ddns;
                    ftp_port = 21;
                }

                
                // Passes language, send port count, mode, session id, local scan folder, scan file
                // path, FTP endpoint, target path and credentials, together with the global FPGA
                // and RM callback delegates. Its result is not checked, and the steps below run
                // whatever it did.
                YBLedSmartScan.YB_SmartScanWizardConfig(language,
                                                        yb_screen.send_port_count,
                                                        (byte)yb_screen.network_mode,
                                                        lid,
                                                        smartscan_path,
                                                        conf_path,
                                                        ftp_ip,
                                                        ftp_port,
                                                        m_sd_app_aim_path,
                                                        yb_screen.user,
                                                        yb_screen.pwd,
                                                        GobalData.g_FPGA_StartScan_Callback,
                                                        GobalData.g_FPGA_ExitScan_Callback,
                                                        GobalData.g_FPGA_ScanSetMParas_Callback,
                                                        GobalData.g_FPGA_ScanSetDA_Callback,
                                                        GobalData.g_FPGA_ScanSetOE_Callback,
                                                        GobalData.g_FPGA_ScanFillRGB_Callback,
                                                        GobalData.g_FPGA_ScanFillRGB_PIN_Callback,
                                                        GobalData.g_FPGA_ScanSetRowsPerChn_Callback,
                                                        GobalData.g_FPGA_ScanSetFoldNum_Callback,
                                                        GobalData.g_FPGA_ScanDrawPixel_Callback,
                                                        GobalData.g_FPGA_ScanDrawRow_Callback,
                                                        GobalData.g_FPGA_Reset_Callback,
                                                        GobalData.g_FPGA_SetCommWaitTimeOut_Callback,
                                                        GobalData.g_FPGA_SendPassTrough_Callback,
                                                        GobalData.g_FPGA_UpdateSyncScanParas_Callback,
                                                        GobalData.g_RMUpdateScreenFile_Callback,
                                                        GobalData.g_RMGetFileDownloadState_Callback,
                                                        GobalData.g_RMSyncData_Callback);

                // Logout and the success status happen only after a real login. After a failed
                // login that the user chose to continue, neither is sent.
                if ((bret) && (yb_ret.r_status == 0))
                {
                    m_Led_Comm.YB_LedNet_Logout(m_screensendinfo, lid, ref yb_ret);
                    myptr.enum_SendStatus = GobalData.SendStatus.Send_Sucessed;
                    GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, yb_screen.csGuid, ref myptr);
                }
                


                // 更新发送文件的信息
                yb_screen.ybtx = YBProgram.TxcXmlTools.Get_Tx_Info(yb_screen.receivecard_path, yb_screen.scan_path);

                int nlist = -1;
                int nindex = -1;
                // Looks the device up in the global device list, not the form's m_device_list_xml.
                // The 128 by 128 defaults are passed by reference to Set_Screen_Def_RC_Size.
                System.Xml.XmlElement device = YBProgram.YBDeviceListXmlTools.Get_device_list_device_from_device_type(GobalData.g_device_list_xml,
                                                                                yb_screen.device_type,
                                                                                ref nlist,
                                                                                ref nindex);
                int rec_lenX = 128;
                int rec_lenY = 128;
                Set_Screen_Def_RC_Size(device, ref yb_screen, ref rec_lenX, ref rec_lenY);


                // Same scan-control selection as on tree selection, but the radio button handlers
                // get null for sender and e.
                if (yb_screen.ybtx.Scan_Mode == 0) // 快速扫描方式
                {
                    // 快速选择
                    radbtn_ScanQuick.Checked = true;

                    radbtn_ScanQuick_CheckedChanged(null, null);

                    int quickscan_cur_index = GetQuickScanIndex(yb_screen.ybtx.Scan, yb_screen.ybtx.Conf_Num);
                    if (lstbox_ScanList.Items.Count > quickscan_cur_index)
                    {
                        lstbox_ScanList.SelectedIndex = quickscan_cur_index;
                    }
                    else if (lstbox_ScanList.Items.Count > 0)
                    {
                        lstbox_ScanList.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (yb_screen.ybtx.Scan == 16)
                    {
                        // 十六扫
                        radbtn_ScanSixteen.Checked = true;
                        radbtn_ScanSixteen_CheckedChanged(null, null);
                    }
                    else if (yb_screen.ybtx.Scan == 8)
                    {
                        // 八位扫描
                        radbtn_ScanEight.Checked = true;
                        radbtn_ScanEight_CheckedChanged(null, null);
                    }
                    else if (yb_screen.ybtx.Scan == 4)
                    {
                        // 四位扫描
                        radbtn_ScanFour.Checked = true;
                        radbtn_ScanFour_CheckedChanged(null, null);
                    }
                    else if (yb_screen.ybtx.Scan == 2)
                    {
                        // 二位扫描
                        radbtn_ScanTwo.Checked = true;
                        radbtn_ScanTwo_CheckedChanged(null, null);
                    }
                    else if (yb_screen.ybtx.Scan == 1)
                    {
                        // 静态
                        radbtn_ScanStatic.Checked = true;
                        radbtn_ScanStatic_CheckedChanged(null, null);
                    }
                    else
                    {
                        // 其它
                        radbtn_ScanOther.Checked = true;
                        radbtn_ScanOther_CheckedChanged(null, null);
                    }

                    if (lstbox_ScanList.Items.Count > yb_screen.ybtx.Conf_Num)
                    {
                        lstbox_ScanList.SelectedIndex = yb_screen.ybtx.Conf_Num;
                    }
                    else if (lstbox_ScanList.Items.Count > 0)
                    {
                        lstbox_ScanList.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the block reports a failed send and logs out with the current
                // lid, which is 0 if no login happened.
                myptr.enum_SendStatus = GobalData.SendStatus.Send_Failed;
                m_Led_Comm.YB_LedNet_Logout(m_screensendinfo, lid, ref yb_ret);
                GobalData.SendMessage(this.Handle, GobalData.SEND_STATUS_MSG, yb_screen.csGuid, ref myptr);
            }
        }

        /// <summary>
        /// Copies the receiver flag, scan_yq and send port count from the current device entry into
        /// the selected screen, then hands that screen to the smart-scan method through
        /// m_screensendinfo. Each of the three elements must exist in the device entry and hold an
        /// integer.
        /// </summary>
        private void btn_SmartScan_Click(object sender, EventArgs e)
        {
            TreeNode cur_node = treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;

            if (Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_support_receiver).InnerText) == 1)
            {
                cur_screen.breceivecard = true;
            }
            else
            {
                cur_screen.breceivecard = false;
            }

            cur_screen.scan_yq = Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_scan_yq).InnerText);
            cur_screen.send_port_count = Convert.ToInt32(m_curDevice_element.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_device_list_send_port_count).InnerText);

            m_screensendinfo.yb_screen = cur_screen;
            Thread_Set_Screen_SmartScan();
        }

        /// <summary>
        /// Always replaces m_quickscan_list with a new list, so a missing file leaves it empty.
        /// Each child of the root supplies scan, conf_num and a memo, and the memo is translated
        /// through the catalog. Comments are skipped by the reader settings, so they never reach
        /// the cast to element.
        /// </summary>
        private void OpenQuickScanList(int nLanguageID, string yb_quickscan_list_filename)
        {
            m_quickscan_list = new List<QuickScan_Info>();
            if (System.IO.File.Exists(yb_quickscan_list_filename))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreComments = true;
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(yb_quickscan_list_filename, settings);
                doc.Load(reader);

                System.Xml.XmlNode root = doc.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_QuickScan_Root);
                if (root != null)
                {
                    // Looks up the root again by the same path and iterates its children.
                    System.Xml.XmlNodeList xmllist = doc.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_QuickScan_Root).ChildNodes;
                    if (xmllist != null)
                    {
                        System.Xml.XmlElement e;
                        QuickScan_Info quickscan_info;
                        foreach (System.Xml.XmlNode xn in xmllist)
                        {
                            e = (System.Xml.XmlElement)xn;
                            if (e != null)
                            {
                                quickscan_info = new QuickScan_Info();
                                quickscan_info.scan = Convert.ToInt32(e.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_Scan_Scan).InnerText);
                                quickscan_info.conf_num = Convert.ToInt32(e.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_Scan_Conf_Num).InnerText);
                                quickscan_info.scan_memo = GobalData.allcatalog.GetString(e.SelectSingleNode(YBProgram.YBProgramInfoXmlString.YB_Soft_QuickScan_Scan_Memo).InnerText);
                                m_quickscan_list.Add(quickscan_info);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Linear search for the first entry matching both scan and conf_num. A miss returns 0, the
        /// same as a match on the first entry. Example: with entries (16,0) and (8,2), scan 8 conf
        /// 2 gives 1, and scan 4 conf 0 gives 0.
        /// </summary>
        private int GetQuickScanIndex(int scan, int conf_num)
        {
            int nret = 0;
            int nItems = m_quickscan_list.Count;
            for (int nIndex = 1; nIndex <= nItems; nIndex++)
            {
                if (m_quickscan_list[nIndex - 1].scan == scan &&
                    m_quickscan_list[nIndex - 1].conf_num == conf_num)
                {
                    nret = nIndex - 1;
                    break;
                }
            }
            return nret;
        }

        /// <summary>
        /// Adds one item per quick-scan entry, in list order, so a list box index equals a position
        /// in m_quickscan_list, which GetQuickScanIndex relies on. A non-empty memo is put in
        /// parentheses before the scan name, and the first item is selected when any exist.
        /// </summary>
        private void ShowQuickScanList(int nLanguageID)
        {
            int nItems = m_quickscan_list.Count;
            lstbox_ScanList.Items.Clear();
            for (int nIndex = 1; nIndex <= nItems; nIndex++)
            {
                string scan_conf_name;
                int txcScanType = 0;
                scan_conf_name = YBLedSmartScan.YB_GetScanName(nLanguageID, m_quickscan_list[nIndex - 1].scan, m_quickscan_list[nIndex - 1].conf_num, ref txcScanType);
                if (m_quickscan_list[nIndex - 1].scan_memo == "")
                {
                    lstbox_ScanList.Items.Add(scan_conf_name);
                }
                else
                {
                    lstbox_ScanList.Items.Add("(" + m_quickscan_list[nIndex - 1].scan_memo + ")" + scan_conf_name);
                }

            }
            if (lstbox_ScanList.Items.Count > 0)
            {
                lstbox_ScanList.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Lists the names of configurations 0 to maxconf-1 in order, so a list box index equals a
        /// configuration number. Example: maxconf 3 adds names for configurations 0, 1 and 2. A
        /// count of 0 or less leaves the list empty with nothing selected.
        /// </summary>
        private void ShowcurScanList(int nLanguageID, int scan)
        {
            int maxconf = YBLedSmartScan.YB_GetCurScanConfCount(scan);
            lstbox_ScanList.Items.Clear();
            for (int nIndex = 1; nIndex <= maxconf; nIndex++)
            {
                string scan_conf_name;
                int txcScanType = 0;
                scan_conf_name = YBLedSmartScan.YB_GetScanName(nLanguageID, scan, nIndex - 1, ref txcScanType);
                lstbox_ScanList.Items.Add(scan_conf_name);
            }
            if (lstbox_ScanList.Items.Count > 0)
            {
                lstbox_ScanList.SelectedIndex = 0;
            }


        }

        /// <summary>
        /// Stores the new TCP port in the screen and its XML element and saves the file. It then
        /// copies the port into the DDNS port control with that control's handler detached, so the
        /// copy does not trigger another write.
        /// </summary>
        private void num_NetPort_ValueChanged(object sender, EventArgs e)
        {
            int port = (int)num_NetPort.Value;
            TreeNode cur_node = treeview_ScreenList.SelectedNode;
            YBProgram.YBScreen cur_screen = (YBProgram.YBScreen)cur_node.Tag;
            cur_screen.tcp_port = port;

            m_selScreen.SetAttribute(YBProgram.YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, cur_screen.tcp_port.ToString());
            YBProgram.YBScreenXmlTools.Save_Xml_SaveFile(m_group_screen_xml, g_yb_project_group_screen_xml_path);

            num_DDNSPort.ValueChanged -= new EventHandler(num_DDNSPort_ValueChanged);
            num_DDNSPort.Value = cur_screen.tcp_port;
            num_DDNSPort.ValueChanged += new EventHandler(num_DDNSPort_ValueChanged);

        }
    }
}
