/*
 * Reads a group XML file and builds a WinForms tree of groups, then screens, then programs, then
 * panels and scenes. Each tree node gets a model object (YBGroup, YBScreen, YBProgram or a panel
 * type) in its Tag, and most models get a back-reference to their node. The method loads the
 * caller's XmlDocument, walks its root's children in document order and reads attributes from each
 * level. Program content comes either from a separate program XML file or from the program element
 * itself. Screen preview paths are always rebased under the group file's folder, and program paths
 * are rebased only when importing. The method also reports, through a ref parameter, the screen
 * node whose GUID matches a screen passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Resources;
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// 节目XML文件辅助类
    /// </summary>
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 根据YBGroupInfo.Soft.Xml内容生成树型节点集合并返回此树节点对象
        /// </summary>
        /// <param name="yb_group_xml_path">YBGroupInfo.Soft.Xml完整路径</param>
        /// <param name="import">是否为导入操作</param>
        /// <param name="def_sel_ybscreen">默认选择的屏对象</param>
        /// <param name="def_sel_screen_node">默认被选中的屏对象对应的结点（返回值）</param>
        /// <param name="temp_xml_doc">节目的XML文件被加载后用于操作的容器类</param>
        /// <returns>TreeNode[]</returns>
        public TreeNode[] YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML(string yb_group_xml_path, bool import, YBScreen def_sel_ybscreen, ref TreeNode def_sel_screen_node, ref XmlDocument temp_xml_doc)
        {
            // The result starts as an empty array, so the method has three outcomes. A missing
            // file returns null. A missing root, or a root with no children, returns this empty
            // array. Otherwise the array holds one node per group element, in document order, and
            // callers must handle all three.
            TreeNode[] resualt_nodes = new TreeNode[0];
            //判断文件存在
            if (File.Exists(yb_group_xml_path) == false)
            {
                // Only a missing file produces null. A file that exists but cannot be parsed
                // reaches Load below, which throws, because nothing in this method catches
                // exceptions.
                return null;
            }
            // The project folder is everything before the last separator of the XML path. For
            // example, "D:\\proj\\YBGroupInfo.Soft.Xml" gives "D:\\proj". A path with no separator
            // gives -1 here, and Substring then throws.
            int index = yb_group_xml_path.LastIndexOfAny(new char[] { '\\', '/' });
            // program_path is used only to rebase the scan and receive-card paths of each screen.
            // Program file paths on import are rebuilt separately from yb_group_xml_path, and that
            // step splits on backslashes only.
            string program_path = yb_group_xml_path.Substring(0,index);

            // The document is loaded into the instance the caller passed by reference, so the
            // caller must supply a non-null XmlDocument. Load discards whatever that document held
            // before, and after the method returns it holds this group file.
            temp_xml_doc.Load(yb_group_xml_path);//加载整个XML文档
            //取得一个XML文档中的节点对象
            XmlNode root = temp_xml_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            // If the root XPath selects nothing, the method skips all parsing and returns the
            // empty array.
            if (root != null)
            {
                XmlElement el = (XmlElement)root;
                //有子节点
                if (el.HasChildNodes)
                {
                    // index_group advances once per child, so a group's tree node and its YBGroup
                    // always share the same slot in their two parallel arrays.
                    int index_group = 0;
                    int index_group_max = 0;
                    //获得软件XML的所有分组 
                    XmlNodeList group_list = temp_xml_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;
                    //软件XML的分组数量
                    index_group_max = group_list.Count;
                    // Both arrays are sized to the number of children, which assumes every child
                    // is a group element. Any other child node type makes the XmlElement cast
                    // below throw.
                    YBGroup[] ybgroups = new YBGroup[index_group_max];                   
                    resualt_nodes = new TreeNode[index_group_max];
                    // Every child of the root must be an element. An XML comment placed under the
                    // root is also a child node, and casting it to XmlElement throws
                    // InvalidCastException.
                    foreach (XmlNode n in group_list)//遍历分组
                    {
                        resualt_nodes[index_group] = new TreeNode();
                        ybgroups[index_group] = new YBGroup();
                        //流程为首先将TreeNode作为XML的节点读取，选出Node，从Node转变为结点对象，将结点对象作为结构，保存所有app的信息。
                        //再从结构中选取TreeNode对象作为返回函数值，
                        XmlElement el_group = (XmlElement)n;
                        //获取属性
                        ybgroups[index_group].soft_name = el_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_Name].Value;
                        ybgroups[index_group].csGuid = el_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CsGuid].Value;
                        // Check and lock states are stored as integers. Text that is not a valid
                        // number makes Convert.ToInt32 throw FormatException.
                        ybgroups[index_group].soft_checked = Convert.ToInt32(el_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CheckState].Value);
                        ybgroups[index_group].soft_locked = Convert.ToInt32(el_group.Attributes[YBProgramInfoXmlString.YB_Soft_Group_LockState].Value);
                        resualt_nodes[index_group].Text = ybgroups[index_group].soft_name;
                        // Groups always use icon 0, both when selected and when not.
                        resualt_nodes[index_group].ImageIndex = 0;
                        resualt_nodes[index_group].SelectedImageIndex = 0;
                        // The check state maps 0 to state image 6 with Checked false, and 1 to
                        // state image 7 with Checked true. Any other value leaves the TreeNode
                        // defaults in place. Screens and programs below use the same mapping.
                        if (ybgroups[index_group].soft_checked == 0)
                        {
                            resualt_nodes[index_group].StateImageIndex = 6;
                            resualt_nodes[index_group].Checked = false;

                        }
                        else if (ybgroups[index_group].soft_checked == 1)
                        {
                            resualt_nodes[index_group].StateImageIndex = 7;
                            resualt_nodes[index_group].Checked = true;
                        }
                        //遍历Group里的Screen-[Soft]-
                        if (n.HasChildNodes)
                        {
                            int index_screen = 0;
                            int index_screen_max = 0;
                            // Each child of a group is treated as a screen element. As with
                            // groups, a non-element child makes the cast throw.
                            XmlNodeList screen_list = el_group.ChildNodes;
                            index_screen_max = screen_list.Count;
                            YBScreen[] ybscreens = new YBScreen[index_screen_max];
                            TreeNode[] sub_self_nodes = new TreeNode[index_screen_max];
                            foreach (XmlNode node_screen in screen_list)//遍历Screen
                            {
                                //a、创建一个新的结点
                                sub_self_nodes[index_screen] = new TreeNode();
                                ybscreens[index_screen] = new YBScreen();
                                //b、拿到结点对象
                                XmlElement el_screen = (XmlElement)node_screen;
                                // The screen keeps its parent group's GUID and name as copies of
                                // its own attributes, not as a reference to the YBGroup built
                                // above.
                                ybscreens[index_screen].group_csGuid = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid].Value;
                                ybscreens[index_screen].group_name = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_name].Value;
                                ybscreens[index_screen].soft_name = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Name].Value;
                                ybscreens[index_screen].soft_place = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Place].Value;
                                ybscreens[index_screen].csGuid = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CsGuid].Value;
                                // Position and size are read as integers. X and Y go to soft_Left
                                // and soft_top, and W and H go to soft_width and soft_height.
                                ybscreens[index_screen].soft_Left = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_X].Value);
                                ybscreens[index_screen].soft_top = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Y].Value);
                                ybscreens[index_screen].soft_width = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_W].Value);
                                ybscreens[index_screen].soft_height = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_H].Value);
                                // Convert.ToBoolean on a string accepts only "True" or "False",
                                // ignoring case. Text such as "1" or "0" throws FormatException,
                                // and this applies to every boolean attribute in this method.
                                ybscreens[index_screen].soft_fix_to_window = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow].Value);
                                ybscreens[index_screen].soft_zoom_times = Convert.ToDouble(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes].Value);
                                ybscreens[index_screen].soft_backmage_path = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage].Value;
                                ybscreens[index_screen].soft_backimage_visable = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible].Value);
                                ybscreens[index_screen].soft_backcolor = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgColor].Value;
                                ybscreens[index_screen].soft_checked = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CheckState].Value);
                                ybscreens[index_screen].soft_locked = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_LockState].Value);
                                ybscreens[index_screen].device_type = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DeviceType].Value);
                                ybscreens[index_screen].device_name = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_device_name].Value;
                                //-----新增FLASH 或者 SD卡存储模式，当然是硬件支持这个功能
                                ybscreens[index_screen].Storage = GobalData.GetXMLAttributeValue(el_screen, YBProgramInfoXmlString.YB_Soft_Screen_Storage, (int)YBLedShowCommCSharp.YB_LedCard_StorageMedia.Flash);
                                // network_mode is read here and also chooses the screen's icon
                                // further down.
                                ybscreens[index_screen].network_mode = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Network_Mode].Value);
                                ybscreens[index_screen].mac = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_MAC].Value;
                                ybscreens[index_screen].ip = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_IP].Value;
                                ybscreens[index_screen].tcp_port = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_TcpPort].Value);
                                ybscreens[index_screen].network_id = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Network_ID].Value;
                                ybscreens[index_screen].udp_port = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_UdpPort].Value);
                                ybscreens[index_screen].ftp_port = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpPort].Value);
                                //屏幕配置参数预览路径
                                string scan_path = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ScanPath].Value;
                                // Everything from the first occurrence of "resource" onward is
                                // kept and appended to the group file's folder. For example,
                                // "E:\\old\\resource\\scan.xml" with program_path "D:\\proj"
                                // becomes "D:\\proj\\resource\\scan.xml". A stored path without
                                // "resource" gives -1, and Substring(-1) throws
                                // ArgumentOutOfRangeException. The outer variable index is reused
                                // here because program_path has already been computed.
                                index = scan_path.IndexOf("resource");
                                scan_path = program_path + "\\" + scan_path.Substring(index);
                                ybscreens[index_screen].scan_path = scan_path;
                                //接收卡页预览路径
                                string receivecard_path = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath].Value;
                                // The receive-card path is rebased the same way as the scan path.
                                // It must also contain "resource", or Substring throws. The
                                // rebasing happens whether or not import is set.
                                index = receivecard_path.IndexOf("resource");
                                receivecard_path = program_path + "\\" + receivecard_path.Substring(index);
                                ybscreens[index_screen].receivecard_path = receivecard_path;
                                
                                // The FTP, DDNS, subnet, gateway, server and user fields are kept
                                // as the raw attribute strings. Nothing in this method validates
                                // or parses them.
                                ybscreens[index_screen].ftp_ip = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpIP].Value;
                                ybscreens[index_screen].remote_ftp_dir = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir].Value;
                                ybscreens[index_screen].ddns = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DDNS].Value;
                                ybscreens[index_screen].subnetmask = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask].Value;
                                ybscreens[index_screen].gateway = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_GateWay].Value;
                                ybscreens[index_screen].server_ip = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_IP].Value;
                                // Server port and heartbeat interval are integers. Bad text throws
                                // FormatException, and a value outside the Int32 range throws
                                // OverflowException.
                                ybscreens[index_screen].server_port = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_Port].Value);
                                ybscreens[index_screen].heartbeat_interval = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval].Value);
                                ybscreens[index_screen].user = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_User].Value;
                                ybscreens[index_screen].pwd = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Pwd].Value;
                                ybscreens[index_screen].volume = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Volume].Value);
                                // Brightness has a mode and four slots. Slot numbers 1 to 4 match
                                // across the light level, hour, minute and enable-time attributes
                                // read below.
                                ybscreens[index_screen].light_mode = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode].Value);
                                ybscreens[index_screen].light_1 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_1].Value);
                                ybscreens[index_screen].light_2 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_2].Value);
                                ybscreens[index_screen].light_3 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_3].Value);
                                ybscreens[index_screen].light_4 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_4].Value);
                                ybscreens[index_screen].light_time_hour_1 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1].Value);
                                ybscreens[index_screen].light_time_hour_2 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2].Value);
                                ybscreens[index_screen].light_time_hour_3 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3].Value);
                                ybscreens[index_screen].light_time_hour_4 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4].Value);
                                ybscreens[index_screen].light_time_minute_1 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1].Value);
                                ybscreens[index_screen].light_time_minute_2 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2].Value);
                                ybscreens[index_screen].light_time_minute_3 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3].Value);
                                ybscreens[index_screen].light_time_minute_4 = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4].Value);
                                ybscreens[index_screen].light_enable_time_1 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1].Value);
                                ybscreens[index_screen].light_enable_time_2 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2].Value);
                                ybscreens[index_screen].light_enable_time_3 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3].Value);
                                ybscreens[index_screen].light_enable_time_4 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4].Value);
                                // light_manual is read as an integer alongside the scheduled
                                // slots.
                                ybscreens[index_screen].light_manual = Convert.ToInt32(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual].Value);
                                ybscreens[index_screen].fontlib = (el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FontLib].Value);
                                ybscreens[index_screen].display_enable = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_soft_Screen_Display_Enable].Value);
                                // The four display windows keep their start and end times as
                                // strings, exactly as stored. Only their enable flags are parsed,
                                // as booleans.
                                ybscreens[index_screen].display_starttime_1 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1].Value;
                                ybscreens[index_screen].display_endtime_1 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1].Value;
                                ybscreens[index_screen].display_starttime_2 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2].Value;
                                ybscreens[index_screen].display_endtime_2 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2].Value;
                                ybscreens[index_screen].display_starttime_3 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3].Value;
                                ybscreens[index_screen].display_endtime_3 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3].Value;
                                ybscreens[index_screen].display_starttime_4 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4].Value;
                                ybscreens[index_screen].display_endtime_4 = el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4].Value;
                                ybscreens[index_screen].display_enable_time_1 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1].Value);
                                ybscreens[index_screen].display_enable_time_2 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2].Value);
                                ybscreens[index_screen].display_enable_time_3 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3].Value);
                                ybscreens[index_screen].display_enable_time_4 = Convert.ToBoolean(el_screen.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4].Value);
                                // This call must come after both paths have been rebased, because
                                // it receives the rebased receive-card and scan paths rather than
                                // the stored ones.
                                ybscreens[index_screen].ybtx = TxcXmlTools.Get_Tx_Info(ybscreens[index_screen].receivecard_path, ybscreens[index_screen].scan_path);

                                sub_self_nodes[index_screen].Text = ybscreens[index_screen].soft_name;
                                // network_mode 1 selects icon 17, and modes 0 and 2 select icon 1.
                                // Any other mode leaves the node's icon indices unset, so the node
                                // falls back to the TreeView's default image.
                                if (ybscreens[index_screen].network_mode == 1)
                                {
                                    sub_self_nodes[index_screen].ImageIndex = 17;
                                    sub_self_nodes[index_screen].SelectedImageIndex = 17;
                                }
                                else
                                {
                                    if ((ybscreens[index_screen].network_mode == 0) || (ybscreens[index_screen].network_mode == 2))
                                    {
                                        sub_self_nodes[index_screen].ImageIndex = 1;
                                        sub_self_nodes[index_screen].SelectedImageIndex = 1;
                                    }
                                }

                                // The screen check state uses the same 0-to-6-unchecked and
                                // 1-to-7-checked mapping as groups.
                                if (ybscreens[index_screen].soft_checked == 0)
                                {
                                    sub_self_nodes[index_screen].StateImageIndex = 6;
                                    sub_self_nodes[index_screen].Checked = false;
                                }
                                else if (ybscreens[index_screen].soft_checked == 1)
                                {
                                    sub_self_nodes[index_screen].StateImageIndex = 7;
                                    sub_self_nodes[index_screen].Checked = true;
                                }
                                // The screen keeps a reference to its own node. Together with the
                                // Tag assigned below, the node and the YBScreen point at each
                                // other.
                                ybscreens[index_screen].soft_screen_node = sub_self_nodes[index_screen];
                                //遍历Screen里的所有Program
                                if (el_screen.HasChildNodes)
                                {
                                    int index_program = 0;
                                    int index_program_max = 0;
                                    // Each child of a screen is treated as a program element, and
                                    // its index in this list fixes its slot in the parallel
                                    // program and node arrays.
                                    XmlNodeList program_list = el_screen.ChildNodes;
                                    index_program_max = program_list.Count;
                                    YBProgram[] ybprograms = new YBProgram[index_program_max];
                                    TreeNode[] self_sub_nodes = new TreeNode[index_program_max];
                                    foreach (XmlNode node_program in program_list)
                                    {
                                        self_sub_nodes[index_program] = new TreeNode();
                                        ybprograms[index_program] = new YBProgram();
                                        XmlElement el_program = (XmlElement)node_program;
                                        // Background colour and image are read from the program
                                        // element in the group file. This happens even when the
                                        // panels later come from a separate program file.
                                        ybprograms[index_program].bgColor = el_program.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                                        ybprograms[index_program].bgImage = el_program.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;
                                        ybprograms[index_program].soft_name = el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Name].Value;
                                        ybprograms[index_program].csGuid = el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CsGuid].Value;
                                        ybprograms[index_program].order = el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Order].Value;
                                        // devicetype is not read from the program element. It is
                                        // the parent screen's device_type converted to a hex
                                        // string, so every program under one screen shares that
                                        // value.
                                        ybprograms[index_program].devicetype = YBLedFormPubMethod.YB_Convert_Int32_To_HexString(ybscreens[index_screen].device_type);
                                        // soft_path is the stored location of the program's own
                                        // XML file. It is rewritten below on import, before the
                                        // existence check.
                                        ybprograms[index_program].soft_path = el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Path].Value;
                                        //-----YBSMARTLED_ORIGINAL NODE节点 ＜Program XML ＝# ＝ #/＞ ----Begin---
                                        ybprograms[index_program].soft_checked = Convert.ToInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CheckState].Value);
                                        ybprograms[index_program].soft_locked = Convert.ToInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_LockState].Value);
                                        ybprograms[index_program].playaging_enable = Convert.ToBoolean(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayAging_Enable].Value);
                                        //20121020 引进新的老化日期的选择逻辑
                                        ybprograms[index_program].aging_start_time = DateTime.Now.ToString("yyyy-MM-dd");
                                        ybprograms[index_program].aging_stop_time = DateTime.Now.AddYears(1).ToString("yyyy-MM-dd");
                                        ybprograms[index_program].playperiod_enable = Convert.ToBoolean(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayPeroid_Enable].Value);
                                        ybprograms[index_program].period_ontime = el_program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OnTime].Value;
                                        ybprograms[index_program].period_offtime = el_program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OffTime].Value;
                                        ybprograms[index_program].play_mode = Convert.ToInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayMode].Value);
                                        // play_time is parsed as an unsigned integer. A negative
                                        // number in the attribute throws OverflowException.
                                        ybprograms[index_program].play_time = Convert.ToUInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayTime].Value);
                                        ybprograms[index_program].play_second = Convert.ToInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlaySecond].Value);
                                        ybprograms[index_program].playweek_enable = Convert.ToBoolean(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek_Enable].Value);
                                        ybprograms[index_program].program_share = Convert.ToBoolean(el_program.Attributes[YBProgramInfoXmlString.YB_Program_ShareProgram].Value);
                                        // play_week is a weekday bitmask stored as an integer. It
                                        // is turned into a character string, and single positions
                                        // in that string are tested below.
                                        ybprograms[index_program].play_week = Convert.ToInt32(el_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek].Value);//['x','0','0','0','1','x','x','x']
                                        // Positions 7 down to 1 map to Monday through Sunday, and
                                        // position 0 is never read. For example, "00000011" sets
                                        // only Monday and Tuesday. Any character other than '0'
                                        // counts as on. A string shorter than eight characters
                                        // throws IndexOutOfRangeException at the first test.
                                        string weekstring = YB_Convert_Int_To_Binary(ybprograms[index_program].play_week);
                                        if (weekstring[7] == '0')
                                            ybprograms[index_program].week_monday = false;
                                        else ybprograms[index_program].week_monday = true;
                                        if (weekstring[6] == '0')
                                            ybprograms[index_program].week_tuesday = false;
                                        else ybprograms[index_program].week_tuesday = true;
                                        if (weekstring[5] == '0')
                                            ybprograms[index_program].week_wednesday = false;
                                        else ybprograms[index_program].week_wednesday = true;
                                        if (weekstring[4] == '0')
                                            ybprograms[index_program].week_thursday = false;
                                        else ybprograms[index_program].week_thursday = true;
                                        if (weekstring[3] == '0')
                                            ybprograms[index_program].week_friday = false;
                                        else ybprograms[index_program].week_friday = true;
                                        if (weekstring[2] == '0')
                                            ybprograms[index_program].week_saturday = false;
                                        else ybprograms[index_program].week_saturday = true;
                                        // Position 1 is Sunday, the last weekday tested.
                                        if (weekstring[1] == '0')
                                            ybprograms[index_program].week_sunday = false;
                                        else ybprograms[index_program].week_sunday = true;
                                        //-----YBSMARTLED_ORIGINAL NODE节点 ＜Program XML ＝# ＝ #/＞ ----End---
                                        self_sub_nodes[index_program].Text = ybprograms[index_program].soft_name;
                                        // A shared program uses icon 22 and any other program uses
                                        // icon 2, both when selected and when not.
                                        if (ybprograms[index_program].program_share == true)
                                        {
                                            self_sub_nodes[index_program].ImageIndex = 22;
                                            self_sub_nodes[index_program].SelectedImageIndex = 22;
                                        }
                                        else
                                        {
                                            self_sub_nodes[index_program].ImageIndex = 2;
                                            self_sub_nodes[index_program].SelectedImageIndex = 2;
                                        }
                                        // Programs use the same check-state mapping as groups and
                                        // screens.
                                        if (ybprograms[index_program].soft_checked == 0)
                                        {
                                            self_sub_nodes[index_program].StateImageIndex = 6;
                                            self_sub_nodes[index_program].Checked = false;
                                        }
                                        else if (ybprograms[index_program].soft_checked == 1)
                                        {
                                            self_sub_nodes[index_program].StateImageIndex = 7;
                                            self_sub_nodes[index_program].Checked = true;
                                        }
                                        // The program keeps its node, and the node's Tag is set
                                        // after the panels, so each points at the other.
                                        ybprograms[index_program].soft_program_node = self_sub_nodes[index_program];
                                        // By default the panels are the children of the program
                                        // element in the group file. That element is replaced only
                                        // if the program's own file is found.
                                        XmlElement element_nodes = el_program;
                                        string program_path_copy = ybprograms[index_program].soft_path;
                                        // On import, only the last two segments of the stored path
                                        // are kept, placed under the group file's folder. For
                                        // example, "E:\\old\\Screen1\\P1.xml" with group file
                                        // "D:\\new\\YBGroupInfo.Soft.Xml" becomes
                                        // "D:\\new\\Screen1\\P1.xml".
                                        if (import)//导入操作需要修改subprogram的路径
                                        {
                                            // This split uses backslashes only. A stored path with
                                            // no backslash gives -1, and Substring(0, -1) on the
                                            // next lines throws ArgumentOutOfRangeException.
                                            int index_path_my = program_path_copy.LastIndexOf("\\");
                                            string program_name = program_path_copy.Substring(index_path_my + 1);
                                            string scren_folder = program_path_copy.Substring(0, index_path_my);
                                            index_path_my = scren_folder.LastIndexOf("\\");
                                            string screen_folder_name = scren_folder.Substring(index_path_my + 1);
                                            // This takes the group file's folder again, but with a
                                            // backslash-only search rather than the one used for
                                            // program_path.
                                            int index2 = yb_group_xml_path.LastIndexOf("\\");
                                            program_path_copy = yb_group_xml_path.Substring(0, index2) + "\\" + screen_folder_name + "\\" + program_name;
                                        }
                                        // If the program file is missing, the code quietly falls
                                        // back to the inline program element. No error is raised,
                                        // and the tree shows whatever panels the group file itself
                                        // contains.
                                        if (File.Exists(program_path_copy))
                                        {
                                            element_nodes = YB_Get_Program_Element_By_Program_XML(program_path_copy);
                                        }
                                        //再遍历Program里面的每一个的panel类--增加全部类型Panel
                                        if (element_nodes.HasChildNodes)
                                        {
                                            int index_panel = 0;
                                            int index_panel_max = 0;
                                            XmlNodeList panel_list = element_nodes.ChildNodes;
                                            index_panel_max = panel_list.Count;
                                            // ybpanels holds one slot per child element, with
                                            // mixed types. Scenes are split out of it after the
                                            // loop.
                                            object[] ybpanels = new object[index_panel_max];
                                            TreeNode[] panel_nodes = new TreeNode[index_panel_max];
                                            // Scenes are gathered separately so they can become
                                            // the program's scenes array, while staying in the
                                            // tree next to the panels.
                                            List<YBScene> ybscenes = new List<YBScene>();
                                            // Each child is dispatched by its element name to a
                                            // type-specific parser. The node text always comes
                                            // from that type's own name attribute.
                                            foreach (XmlNode node_panel in panel_list)
                                            {
                                                panel_nodes[index_panel] = new TreeNode();
                                                XmlElement el_panel = (XmlElement)node_panel;
                                                if (el_panel.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                                                {
                                                    YBPicture ybpicture = YB_Get_Soft_YBPicture_By_XML_Element(el_panel);
                                                    //panel的数组对象
                                                    ybpanels[index_panel] = ybpicture;
                                                    //panel的树状结构
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value;
                                                    // A picture with type 2 is a subtitle and uses icon
                                                    // 14. Every other picture type uses icon 8.
                                                    if (ybpicture.type == 2)//字幕，根据字幕Icon来
                                                    {
                                                        panel_nodes[index_panel].ImageIndex = 14;
                                                        panel_nodes[index_panel].SelectedImageIndex = 14;
                                                    }
                                                    else//图片
                                                    {
                                                        panel_nodes[index_panel].ImageIndex = 8;
                                                        panel_nodes[index_panel].SelectedImageIndex = 8;
                                                    }
                                                    // As at the other levels, the model keeps its node
                                                    // and the node's Tag holds the model. Later code can
                                                    // then move from either side to the other.
                                                    ybpicture.soft_picture_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybpicture;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_Video_video)
                                                {
                                                    YBVideo ybvideo = YB_Get_Soft_YBVideo_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybvideo;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 9;
                                                    panel_nodes[index_panel].SelectedImageIndex = 9;
                                                    ybvideo.soft_video_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybvideo;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_Audio_audio)
                                                {
                                                    YBAudio ybaudio = YB_Get_Soft_YBAudio_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybaudio;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 10;
                                                    panel_nodes[index_panel].SelectedImageIndex = 10;
                                                    ybaudio.soft_audio_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybaudio;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                                                {
                                                    YBClockPanel ybclockpanel = YB_Get_Soft_YBClockPanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybclockpanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 11;
                                                    panel_nodes[index_panel].SelectedImageIndex = 11;
                                                    ybclockpanel.soft_clockpanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybclockpanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                                                {
                                                    YBTimePanel ybtimepanel = YB_Get_Soft_YBTimePanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybtimepanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 12;
                                                    panel_nodes[index_panel].SelectedImageIndex = 12;
                                                    ybtimepanel.soft_timepanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybtimepanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                                                {
                                                    YBCountDownPanel ybcountdownpanel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybcountdownpanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 13;
                                                    panel_nodes[index_panel].SelectedImageIndex = 13;
                                                    ybcountdownpanel.soft_countdownpanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybcountdownpanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_LuarPanel_luarpanel)
                                                {
                                                    YBLuarPanel ybluarpanel = YB_Get_Soft_YBLuarPanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybluarpanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_LuarPanel_name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 15;
                                                    panel_nodes[index_panel].SelectedImageIndex = 15;
                                                    ybluarpanel.soft_luarpanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybluarpanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_SensorPanel_sensorpanel)
                                                {
                                                    YBSensorPanel ybsensorpanel = YB_Get_Soft_YBSensorPanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybsensorpanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_SensorPanel_name].Value;
                                                    //20120828 显示不同类型的图标信息
                                                    if (ybsensorpanel.sensorPanelType == SensorPanelType.TemperaturePanel)
                                                    {
                                                        panel_nodes[index_panel].ImageIndex = 18;
                                                        panel_nodes[index_panel].SelectedImageIndex = 18;
                                                    }
                                                    else if (ybsensorpanel.sensorPanelType == SensorPanelType.HumidityPanel)
                                                    {
                                                        panel_nodes[index_panel].ImageIndex = 19;
                                                        panel_nodes[index_panel].SelectedImageIndex = 19;
                                                    }
                                                    else if (ybsensorpanel.sensorPanelType == SensorPanelType.NoisePanel)
                                                    {
                                                        panel_nodes[index_panel].ImageIndex = 20;
                                                        panel_nodes[index_panel].SelectedImageIndex = 20;
                                                    }
                                                    ybsensorpanel.soft_sensorpanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybsensorpanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                                                {
                                                    YBFontPanel ybfontpanel = YB_Get_Soft_YBFontPanel_By_XML_Element(el_panel);
                                                    ybpanels[index_panel] = ybfontpanel;
                                                    panel_nodes[index_panel].Text = el_panel.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
                                                    panel_nodes[index_panel].ImageIndex = 16;
                                                    panel_nodes[index_panel].SelectedImageIndex = 16;
                                                    ybfontpanel.soft_fontpanel_node = panel_nodes[index_panel];
                                                    panel_nodes[index_panel].Tag = ybfontpanel;
                                                }
                                                else if (el_panel.Name == YBProgramInfoXmlString.YB_Scene_Scene)
                                                {
                                                    // A scene comes with its panels under it (as
                                                    // YB_Get_TreeNode_By_ProgramInfo_Soft_XML reads it) and
                                                    // icon 3, as a newly added scene has. It goes into the
                                                    // program's scenes, not its panels.
                                                    panel_nodes[index_panel] = YB_Get_Soft_Scene_TreeNode(el_panel);
                                                    panel_nodes[index_panel].ImageIndex = 3;
                                                    panel_nodes[index_panel].SelectedImageIndex = 3;
                                                    // The scene object comes from the node's Tag, as set
                                                    // by the scene builder. If that Tag is not a
                                                    // YBScene, the cast on the next line throws
                                                    // InvalidCastException.
                                                    ybpanels[index_panel] = panel_nodes[index_panel].Tag;
                                                    ybscenes.Add((YBScene)ybpanels[index_panel]);
                                                }
                                                // The index also advances for an element name
                                                // matched by no branch. That leaves a blank TreeNode
                                                // with no text, icon or Tag, which is still added to
                                                // the tree, and a null slot in ybpanels.
                                                index_panel++;
                                            }
                                            // FindAll keeps every slot that is not a YBScene, and
                                            // null slots pass because `null is YBScene` is false.
                                            // For example, children [picture, scene, video] give
                                            // panels [picture, video] and scenes [scene].
                                            ybprograms[index_program].panels = Array.FindAll(ybpanels, ybpanel => !(ybpanel is YBScene));
                                            // scenes is assigned only when at least one scene was
                                            // found. Otherwise the program keeps whatever value a
                                            // new YBProgram starts with.
                                            if (ybscenes.Count > 0)
                                            {
                                                ybprograms[index_program].scenes = ybscenes.ToArray();
                                            }
                                            // The tree keeps document order with scenes mixed in
                                            // among the panels, while the model holds them in two
                                            // separate arrays.
                                            self_sub_nodes[index_program].Nodes.AddRange(panel_nodes);
                                        }
                                        // The Tag is set whether or not any panels were read.
                                        self_sub_nodes[index_program].Tag = ybprograms[index_program];
                                        index_program++;
                                    }
                                    ybscreens[index_screen].programs = ybprograms;
                                    sub_self_nodes[index_screen].Nodes.AddRange(self_sub_nodes);
                                    // The default selection is matched by screen GUID. If several
                                    // screens match, the last one wins. Screens with no program
                                    // elements go through the else branch and are never compared,
                                    // and if nothing matches, the ref keeps the caller's value.
                                    if (def_sel_ybscreen != null && def_sel_ybscreen.csGuid == ybscreens[index_screen].csGuid)
                                    {
                                        def_sel_screen_node = sub_self_nodes[index_screen];
                                    }

                                }
                                else
                                {
                                    // A screen with no program elements gets one in-memory default
                                    // program, so every screen node has at least one child.
                                    TreeNode[] tn = new TreeNode[1];
                                    tn[0] = new TreeNode();
                                    YBProgram[] tp = new YBProgram[1];
                                    tp[0] = new YBProgram();
                                    // The default name is the localized "Program" string with "-1"
                                    // appended.
                                    tp[0].soft_name = GobalData.allcatalog.GetString("Program") + "-1";
                                    // A new GUID is created each time a program-less screen is
                                    // loaded, so this default program's GUID differs between
                                    // loads.
                                    tp[0].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                    tp[0].order = "0";
                                    tp[0].devicetype = YBLedFormPubMethod.YB_Convert_Int32_To_HexString(ybscreens[index_screen].device_type);
                                    tp[0].soft_locked = 0;
                                    tp[0].soft_checked = 0;
                                    // The background colour is a fixed hex string. Play mode, play
                                    // time and the on/off period come from the global default
                                    // settings rather than from the file.
                                    tp[0].bgColor = "0xff000000";
                                    tp[0].play_mode = GobalData.gdata_YB_Program_Default_Value_Settings.play_mode;
                                    tp[0].play_time = (uint)GobalData.gdata_YB_Program_Default_Value_Settings.play_time;
                                    tp[0].period_ontime = GobalData.gdata_YB_Program_Default_Value_Settings.period_ontime;
                                    tp[0].period_offtime = GobalData.gdata_YB_Program_Default_Value_Settings.period_offtime;
                                    // Unlike loaded programs, the default program gets empty aging
                                    // strings instead of the current-day-plus-one-year range.
                                    tp[0].aging_start_time = "";
                                    tp[0].aging_stop_time = "";
                                    tn[0].Tag = tp[0];
                                    tn[0].Text = tp[0].soft_name;
                                    tn[0].ImageIndex = 2;
                                    tn[0].SelectedImageIndex = 2;
                                    tn[0].StateImageIndex = 7;
                                    //节目1无界面信息
                                    ybscreens[index_screen].programs = tp;
                                    // This program has no panels and no child nodes, so its node
                                    // is a leaf under the screen.
                                    sub_self_nodes[index_screen].Nodes.AddRange(tn);
                                }
                                //结点对象的Tag引用到结构对象
                                sub_self_nodes[index_screen].Tag = ybscreens[index_screen];
                                index_screen++;
                            }
                            // screens holds every screen of the group in document order, matching
                            // the order of the child nodes added next.
                            ybgroups[index_group].screens = ybscreens;
                            resualt_nodes[index_group].Nodes.AddRange(sub_self_nodes);
                        }
                        //结点对象的Tag引用到结构对象
                        resualt_nodes[index_group].Tag = ybgroups[index_group];
                        index_group++;
                    }
                }

            }
            // The array holds one node per group element. A root without children still yields the
            // empty array created at the start.
            return resualt_nodes;
        }
    }
}
