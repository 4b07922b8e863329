/*
 * Reconciles a group/screen tree with the settings saved in a group XML file, then writes the
 * result, and separately reads that XML back into TreeNodes. The tree has two levels: group nodes,
 * then screen child nodes whose Tag holds a YBScreen. YB_Create_Soft_Group_GroupInfo_Xml loads the
 * saved tree and indexes every saved screen node by its csGuid. It swaps each matching incoming
 * screen for the saved node, whose Tag is the screen built by Refresh_New_Screen_Parameters, and
 * hands the tree to YB_Create_Soft_Group_Program_GroupInfo_Xml.
 * YB_Get_Group_Screen_By_GroupInfo_Soft_XML parses the root's children as groups and their
 * children as screens, building YBGroup and YBScreen Tags in matching arrays.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using YBLedShowCommCSharp;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// 异步卡工具类，主要负责每个组各屏信息单文件XML
    /// </summary>
    public partial class YBProgramXmlTools
    {
        #region "异步卡软件获取--新建各屏每屏各组的信息YB_Create_Soft_Group_GroupInfo_Xml"
        /// <summary>
        /// 异步卡软件获取--新建各屏每屏各组的信息YB_Create_Soft_Group_GroupInfo_Xml
        /// </summary>
        public void YB_Create_Soft_Group_GroupInfo_Xml(string yb_group_xml_fullname, string yb_program_xml_fullname, string yb_project_resource_scan_path, TreeNode[] yb_group_program_nodes)
        {
            //存储计划要启动软件的树1--->新建
            Hashtable table = new Hashtable();
            // These two locals exist only to fill the ref parameters of the loader; nothing in
            // this method reads them after the call.
            TreeNode tempTreeNode = null;
            XmlDocument tempDoc = new XmlDocument();
            // The saved tree comes back as an array of group nodes whose children carry YBScreen
            // Tags; a null result is treated below as nothing saved, and every incoming screen is
            // then kept as is.
            TreeNode[] yb_saved_group_nodes = YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(yb_group_xml_fullname, false, null, ref tempTreeNode, ref tempDoc);
            // This is the caller's own array, not a copy, so the node replacements below show up
            // in the TreeNodes the caller passed in.
            TreeNode[] yb_select_screen_tree_nodes = yb_group_program_nodes;
            //增加各组---更新
            if (yb_saved_group_nodes != null)
            {
                // Screens from every saved group go into one table, so a screen still matches by
                // csGuid even if the incoming tree now lists it under a different group.
                for (int i = 0; i < yb_saved_group_nodes.Length; i++)
                {
                    for (int j = 0; j < yb_saved_group_nodes[i].Nodes.Count; j++)
                    {
                        TreeNode check_box_yb_select_screen_tree_node = yb_saved_group_nodes[i].Nodes[j];
                        // Every saved child node must carry a YBScreen Tag, or the cast throws
                        // InvalidCastException. Hashtable.Add throws ArgumentException if two
                        // saved screens share a csGuid.
                        YBScreen check_yb_screen = (YBScreen)check_box_yb_select_screen_tree_node.Tag;
                        //加载表中已经存储的数据
                        table.Add(check_yb_screen.csGuid, check_box_yb_select_screen_tree_node);
                    }
                }
            }
            //增加Boot
            if (yb_select_screen_tree_nodes != null)
            {
                // Walks every incoming group and each of its screen nodes. Groups themselves are
                // not matched, only screens.
                for (int i = 0; i < yb_select_screen_tree_nodes.Length; i++)
                {
                    for (int j = 0; j < yb_select_screen_tree_nodes[i].Nodes.Count; j++)
                    {
                        TreeNode boot_yb_select_screen_tree_node = yb_select_screen_tree_nodes[i].Nodes[j];
                        // As with the saved tree, each incoming screen node is expected to carry a
                        // YBScreen Tag.
                        YBScreen boot_yb_screen = (YBScreen)boot_yb_select_screen_tree_node.Tag;
                        // Example: saved screens have csGuids A and B, incoming screens A and C. A
                        // is replaced by its saved node with a merged Tag, C keeps its incoming
                        // node and Tag, and B is dropped because it is not in the incoming tree.
                        if (table.Contains(boot_yb_screen.csGuid))
                        {
                            //加载到之前存储的屏
                            TreeNode check_box_yb_select_screen_tree_node = (TreeNode)table[boot_yb_screen.csGuid];
                            // The saved screen is the second argument and the incoming screen the
                            // first; the merged YBScreen returned is what ends up stored.
                            YBScreen check_yb_screen = (YBScreen)check_box_yb_select_screen_tree_node.Tag;
                            //刷新跟新原始树的节点，为新建的树节点--->从存储中加载变量到原始节点
                            YBScreen new_yb_screen = Refresh_New_Screen_Parameters(boot_yb_screen, check_yb_screen);
                            // The node object placed in the tree is the saved one from the table,
                            // not the incoming node. Its Text and images therefore come from the
                            // saved tree, while only its Tag is replaced by the merged screen.
                            boot_yb_select_screen_tree_node = (TreeNode)table[boot_yb_screen.csGuid];
                            boot_yb_select_screen_tree_node.Tag = new_yb_screen;
                            // Assigning by index replaces the child in place, so Nodes.Count and
                            // the loop bound j stay the same.
                            yb_select_screen_tree_nodes[i].Nodes[j] = boot_yb_select_screen_tree_node;
                        }
                    }
                }
            }
            //写入各组
            YB_Create_Soft_Group_Program_GroupInfo_Xml(yb_group_xml_fullname, yb_program_xml_fullname, yb_project_resource_scan_path, yb_select_screen_tree_nodes);
        }
        #endregion
        #region "1.异步卡软件获取每组信息YB_Get_Group_Screen_By_GroupInfo_Soft_XML"
        /// <summary>
        /// 1.异步卡软件获取每组信息YB_Get_Group_Screen_By_GroupInfo_Soft_XML
        /// </summary>
        public TreeNode[] YB_Get_Group_Screen_By_GroupInfo_Soft_XML(string yb_group_xml_path, bool displayStateImage)
        {
            // An empty array is the result for an existing file whose root is absent or has no
            // children. Only a missing file returns null, so callers must handle both null and an
            // empty array.
            TreeNode[] in_nodes = new TreeNode[0];
            // The existence check comes before Load so that a missing file yields null rather than
            // an exception. A malformed file still throws from doc.Load.
            if (!File.Exists(yb_group_xml_path))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(yb_group_xml_path);
            XmlElement root;
            // SelectSingleNode takes the first node matching the root path constant; any later
            // matching nodes are ignored.
            XmlNode rootNode = doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            if (rootNode != null)
            {
                root = (XmlElement)rootNode;
                if (root.HasChildNodes)
                {
                    int i = 0;
                    int n = 0;
                    // ChildNodes holds every child node type, and each is cast to XmlElement
                    // below, so a comment or other non-element child of the root throws
                    // InvalidCastException.
                    XmlNodeList nodeList = doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;
                    n = nodeList.Count;
                    // Both arrays are sized to the child count, and i indexes them in parallel.
                    // Example: two group elements give in_nodes and yb_group of length 2.
                    YBGroup[] yb_group = new YBGroup[n];
                    in_nodes = new TreeNode[n];
                    foreach (XmlNode xn in nodeList)
                    {
                        in_nodes[i] = new TreeNode();
                        yb_group[i] = new YBGroup();
                        //xn 为group
                        XmlElement group_ele = (XmlElement)xn;
                        // Attributes[name] gives null for a missing attribute, so .Value throws
                        // NullReferenceException. Name, csGuid, check state and lock state must
                        // all be present.
                        yb_group[i].soft_name = group_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Group_Name].Value;
                        yb_group[i].csGuid =  group_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CsGuid].Value;
                        // Check and lock states are parsed with Convert.ToInt32, which throws
                        // FormatException on non-numeric text.
                        yb_group[i].soft_checked = Convert.ToInt32(group_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CheckState].Value);
                        yb_group[i].soft_locked = Convert.ToInt32(group_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Group_LockState].Value);
                        //初始化树节点
                        in_nodes[i].Text = yb_group[i].soft_name;
                        // Groups use image 0 for both normal and selected; screens use image 1
                        // further down.
                        in_nodes[i].ImageIndex = 0;
                        in_nodes[i].SelectedImageIndex = 0;
                        if (displayStateImage)
                        {
                            // Check state 0 maps to state image 3 and 1 maps to 2. Any other
                            // value, or displayStateImage false, leaves StateImageIndex at its
                            // WinForms default of -1, so no state image is drawn.
                            if (yb_group[i].soft_checked == 0)
                            {
                                in_nodes[i].StateImageIndex = 3;
                            }
                            else if (yb_group[i].soft_checked == 1)
                            {
                                in_nodes[i].StateImageIndex = 2;
                            }
                        }
                        //遍历组中屏
                        if (xn.HasChildNodes)
                        {
                            // j indexes yb_screen and ys_screen_node in parallel, the same way i
                            // does for groups.
                            int j = 0;
                            int m = 0;
                            //获取组节点下屏幕数
                            XmlNodeList list = group_ele.ChildNodes;
                            // Example: a group element with three screen children gives arrays of
                            // length 3. A group with no children skips this block entirely.
                            m = list.Count;
                            YBScreen[] yb_screen = new YBScreen[m];
                            TreeNode[] ys_screen_node = new TreeNode[m];
                            foreach (XmlNode node in list)
                            {
                                ys_screen_node[j] = new TreeNode();
                                yb_screen[j] = new YBScreen();
                                // Each child of a group element is cast to XmlElement, so a
                                // non-element child such as a comment throws here.
                                XmlElement screen_ele = (XmlElement)node;
                                yb_screen[j].group_csGuid = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid].Value;
                                yb_screen[j].group_name = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_name].Value;
                                yb_screen[j].soft_name = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Name].Value;
                                yb_screen[j].soft_place = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Place].Value;
                                yb_screen[j].csGuid = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CsGuid].Value;
                                // Position and size are read as integers with Convert.ToInt32; a
                                // missing attribute throws NullReferenceException, and non-numeric
                                // text throws FormatException.
                                yb_screen[j].soft_Left = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_X].Value);
                                yb_screen[j].soft_top = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Y].Value);
                                yb_screen[j].soft_width = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_W].Value);
                                yb_screen[j].soft_height = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_H].Value);
                                // Convert.ToBoolean on a string accepts only "True" or "False" in
                                // any letter case, so values such as "1" throw FormatException.
                                yb_screen[j].soft_fix_to_window = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow].Value);
                                yb_screen[j].soft_zoom_times = Convert.ToDouble(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes].Value);
                                //背景                            
                                yb_screen[j].soft_backmage_path =
                                    screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage].Value;
                                //背景可视性
                                yb_screen[j].soft_backimage_visable =
                                    Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible].Value);
                                //背景颜色
                                yb_screen[j].soft_backcolor = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgColor].Value;
                                //状态
                                yb_screen[j].soft_checked = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CheckState].Value);
                                //状态
                                yb_screen[j].soft_locked = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_LockState].Value);
                                //设备类型
                                yb_screen[j].device_type = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DeviceType].Value);
                                // The device name is read with a device-list attribute constant
                                // rather than a screen one, so the screen element must carry that
                                // attribute too.
                                yb_screen[j].device_name = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_device_name].Value;
                                //存储内存类型
                                yb_screen[j].Storage = GobalData.GetXMLAttributeValue(screen_ele, YBProgramInfoXmlString.YB_Soft_Screen_Storage, Convert.ToInt32(YB_LedCard_StorageMedia.Scr_Flash));
                                // Network mode and every port below are parsed as integers. All
                                // the network and FTP address strings are copied as raw attribute
                                // text with no validation.
                                yb_screen[j].network_mode = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Network_Mode].Value);
                                yb_screen[j].mac = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_MAC].Value;
                                yb_screen[j].ip = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_IP].Value;
                                yb_screen[j].tcp_port = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_TcpPort].Value);
                                yb_screen[j].network_id = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Network_ID].Value;
                                yb_screen[j].udp_port = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_UdpPort].Value);
                                yb_screen[j].ftp_port = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpPort].Value);
                                yb_screen[j].scan_path = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ScanPath].Value;
                                yb_screen[j].receivecard_path = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath].Value;
                                yb_screen[j].ftp_ip = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpIP].Value;
                                yb_screen[j].remote_ftp_dir = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir].Value;
                                yb_screen[j].ddns = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DDNS].Value;
                                yb_screen[j].subnetmask = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask].Value;
                                yb_screen[j].gateway = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_GateWay].Value;
                                yb_screen[j].server_ip = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_IP].Value;
                                yb_screen[j].server_port = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_Port].Value);
                                // The heartbeat interval and volume are stored as plain integers;
                                // their units and ranges are not checked here.
                                yb_screen[j].heartbeat_interval = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval].Value);
                                yb_screen[j].user = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_User].Value;
                                yb_screen[j].pwd = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Pwd].Value;
                                yb_screen[j].volume = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Volume].Value);
                                // The light mode, four light levels and four hour/minute times are
                                // each required integer attributes; none are range-checked.
                                yb_screen[j].light_mode = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode].Value);
                                yb_screen[j].light_1 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_1].Value);
                                yb_screen[j].light_2 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_2].Value);
                                yb_screen[j].light_3 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_3].Value);
                                yb_screen[j].light_4 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_4].Value);
                                yb_screen[j].light_time_hour_1 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1].Value);
                                yb_screen[j].light_time_hour_2 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2].Value);
                                yb_screen[j].light_time_hour_3 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3].Value);
                                yb_screen[j].light_time_hour_4 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4].Value);
                                yb_screen[j].light_time_minute_1 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1].Value);
                                yb_screen[j].light_time_minute_2 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2].Value);
                                yb_screen[j].light_time_minute_3 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3].Value);
                                yb_screen[j].light_time_minute_4 = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4].Value);
                                // Each of the four light time slots has its own enable flag,
                                // parsed with the same strict True/False rule.
                                yb_screen[j].light_enable_time_1 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1].Value);
                                yb_screen[j].light_enable_time_2 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2].Value);
                                yb_screen[j].light_enable_time_3 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3].Value);
                                yb_screen[j].light_enable_time_4 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4].Value);
                                // The manual light level is also a plain integer; the font library
                                // value is copied as text.
                                yb_screen[j].light_manual = Convert.ToInt32(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual].Value);
                                yb_screen[j].fontlib = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FontLib].Value;
                                // The display window times are copied as raw strings, not parsed
                                // into times, while their enable flags and the overall display
                                // enable are parsed as booleans.
                                yb_screen[j].display_enable = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_soft_Screen_Display_Enable].Value);
                                yb_screen[j].display_starttime_1 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1].Value;
                                yb_screen[j].display_endtime_1 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1].Value;
                                yb_screen[j].display_starttime_2 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2].Value;
                                yb_screen[j].display_endtime_2 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2].Value;
                                yb_screen[j].display_starttime_3 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3].Value;
                                yb_screen[j].display_endtime_3 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3].Value;
                                yb_screen[j].display_starttime_4 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4].Value;
                                yb_screen[j].display_endtime_4 = screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4].Value;
                                // The four display window enable flags are parsed as booleans,
                                // like the light enable flags.
                                yb_screen[j].display_enable_time_1 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1].Value);
                                yb_screen[j].display_enable_time_2 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2].Value);
                                yb_screen[j].display_enable_time_3 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3].Value);
                                yb_screen[j].display_enable_time_4 = Convert.ToBoolean(screen_ele.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4].Value);
                                //光校正TX信息
                                yb_screen[j].ybtx = TxcXmlTools.Get_Tx_Info(yb_screen[j].receivecard_path, yb_screen[j].scan_path);

                                //设置子节点的信息
                                ys_screen_node[j].Text = yb_screen[j].soft_name;
                                ////设置屏幕图片
                                ys_screen_node[j].ImageIndex = 1;
                                // The screen image index is 1 for both normal and selected,
                                // telling screens apart from groups at 0.
                                ys_screen_node[j].SelectedImageIndex = 1;
                                // The same check-state mapping as for groups applies here: 0 maps
                                // to 3, 1 maps to 2, and any other value sets no state image.
                                if (displayStateImage)
                                {
                                    if (yb_screen[j].soft_checked == 0)
                                    {
                                        ys_screen_node[j].StateImageIndex = 3;
                                    }
                                    else if (yb_screen[j].soft_checked == 1)
                                    {
                                        ys_screen_node[j].StateImageIndex = 2;
                                    }
                                }
                                // The YBScreen Tag is the shape that
                                // YB_Create_Soft_Group_GroupInfo_Xml casts when indexing and
                                // merging screens.
                                ys_screen_node[j].Tag = yb_screen[j];
                                //Tag已经变化
                                j++;
                            }
                            // The group's screens array holds the same YBScreen objects as the
                            // child nodes' Tags, so changing a screen through either path changes
                            // both.
                            yb_group[i].screens = yb_screen;
                            //添加到树
                            in_nodes[i].Nodes.AddRange(ys_screen_node);
                        }
                        // A group with no child elements still gets a Tag, but its screens field
                        // is not assigned here and it has no child nodes.
                        in_nodes[i].Tag = yb_group[i];
                        //Tag已经变化
                        i++;
                    }
                }
            }
            // One node is returned per root child, in document order, each with its screen nodes
            // already attached.
            return in_nodes;
        }
        #endregion
    }
}
