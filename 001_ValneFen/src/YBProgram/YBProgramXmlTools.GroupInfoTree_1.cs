/*
 * Reads a group XML file from disk and turns it into an array of WinForms TreeNodes, one per
 * group, with nested nodes for screens, programs, scenes and media panels below each. At every
 * level it builds a model object (YBGroup, YBScreen, YBProgram, YBScene or a panel type) from the
 * element's attributes. It stores that object in the matching node's Tag and hands the child model
 * array to the parent model, so the tree and the object graph are built together in one pass.
 * Screen resource paths are re-rooted under the directory that holds the group XML. With import
 * set, each program's XML path is rebuilt the same way before its scenes are read from that file.
 * A missing file returns null, a missing or childless root returns an empty array, and a screen
 * without programs gets one generated default program.
 */
using System.Collections.Generic;
using System.Text;
using System;
using System.IO;
using System.Windows.Forms;
using ValneFen;
using System.Xml;
using YBLedShowCommCSharp;

namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 根据软件端的节目配置文件，转换成treenode数组
        /// </summary>
        /// <param name="yb_group_xml_path"></param>
        /// <param name="import">导入节目到一个新的group_xml_path中，需要转换成算对的资源目录</param>
        /// <returns></returns>
        public TreeNode[] YB_Get_TreeNode_By_Group_Program_GroupInfo_Soft_XML_1
            (string yb_group_xml_path, bool import)
        {
            // Starts as an empty array rather than null, so a file whose root is missing or
            // childless yields zero groups. Only a missing file, handled next, yields null, so
            // callers must handle both results.
            TreeNode[] groups_TreeNodeArry = new TreeNode[0];

            //(0)检查yb_group_xml是否存在。不存在则返回空
            //需要按节目组重新单独构建 2014-3-15
            if (!File.Exists(yb_group_xml_path))
            {
                // Null here, not the empty array, signals that the file itself is absent.
                // Everything after this point assumes the file exists and is well-formed XML,
                // because XmlDocument.Load throws on malformed content.
                return null;
            }

            // Each level takes its count from ChildNodes.Count and keeps a manual index that
            // advances at the end of its foreach body. That index pairs each model-array slot with
            // the TreeNode-array slot at the same level.
            int count_group_yb, index_group;
            int count_screen_yb, index_screen;
            int count_program_yb, index_program;
            int count_element_yb, index_element;
            // These node arrays are reassigned for every parent. AddRange puts the nodes into the
            // parent's Nodes collection, so replacing the array for the next parent leaves earlier
            // parents' children in place.
            TreeNode[] screens_TreeNodeArry;
            TreeNode[] programs_TreeNodeArry;
            TreeNode[] panels_node_array;
            ////根据program_xml的完整路径和group_path，转换成TreeNode[]数组
            //根据光盘_group_menu.xml转成treeview*这个地方可以继续优化，由于框架构建问题需要groups[]->screens[]->Programs[]->scences[]->panels[]
            //// filename为转换后的光盘_group_menu.xml的绝对路径
            int posit = yb_group_xml_path.LastIndexOf('\\');
            // This is the directory of the group XML, used below as the new root for screen
            // resource paths and imported program files. For "D:\shows\groups.xml", posit is the
            // last backslash and this gives "D:\shows". A path without any backslash makes posit
            // -1, and Substring then throws.
            string yb_group_path = yb_group_xml_path.Substring(0, posit);
            XmlDocument yb_group_xml_Doc = new XmlDocument();
            // The file's existence was checked above but not its format, so malformed XML raises
            // an exception from this call and nothing is returned.
            yb_group_xml_Doc.Load(yb_group_xml_path);


            //每组节目1个TreeNode  第一层 第二层
            XmlNode YB_Group_Node = yb_group_xml_Doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            // This variable first holds the root element and is then reused for each group element
            // in turn inside the loop.
            XmlElement YB_Group_element;
            XmlElement YB_Screen_element;
            // The group model array stays local to this method, so the YBGroup objects reach the
            // caller only through the Tag of each returned group node.
            ValneFen.YBProgram.YBGroup[] groupArry = null;
            ValneFen.YBProgram.YBScreen[] screenArry;


            // When no node matches YB_Soft_Group_Root, the method skips straight to returning the
            // empty array.
            if (YB_Group_Node != null)
            {
                // HasChildNodes counts child nodes of any kind, comments included, not only
                // elements.
                YB_Group_element = (XmlElement)YB_Group_Node;
                // 如果有子节点
                if (YB_Group_element.HasChildNodes)
                {
                    // The root is selected again with the same path as above, so this list holds
                    // the root's direct children, one per group.
                    index_group = 0;
                    count_group_yb = 0;
                    //组
                    XmlNodeList group_list_yb = yb_group_xml_Doc.SelectSingleNode
                        (YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;
                    //获取组节点的数量
                    count_group_yb = group_list_yb.Count;
                    //初始化节目组数组的数量
                    groupArry = new ValneFen.YBProgram.YBGroup[count_group_yb];
                    //初始化节目组数组的数量
                    groups_TreeNodeArry = new TreeNode[count_group_yb];
                    // 每一条再判断
                    foreach (XmlNode YB_Group_node in group_list_yb)
                    {
                        //初始值
                        groups_TreeNodeArry[index_group] = new TreeNode();
                        // The group model and its tree node are created side by side at the same
                        // index. Every child of the root is cast to XmlElement just below, so the
                        // root must hold only elements. Each must carry the name, GUID,
                        // check-state and lock-state attributes, or the indexer returns null and
                        // .Value throws.
                        groupArry[index_group] = new ValneFen.YBProgram.YBGroup();
                        // 二级区域都是自定义的group_xml数据
                        //XmlAttribute
                        YB_Group_element = (XmlElement)YB_Group_node;
                        //group_xml_列表
                        groupArry[index_group].soft_name = YB_Group_element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_Name].Value;
                        groupArry[index_group].csGuid = YB_Group_element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CsGuid].Value;
                        // Check and lock states are stored as text and parsed with
                        // Convert.ToInt32. A non-numeric value throws FormatException and aborts
                        // the whole load, not just this group.
                        groupArry[index_group].soft_checked = Convert.ToInt32(YB_Group_element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CheckState].Value);
                        groupArry[index_group].soft_locked = Convert.ToInt32(YB_Group_element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_LockState].Value);
                        ////* 构建TreeNode数组
                        //// 一级 一条光盘映射，
                        groups_TreeNodeArry[index_group].Text = groupArry[index_group].soft_name;
                        // In the TreeView's image list, index 0 is used for group nodes. Screens
                        // use 1, programs 2, scenes 3, and panels use 8 and above.
                        groups_TreeNodeArry[index_group].ImageIndex = 0;
                        groups_TreeNodeArry[index_group].SelectedImageIndex = 0;
                        // Only the values 0 and 1 are handled: 0 gives state image 6 and
                        // unchecked, 1 gives state image 7 and checked. Any other value leaves the
                        // node's default StateImageIndex and Checked, while soft_checked still
                        // keeps the raw number. Screens and programs follow the same rule.
                        if (groupArry[index_group].soft_checked == 0)
                        {
                            groups_TreeNodeArry[index_group].StateImageIndex = 6;
                            groups_TreeNodeArry[index_group].Checked = false;
                        }
                        else if (groupArry[index_group].soft_checked == 1)
                        {
                            groups_TreeNodeArry[index_group].StateImageIndex = 7;
                            groups_TreeNodeArry[index_group].Checked = true;
                        }

                        //第三层 //// 二级 //每个节目TreeNode数组下面有screens_node
                        //// 如果有子节点too
                        if (YB_Group_node.HasChildNodes)
                        {
                            // A group with no child nodes skips this block. Its YBGroup.screens is
                            // then never assigned here and its node gets no children.
                            count_screen_yb = 0;
                            index_screen = 0;
                            // Each child of the group element is one screen. As with groups, each
                            // child must be an element that carries every attribute read below.
                            XmlNodeList screen_list_yb = YB_Group_element.ChildNodes;
                            count_screen_yb = screen_list_yb.Count;
                            // The screen model array and the screen node array are sized from the
                            // same count, so index_screen keeps them paired.
                            screenArry = new ValneFen.YBProgram.YBScreen[count_screen_yb];
                            //初始化screens结点数组对象   //行(数字代表屏没用，因为是屏幕公用软件)
                            screens_TreeNodeArry = new TreeNode[count_screen_yb];
                            // 每一条再判断
                            foreach (XmlNode screen_node in screen_list_yb)
                            {
                                screens_TreeNodeArry[index_screen] = new TreeNode();
                                screenArry[index_screen] = new ValneFen.YBProgram.YBScreen();
                                YB_Screen_element = (XmlElement)screen_node;

                                ////  YBScreen构建
                                screenArry[index_screen].group_csGuid = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid].Value;
                                screenArry[index_screen].group_name = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_name].Value;

                                screenArry[index_screen].soft_name = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Name].Value;
                                screenArry[index_screen].soft_place = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Place].Value;
                                screenArry[index_screen].csGuid = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CsGuid].Value;

                                // Position and size are parsed as integers, the zoom factor as a
                                // double and the fit-to-window flag as a boolean. Each attribute
                                // must be in a form its Convert call accepts.
                                screenArry[index_screen].soft_Left = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_X].Value);
                                screenArry[index_screen].soft_top = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Y].Value);
                                screenArry[index_screen].soft_width = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_W].Value);
                                screenArry[index_screen].soft_height = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_H].Value);

                                // Convert.ToBoolean on a string accepts only "true" or "false",
                                // ignoring case, so values such as "1" or "0" throw
                                // FormatException. The same holds for every boolean attribute
                                // below.
                                screenArry[index_screen].soft_fix_to_window = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow].Value);
                                screenArry[index_screen].soft_zoom_times = Convert.ToDouble(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes].Value);

                                // The background image path is copied as stored, without the
                                // resource re-rooting that is applied to the scan and receive-card
                                // paths below.
                                screenArry[index_screen].soft_backmage_path = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage].Value;
                                screenArry[index_screen].soft_backimage_visable = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible].Value);
                                screenArry[index_screen].soft_backcolor = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgColor].Value;

                                screenArry[index_screen].soft_checked = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CheckState].Value);
                                screenArry[index_screen].soft_locked = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_LockState].Value);
                                screenArry[index_screen].device_type = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DeviceType].Value);
                                screenArry[index_screen].device_name = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_device_name].Value;

                                // Storage is the only screen attribute read through
                                // GobalData.GetXMLAttributeValue instead of a direct Attributes
                                // lookup. It passes the SD-card storage-media value, converted to
                                // int, as an extra argument.
                                screenArry[index_screen].Storage = GobalData.GetXMLAttributeValue(
                                    YB_Screen_element,
                                    YBProgramInfoXmlString.YB_Soft_Screen_Storage, Convert.ToInt32(YB_LedCard_StorageMedia.StorageMedia_SD_Card));

                                // Among the network settings, the mode and ports are parsed as
                                // int. MAC, IP, network ID and the FTP, DDNS, subnet and gateway
                                // fields below are kept as strings.
                                screenArry[index_screen].network_mode = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Network_Mode].Value);
                                screenArry[index_screen].mac = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_MAC].Value;
                                screenArry[index_screen].ip = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_IP].Value;
                                screenArry[index_screen].tcp_port = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_TcpPort].Value);
                                screenArry[index_screen].network_id = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Network_ID].Value;
                                screenArry[index_screen].udp_port = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_UdpPort].Value);
                                screenArry[index_screen].ftp_port = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpPort].Value);

                                ////将comm_path替换成实际图片路径
                                string temp_path = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ScanPath].Value;
                                ////正则匹配资源目录后用公共路径yb_group_pth+资源路径
                                posit = temp_path.IndexOf("resource");
                                // Everything from the first "resource" onwards is kept and placed
                                // under the group XML's directory. With yb_group_path "D:\shows"
                                // and a stored "E:\old\resource\scan\s1.txt", posit is 7 and the
                                // result is "D:\shows\resource\scan\s1.txt". If "resource" does
                                // not occur, posit is -1 and Substring throws.
                                temp_path = yb_group_path + "\\" + temp_path.Substring(posit);
                                screenArry[index_screen].scan_path = temp_path;

                                //2014-11-20追加透传文件
                                temp_path = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath].Value;
                                // The receive-card path is re-rooted the same way. It reuses posit
                                // and temp_path, which no longer matter once the scan path has
                                // been stored in the screen.
                                posit = temp_path.IndexOf("resource");
                                temp_path = yb_group_path + "\\" + temp_path.Substring(posit);
                                screenArry[index_screen].receivecard_path = temp_path;

                                // The FTP address, remote directory, DDNS, subnet mask and gateway
                                // are copied verbatim as strings.
                                screenArry[index_screen].ftp_ip = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpIP].Value;
                                screenArry[index_screen].remote_ftp_dir = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir].Value;
                                screenArry[index_screen].ddns = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DDNS].Value;
                                screenArry[index_screen].subnetmask = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask].Value;
                                screenArry[index_screen].gateway = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_GateWay].Value;


                                // The server IP stays text, while the server port and heartbeat
                                // interval must be integer strings.
                                screenArry[index_screen].server_ip = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_IP].Value;
                                screenArry[index_screen].server_port = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_Port].Value);
                                screenArry[index_screen].heartbeat_interval = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval].Value);

                                // The user name and password are copied as plain attribute text
                                // into the screen object.
                                screenArry[index_screen].user = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_User].Value;
                                screenArry[index_screen].pwd = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Pwd].Value;

                                // Volume is parsed as an integer, with no range applied here.
                                screenArry[index_screen].volume = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Volume].Value);

                                // Brightness uses a mode, four numbered levels and, further down,
                                // an hour, a minute and an enable flag for each of four slots,
                                // plus a manual value. Every one of these attributes must be
                                // present.
                                screenArry[index_screen].light_mode = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode].Value);
                                screenArry[index_screen].light_1 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_1].Value);
                                screenArry[index_screen].light_2 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_2].Value);
                                screenArry[index_screen].light_3 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_3].Value);
                                screenArry[index_screen].light_4 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_4].Value);

                                // Hours and minutes are separate integer attributes for each slot
                                // and are not range-checked here.
                                screenArry[index_screen].light_time_hour_1 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1].Value);
                                screenArry[index_screen].light_time_hour_2 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2].Value);
                                screenArry[index_screen].light_time_hour_3 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3].Value);
                                screenArry[index_screen].light_time_hour_4 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4].Value);

                                screenArry[index_screen].light_time_minute_1 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1].Value);
                                screenArry[index_screen].light_time_minute_2 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2].Value);
                                screenArry[index_screen].light_time_minute_3 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3].Value);
                                screenArry[index_screen].light_time_minute_4 = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4].Value);

                                screenArry[index_screen].light_enable_time_1 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1].Value);
                                screenArry[index_screen].light_enable_time_2 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2].Value);
                                screenArry[index_screen].light_enable_time_3 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3].Value);
                                screenArry[index_screen].light_enable_time_4 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4].Value);
                                screenArry[index_screen].light_manual = Convert.ToInt32(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual].Value);

                                screenArry[index_screen].fontlib = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FontLib].Value;

                                // The display schedule has an overall enable flag, four start/end
                                // pairs kept as strings exactly as written, and a boolean enable
                                // flag for each pair.
                                screenArry[index_screen].display_enable = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_soft_Screen_Display_Enable].Value);
                                screenArry[index_screen].display_starttime_1 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1].Value;
                                screenArry[index_screen].display_endtime_1 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1].Value;
                                screenArry[index_screen].display_starttime_2 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2].Value;
                                screenArry[index_screen].display_endtime_2 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2].Value;
                                screenArry[index_screen].display_starttime_3 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3].Value;
                                screenArry[index_screen].display_endtime_3 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3].Value;
                                screenArry[index_screen].display_starttime_4 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4].Value;
                                screenArry[index_screen].display_endtime_4 = YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4].Value;
                                screenArry[index_screen].display_enable_time_1 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1].Value);
                                screenArry[index_screen].display_enable_time_2 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2].Value);
                                screenArry[index_screen].display_enable_time_3 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3].Value);
                                screenArry[index_screen].display_enable_time_4 = Convert.ToBoolean(YB_Screen_element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4].Value);

                                // This call must come after both paths have been re-rooted,
                                // because Get_Tx_Info receives the rewritten receive-card and scan
                                // paths rather than the stored ones.
                                screenArry[index_screen].ybtx = TxcXmlTools.Get_Tx_Info(
                                    screenArry[index_screen].receivecard_path,
                                    screenArry[index_screen].scan_path);

                                // The screen node shows the screen name with image 1, and its
                                // check state follows the same 0/1 rule as groups.
                                screens_TreeNodeArry[index_screen].Text = screenArry[index_screen].soft_name;
                                screens_TreeNodeArry[index_screen].ImageIndex = 1;
                                screens_TreeNodeArry[index_screen].SelectedImageIndex = 1;
                                if (screenArry[index_screen].soft_checked == 0)
                                {
                                    screens_TreeNodeArry[index_screen].StateImageIndex = 6;
                                    screens_TreeNodeArry[index_screen].Checked = false;
                                }
                                else if (screenArry[index_screen].soft_checked == 1)
                                {
                                    screens_TreeNodeArry[index_screen].StateImageIndex = 7;
                                    screens_TreeNodeArry[index_screen].Checked = true;
                                }
                                //////如果有子节点 各屏幕下面有Programs_node
                                if (YB_Screen_element.HasChildNodes)
                                {
                                    // Screens with child programs take this branch. A screen with
                                    // none gets one generated program in the else branch, so every
                                    // screen node ends up with at least one program child.
                                    index_program = 0;
                                    count_program_yb = 0;
                                    XmlNodeList program_list_yb = YB_Screen_element.ChildNodes;
                                    count_program_yb = program_list_yb.Count;
                                    //初始化节目结点类对象
                                    ValneFen.YBProgram.YBProgram[] programArry = new ValneFen.YBProgram.YBProgram[count_program_yb];
                                    programs_TreeNodeArry = new TreeNode[count_program_yb];
                                    // 每一条再判断
                            
                                    foreach (XmlNode Program_node in program_list_yb)
                                    {
                                        programs_TreeNodeArry[index_program] = new TreeNode();
                                        // Each program element must carry every attribute read
                                        // below. Names, GUID, order, path, aging times and period
                                        // times stay strings, while states, play mode, play time
                                        // and week are parsed.
                                        programArry[index_program] = new ValneFen.YBProgram.YBProgram();
                                        //// 二级区域程序都是自定义的XML文件//XmlAttribute
                                        XmlElement Program_element = (XmlElement)Program_node;
                                        ////  YBProgram构建
                                        programArry[index_program].bgColor = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                                        programArry[index_program].bgImage = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;

                                        programArry[index_program].soft_name = Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Name].Value;
                                        programArry[index_program].csGuid = Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CsGuid].Value;
                                        programArry[index_program].order = Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Order].Value;
                                        programArry[index_program].soft_path = Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Path].Value;
                                        programArry[index_program].soft_checked = Convert.ToInt32(Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CheckState].Value);
                                        programArry[index_program].soft_locked = Convert.ToInt32(Program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_LockState].Value);

                                        programArry[index_program].aging_start_time = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_StartTime].Value;
                                        programArry[index_program].aging_stop_time = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_StopTime].Value;

                                        programArry[index_program].period_ontime = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OnTime].Value;
                                        programArry[index_program].period_offtime = Program_element.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OffTime].Value;

                                        programArry[index_program].play_mode = Convert.ToInt32(Program_element.Attributes[YBProgramInfoXmlString.YB_Program_PlayMode].Value);
                                        // Play time uses Convert.ToUInt32, so a negative value in
                                        // the file throws OverflowException.
                                        programArry[index_program].play_time = Convert.ToUInt32(Program_element.Attributes[YBProgramInfoXmlString.YB_Program_PlayTime].Value);

                                        // play_week holds the weekday flags as bits. The raw
                                        // integer is kept in the model alongside the seven
                                        // booleans derived from it below.
                                        programArry[index_program].play_week = Convert.ToInt32(Program_element.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek].Value);
                                        // The weekday booleans are read from characters 1 through
                                        // 7 of this string: index 7 is Monday and index 1 is
                                        // Sunday, while index 0 is never read. The string must
                                        // have at least eight characters or the indexing throws.
                                        // If it were "00000011", characters 7 and 6 are '1',
                                        // giving Monday and Tuesday only.
                                        string bit_program_play_week = YB_Convert_Int_To_Binary(programArry[index_program].play_week);

                                        //根据播放星期的比特标志位设置布尔值
                                        //星期一
                                        if (bit_program_play_week[7] == '0')
                                        {
                                            // Any character other than '0' counts as playing that
                                            // day. The same test repeats for each weekday down to
                                            // Sunday at index 1.
                                            programArry[index_program].week_monday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_monday = true;
                                        }
                                        //星期二
                                        if (bit_program_play_week[6] == '0')
                                        {
                                            programArry[index_program].week_tuesday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_tuesday = true;
                                        }
                                        //星期三
                                        if (bit_program_play_week[5] == '0')
                                        {
                                            programArry[index_program].week_wednesday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_wednesday = true;
                                        }
                                        //星期四
                                        if (bit_program_play_week[4] == '0')
                                        {
                                            programArry[index_program].week_thursday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_thursday = true;
                                        }
                                        //星期五
                                        if (bit_program_play_week[3] == '0')
                                        {
                                            programArry[index_program].week_friday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_friday = true;
                                        }
                                        //星期六
                                        if (bit_program_play_week[2] == '0')
                                        {
                                            programArry[index_program].week_saturday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_saturday = true;
                                        }
                                        //星期日
                                        if (bit_program_play_week[1] == '0')
                                        {
                                            programArry[index_program].week_sunday = false;
                                        }
                                        else
                                        {
                                            programArry[index_program].week_sunday = true;
                                        }


                                        // The program node uses image 2 and the same check-state
                                        // rule. Its Tag is set only after its scenes are attached,
                                        // at the end of this iteration.
                                        programs_TreeNodeArry[index_program].Text = programArry[index_program].soft_name;
                                        programs_TreeNodeArry[index_program].ImageIndex = 2;
                                        programs_TreeNodeArry[index_program].SelectedImageIndex = 2;
                                        if (programArry[index_program].soft_checked == 0)
                                        {
                                            programs_TreeNodeArry[index_program].StateImageIndex = 6;
                                            programs_TreeNodeArry[index_program].Checked = false;
                                        }
                                        else if (programArry[index_program].soft_checked == 1)
                                        {
                                            programs_TreeNodeArry[index_program].StateImageIndex = 7;
                                            programs_TreeNodeArry[index_program].Checked = true;
                                        }
                                        // *  节目子文件路径yb路径替换为group_xml_path的group_path映射，这里要约定xml和program路径，都是一样的template_file_name 并区分lua和xml格式
                                        string program_xml_path_ = programArry[index_program].soft_path;
                                        //更改program_xml路径
                                        if (import)
                                        {
                                            //获得光盘的program_xml
                                            ////获取program_xml名称
                                            int co_pos = program_xml_path_.LastIndexOf("\\");
                                            // With import, only the last two parts of the stored
                                            // path, the folder and file name, are kept and
                                            // re-rooted under the group XML's directory. For
                                            // soft_path "E:\old\Prog1\p.xml" and group XML
                                            // "D:\shows\groups.xml", the result is
                                            // "D:\shows\Prog1\p.xml". The stored path needs at
                                            // least one backslash or the first split throws. The
                                            // program's soft_path field keeps the stored value
                                            // either way.
                                            string program_xml = program_xml_path_.Substring(co_pos + 1);
                                            //获得节目组名称
                                            string back_program_xml_path = program_xml_path_.Substring(0, co_pos);
                                            co_pos = back_program_xml_path.LastIndexOf("\\");
                                            string program_xml_path = back_program_xml_path.Substring(co_pos + 1);

                                            //组合光盘的*.xml
                                            co_pos = yb_group_xml_path.LastIndexOf("\\");
                                            ////重新映射program_xml_path
                                            program_xml_path_ = yb_group_xml_path.Substring(0, co_pos) + "\\" +
                                                program_xml_path + "\\" + program_xml;
                                        }
                                        // When the program XML exists at the path just worked out,
                                        // Program_element is replaced by the element returned for
                                        // that file, and the scenes are read from it. Otherwise
                                        // the scenes come from the program element inside the
                                        // group XML. The program's own attributes were taken from
                                        // the group XML in both cases.
                                        if (File.Exists(program_xml_path_))
                                        {
                                            //获取program软件方案 映射到光盘的program_xml
                                            Program_element = YB_Get_Program_Element_By_Program_XML(program_xml_path_);
                                        }
                                        //3  如果有子节点too
                                        if (Program_element.HasChildNodes)
                                        {
                                            ////配置
                                            index_element = 0;
                                            // If the chosen element has no children, the program
                                            // gets no scenes: its scenes field is not assigned
                                            // here and its node has no child nodes.
                                            count_element_yb = 0;
                                            ////挨个读取场景文件
                                            XmlNodeList element_list_yb = Program_element.ChildNodes;
                                            // Each child of the program element is one scene and
                                            // must be an element with the scene attributes read
                                            // below.
                                            count_element_yb = element_list_yb.Count;
                                            //初始化节目结点类对象数组个数
                                            ValneFen.YBProgram.YBScene[] sceneArry = new ValneFen.YBProgram.YBScene[count_element_yb];
                                            // Scene nodes are collected per program and attached
                                            // together with AddRange once all scenes have been
                                            // read.
                                            TreeNode[] scences_TreeNodeArry = new TreeNode[count_element_yb];
                                            foreach (XmlNode element_node in element_list_yb)
                                            {
                                                //初始化节目列表
                                                scences_TreeNodeArry[index_element] = new TreeNode();
                                                sceneArry[index_element] = new ValneFen.YBProgram.YBScene();
                                                XmlElement element = (XmlElement)element_node;
                                                //// *  构建YBScene
                                                ////场景属性
                                                sceneArry[index_element].bgColor = element.Attributes[YBProgramInfoXmlString.YB_Scene_bgColor].Value;
                                                sceneArry[index_element].bgImage = element.Attributes[YBProgramInfoXmlString.YB_Scene_bgImage].Value;
                                                sceneArry[index_element].order = element.Attributes[YBProgramInfoXmlString.YB_Scene_order].Value;
                                                sceneArry[index_element].play_mode = element.Attributes[YBProgramInfoXmlString.YB_Scene_play_mode].Value;
                                                sceneArry[index_element].play_time = element.Attributes[YBProgramInfoXmlString.YB_Scene_play_time].Value;
                                                //配置
                                                sceneArry[index_element].soft_name = element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Name].Value;
                                                sceneArry[index_element].csGuid = element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CsGuid].Value;
                                                sceneArry[index_element].soft_checked = Convert.ToInt32(element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CheckState].Value);
                                                sceneArry[index_element].soft_locked = Convert.ToInt32(element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_LockState].Value);

                                                ////构建场景列表
                                                scences_TreeNodeArry[index_element].Text = sceneArry[index_element].soft_name;
                                                scences_TreeNodeArry[index_element].ImageIndex = 3;
                                                scences_TreeNodeArry[index_element].SelectedImageIndex = 3;
                                                if (sceneArry[index_element].soft_checked == 0)
                                                {
                                                    scences_TreeNodeArry[index_element].Checked = false;
                                                }
                                                else if (sceneArry[index_element].soft_checked == 1)
                                                {
                                                    scences_TreeNodeArry[index_element].Checked = true;
                                                }
                                                //4 如果有子节点 too   
                                                int index_panel = 0, count_panel = 0;
                                                // The panel list comes from element_node, which is
                                                // the same node as element, so its children are this
                                                // scene's panels. A scene without children gets
                                                // empty panel and node arrays.
                                                XmlNodeList panel_list = element_node.ChildNodes;
                                                count_panel = panel_list.Count;
                                                // panelArry is typed object because it mixes
                                                // picture, video, audio, clock, time, countdown and
                                                // font panel objects, so entries must be type-tested
                                                // when read back.
                                                object[] panelArry = new object[count_panel];
                                                panels_node_array = new TreeNode[count_panel];
                                                // These locals only carry each freshly parsed panel
                                                // to the assignments that link it with its tree
                                                // node.
                                                YBPicture yb_picture;
                                                YBVideo yb_video;
                                                YBAudio yb_audio;
                                                YBClockPanel yb_clockpanel;
                                                YBTimePanel yb_timepanel;
                                                YBCountDownPanel yb_countdownpanel;
                                                YBFontPanel yb_fontpanel;

                                                XmlElement panel_element;
                                                //*  获取XML节点列表XmlNodeList //遍历所有的节点，根据节点的不同种类赋予panels类
                                                foreach (XmlNode panel_node in panel_list)
                                                {
                                                    //5 类解析，逐项成[]， //初始化配置
                                                    panels_node_array[index_panel] = new TreeNode();
                                                    // Every panel child must be an element, and the
                                                    // dispatch below compares its element name with the
                                                    // known panel tag names. An element that matches
                                                    // none of them still gets an empty node with no Text
                                                    // or Tag and a null slot in panelArry, and both are
                                                    // kept.
                                                    panel_element = (XmlElement)panel_node;
                                                    if (panel_element.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                                                    {
                                                        // Picture type 2 gets image 14 and any other type
                                                        // gets image 8, so that type is told apart by its
                                                        // icon.
                                                        yb_picture = YB_Get_Soft_YBPicture_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_picture;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value;
                                                        //不同类型的图片使用不同图标
                                                        if (yb_picture.type == 2)
                                                        {
                                                            panels_node_array[index_panel].ImageIndex = 14;
                                                            panels_node_array[index_panel].SelectedImageIndex = 14;
                                                        }
                                                        else
                                                        {
                                                            panels_node_array[index_panel].ImageIndex = 8;
                                                            panels_node_array[index_panel].SelectedImageIndex = 8;
                                                        }
                                                        //添加对象node方便以后在res_file上更新功能
                                                        yb_picture.soft_picture_node = panels_node_array[index_panel];
                                                        // The picture object and its node point at each
                                                        // other. The object's soft_picture_node reaches its
                                                        // tree entry, and the node's Tag leads back to the
                                                        // picture. Each panel branch below builds the same
                                                        // two-way link.
                                                        panels_node_array[index_panel].Tag = yb_picture;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_Video_video)
                                                    {
                                                        // Video panels use image 9. Audio (10), clock (11),
                                                        // time (12), countdown (13) and font (16) panels
                                                        // follow the same pattern, each with its own parser
                                                        // and name attribute.
                                                        yb_video = YB_Get_Soft_YBVideo_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_video;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 9;
                                                        panels_node_array[index_panel].SelectedImageIndex = 9;
                                                        yb_video.soft_video_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_video;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_Audio_audio)
                                                    {
                                                        yb_audio = YB_Get_Soft_YBAudio_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_audio;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 10;
                                                        panels_node_array[index_panel].SelectedImageIndex = 10;
                                                        yb_audio.soft_audio_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_audio;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                                                    {
                                                        yb_clockpanel = YB_Get_Soft_YBClockPanel_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_clockpanel;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 11;
                                                        panels_node_array[index_panel].SelectedImageIndex = 11;
                                                        yb_clockpanel.soft_clockpanel_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_clockpanel;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                                                    {
                                                        yb_timepanel = YB_Get_Soft_YBTimePanel_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_timepanel;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 12;
                                                        panels_node_array[index_panel].SelectedImageIndex = 12;
                                                        yb_timepanel.soft_timepanel_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_timepanel;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                                                    {
                                                        yb_countdownpanel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_countdownpanel;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 13;
                                                        panels_node_array[index_panel].SelectedImageIndex = 13;
                                                        yb_countdownpanel.soft_countdownpanel_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_countdownpanel;
                                                    }
                                                    else if (panel_element.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                                                    {
                                                        yb_fontpanel = YB_Get_Soft_YBFontPanel_By_XML_Element(panel_element);
                                                        panelArry[index_panel] = yb_fontpanel;
                                                        panels_node_array[index_panel].Text = panel_element.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
                                                        panels_node_array[index_panel].ImageIndex = 16;
                                                        panels_node_array[index_panel].SelectedImageIndex = 16;
                                                        yb_fontpanel.soft_fontpanel_node = panels_node_array[index_panel];
                                                        panels_node_array[index_panel].Tag = yb_fontpanel;
                                                    }
                                                    // index_panel advances for every child, matched or
                                                    // not, so panel slots stay aligned with the XML
                                                    // children.
                                                    index_panel++;
                                                }
                                                // The scene's panels field is the same array that
                                                // was filled above, including any null slots left by
                                                // unmatched element names.
                                                sceneArry[index_element].panels = panelArry;
                                                // Every slot holds a node, because one is created at
                                                // the top of each panel iteration whatever the
                                                // element's name.
                                                scences_TreeNodeArry[index_element].Nodes.AddRange(panels_node_array);
                                                // The scene's Tag is set after its panels are
                                                // attached, so the linked model and subtree are
                                                // complete together.
                                                scences_TreeNodeArry[index_element].Tag = sceneArry[index_element];
                                                index_element++;
                                            }
                                            // scenes is assigned only inside this branch. A
                                            // program whose element has no children keeps whatever
                                            // the YBProgram constructor gives.
                                            programArry[index_program].scenes = sceneArry;
                                            programs_TreeNodeArry[index_program].Nodes.AddRange(scences_TreeNodeArry);
                                        }
                                        ////TreeNode用Tag存储该类
                                        programs_TreeNodeArry[index_program].Tag = programArry[index_program];
                                        // The Tag is set for every program, with or without
                                        // scenes, and then the index advances to keep model and
                                        // node slots paired.
                                        index_program++;
                                    }

                                    // On this branch the screen's programs array always has one
                                    // entry per XML child, because a model is created at the top
                                    // of each iteration.
                                    screenArry[index_screen].programs = programArry;
                                    screens_TreeNodeArry[index_screen].Nodes.AddRange(programs_TreeNodeArry);
                                }
                                else
                                {
                                    //没有节目时创建一个默认节目  //4级TreeNode下面creat 5级子节点
                                    TreeNode[] tree_nodes = new TreeNode[1];
                                    //单独建立node
                                    tree_nodes[0] = new TreeNode();
                                    //子节点数组
                                    ValneFen.YBProgram.YBProgram[] programs = new ValneFen.YBProgram.YBProgram[1];
                                    // The default program is built when the screen element has no
                                    // children. Its name is the catalog string for "Program" plus
                                    // "-1", with a freshly created GUID and order "0".
                                    programs[0] = new ValneFen.YBProgram.YBProgram();
                                    programs[0].soft_name = GobalData.allcatalog.GetString("Program") + "-1";
                                    //子节点1生成guid
                                    programs[0].csGuid = YBLedFormPubMethod.YB_Create_New_Guid();
                                    programs[0].order = "0";
                                    programs[0].soft_locked = 0;
                                    programs[0].soft_checked = 0;
                                    programs[0].bgColor = "0xff000000";
                                    // Play mode, play time and the period times come from the
                                    // global default program settings. The play time is cast to
                                    // uint to match the field type.
                                    programs[0].play_mode = GobalData.gdata_YB_Program_Default_Value_Settings.play_mode;
                                    programs[0].play_time = (uint)GobalData.gdata_YB_Program_Default_Value_Settings.play_time;
                                    programs[0].period_ontime = GobalData.gdata_YB_Program_Default_Value_Settings.period_ontime;
                                    programs[0].period_offtime = GobalData.gdata_YB_Program_Default_Value_Settings.period_offtime;
                                    ////TreeNode用Tag存储该类，屏幕包含programs
                                    tree_nodes[0].Tag = programs[0];
                                    //node用于显示和选择                                                  
                                    tree_nodes[0].Text = programs[0].soft_name;
                                    // The default program node uses program image 2 and state
                                    // image 7. Checked is not set here, so it keeps the TreeNode
                                    // default.
                                    tree_nodes[0].ImageIndex = 2;
                                    tree_nodes[0].SelectedImageIndex = 2;
                                    tree_nodes[0].StateImageIndex = 7;

                                    // Both branches assign screenArry[index_screen].programs, so
                                    // every parsed screen ends up with a programs array.
                                    screenArry[index_screen].programs = programs;
                                    screens_TreeNodeArry[index_screen].Nodes.AddRange(tree_nodes);
                                }
                                // *TreeNode类，转到YBScreen类中的Tag变量
                                //* 传递前先保存
                                screens_TreeNodeArry[index_screen].Tag = screenArry[index_screen];
                                index_screen++;
                            }
                            //* 初始化第一层TreeNodes 存储屏幕对象（节目子文件）
                            groupArry[index_group].screens = screenArry;
                            // Screens are attached to the group only when the group had children,
                            // while the group's Tag is set just below in either case.
                            groups_TreeNodeArry[index_group].Nodes.AddRange(screens_TreeNodeArry);
                        }

                        //////转到屏幕管理group类
                        ////TreeNode用Tag存储该类
                        groups_TreeNodeArry[index_group].Tag = groupArry[index_group];
                        //准备作节目管理的解析
                        index_group++;

                    }
                }
            }
            // The result holds one node per child of the root. The model objects built along the
            // way reach the caller only through the nodes' Tag properties.
            return groups_TreeNodeArry;
        }
       
        
    }
}
