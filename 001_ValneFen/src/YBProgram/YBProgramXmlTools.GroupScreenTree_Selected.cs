/*
 * Reads a saved group/screen XML file and turns it into a two-level WinForms tree, with one
 * TreeNode per group element under the root and one child TreeNode per screen element inside it.
 * Each group node's Tag carries a YBGroup and each screen node's Tag carries a YBScreen, both
 * filled from element attributes, so callers can get the parsed settings back from the tree
 * itself. The same pass picks a node to select by default. It also hands the loaded XmlDocument
 * back through the ref parameter, so the caller keeps the document the tree came from.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.IO;
namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 获取xml文件中的数据
        /// </summary>
        /// <param name="yb_group_xml_path">用于存储分组-屏幕数据的xml文件 </param>
        /// <returns>返回结果</returns>
        public TreeNode[] YB_Get_Group_Screen_By_GroupInfo_Soft_XML(string yb_group_xml_path,bool displayStateImage,YBScreen selected_ybscreen,out TreeNode def_selected_Node,ref XmlDocument temp_xml_doc)
        {
            // Starts as an empty array, so a file whose root is missing or has no children yields
            // zero groups rather than null.
            TreeNode[] nodes = new TreeNode[0];
            // Assigned first because an out parameter must be set on every return path. When no
            // screen is picked, including on the missing-file return below, this blank node, which
            // sits in no tree, is what the caller receives.
            def_selected_Node = new TreeNode();
            if (!File.Exists(yb_group_xml_path))
            {
                // A missing file gives null, not an empty array, and leaves temp_xml_doc as the
                // caller passed it, so callers must tell the two outcomes apart.
                return null;
            }
            // The caller's document reference is replaced with a fresh document loaded from the
            // file. Malformed XML makes Load throw, and nothing here catches it.
            temp_xml_doc = new XmlDocument();
            temp_xml_doc.Load(yb_group_xml_path);
            // The root is located with the path held in YB_Soft_Group_Root, and SelectSingleNode
            // returns only the first match.
            XmlNode node = temp_xml_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            // When the root is not found, the document is already loaded into temp_xml_doc, but
            // the result is the empty array.
            if (node == null)
                return nodes;

            XmlElement root_node = (XmlElement)node;
            // A root with no children skips all parsing and returns the zero-length array.
            if (root_node.HasChildNodes == true)
            {

                int i = 0;
                int group_list_count = 0;
                // Reads the children of the same root again. Every child is treated as a group, so
                // the arrays below are sized to the full child count.
                XmlNodeList group_list = temp_xml_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;
                group_list_count = group_list.Count;
                // i keeps ybgroup and nodes in step with the foreach order, so the k-th group
                // element in the file becomes nodes[k].
                YBGroup[] ybgroup = new YBGroup[group_list_count];
                nodes = new TreeNode[group_list_count];
                foreach (XmlNode group_node in group_list)
                {
                    nodes[i] = new TreeNode();
                    ybgroup[i] = new YBGroup();
                    // Every child of the root must be an element, because a comment or other
                    // non-element child would make this cast throw.
                    XmlElement soft_group_Element = (XmlElement)group_node;
                    // Each attribute read this way must be present, because a missing one makes
                    // the indexer return null and reading Value then throws. The check and lock
                    // states must also parse as integers, or Convert.ToInt32 throws.
                    ybgroup[i].soft_name = soft_group_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_Name].Value;
                    ybgroup[i].csGuid = soft_group_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CsGuid].Value;
                    ybgroup[i].soft_checked = Convert.ToInt32(soft_group_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CheckState].Value);
                    ybgroup[i].soft_locked = Convert.ToInt32(soft_group_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Group_LockState].Value);

                    // The group node's label is its name attribute, and group nodes always use
                    // image 0 for both the normal and selected states.
                    nodes[i].Text = ybgroup[i].soft_name;
                    nodes[i].ImageIndex = 0;
                    nodes[i].SelectedImageIndex = 0;
                    // With displayStateImage false, the state image keeps its default and no state
                    // icon is shown. Only check values 0 and 1 are mapped, so any other value also
                    // leaves StateImageIndex unset.
                    if (displayStateImage)
                    {
                        if (ybgroup[i].soft_checked == 0)
                        {
                            nodes[i].StateImageIndex = (int)TreeViewShowState.TreeViewShowState_Unchecked ;
                        }
                        else if (ybgroup[i].soft_checked == 1)
                        {
                            nodes[i].StateImageIndex = (int)TreeViewShowState.TreeViewShowState_Checked;
                        }
                    }
                    // A group with no child elements keeps an empty node list, and its YBGroup
                    // gets no screens array assigned here.
                    if (group_node.HasChildNodes == true)
                    {
                        int j = 0;
                        int screen_list_count = 0;
                        // The same pattern repeats one level down: j keeps ybsc and screen_nodes
                        // aligned with the screen elements in file order.
                        XmlNodeList screen_list = soft_group_Element.ChildNodes;

                        screen_list_count = screen_list.Count;

                        // Both arrays are sized to the group's full child count, so a group with
                        // three screen elements yields three child nodes.
                        YBScreen[] ybsc = new YBScreen[screen_list_count];

                        TreeNode[] screen_nodes = new TreeNode[screen_list_count];
                        foreach (XmlNode screen_node in screen_list)
                        {
                            screen_nodes[j] = new TreeNode();
                            ybsc[j] = new YBScreen();
                            // Each child of a group must also be an element, and each screen
                            // attribute read by indexing must exist, or the read throws.
                            XmlElement soft_node_Element = (XmlElement)screen_node;
                            ybsc[j].group_csGuid = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid].Value;
                            ybsc[j].group_name = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_group_name].Value;
                            ybsc[j].soft_name = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Name].Value;
                            ybsc[j].soft_place = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Place].Value;
                            ybsc[j].csGuid = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CsGuid].Value;
                            // Integer fields go through Convert.ToInt32, so a value such as "12"
                            // parses, but an empty or non-numeric attribute throws
                            // FormatException.
                            ybsc[j].soft_Left = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_X].Value);
                            ybsc[j].soft_top = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Y].Value);
                            ybsc[j].soft_width = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_W].Value);
                            ybsc[j].soft_height = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_H].Value);
                            // Convert.ToBoolean accepts "True" or "False" in any letter case.
                            // Other text, such as "1", throws FormatException.
                            ybsc[j].soft_fix_to_window = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow].Value);
                            // The zoom factor is parsed with the current culture. A decimal
                            // separator different from the one used when the file was written can
                            // therefore change the value or make parsing fail.
                            ybsc[j].soft_zoom_times = Convert.ToDouble( soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes].Value);
                            ybsc[j].soft_backmage_path = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage].Value;
                            ybsc[j].soft_backimage_visable = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible].Value);
                           ybsc[j].soft_backcolor = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_bgColor].Value;
                            ybsc[j].soft_checked = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CheckState].Value);
                            ybsc[j].soft_locked = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_LockState].Value);
                            ybsc[j].device_type = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DeviceType].Value);
                            ybsc[j].device_name = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_device_list_device_name].Value;
                            // Storage is the only field read through a helper with a fallback,
                            // with STORAGE_NULL cast to int passed as its default, instead of
                            // indexing the attribute directly.
                            ybsc[j].Storage = GobalData.GetXMLAttributeValue(soft_node_Element, YBProgramInfoXmlString.YB_Soft_Screen_Storage, (int)YBLedShowCommCSharp.YB_LedCard_StorageMedia.STORAGE_NULL); 
                            ybsc[j].network_mode = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Network_Mode].Value);
                            ybsc[j].mac = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_MAC].Value;
                            ybsc[j].ip = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_IP].Value;
                            ybsc[j].tcp_port = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_TcpPort].Value);
                            ybsc[j].network_id = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Network_ID].Value;
                            ybsc[j].udp_port = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_UdpPort].Value);
                            ybsc[j].ftp_port = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpPort].Value);
                            ybsc[j].scan_path = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ScanPath].Value;
                            ybsc[j].receivecard_path = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath].Value;
                            ybsc[j].ftp_ip = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FtpIP].Value;
                            ybsc[j].remote_ftp_dir = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir].Value;
                            ybsc[j].ddns = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_DDNS].Value;
                            ybsc[j].subnetmask = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask].Value;
                            ybsc[j].gateway = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_GateWay].Value;
                            ybsc[j].server_ip = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_IP].Value;
                            ybsc[j].server_port = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_Port].Value);
                            ybsc[j].heartbeat_interval = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval].Value);
                            ybsc[j].user = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_User].Value;
                            ybsc[j].pwd = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Pwd].Value;
                            ybsc[j].volume = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Volume].Value);
                            ybsc[j].light_mode = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode].Value);
                            ybsc[j].light_1 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_1].Value);
                            ybsc[j].light_2 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_2].Value);
                            ybsc[j].light_3 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_3].Value);
                            ybsc[j].light_4 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_4].Value);
                            ybsc[j].light_time_hour_1 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1].Value);
                            ybsc[j].light_time_hour_2 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2].Value);
                            ybsc[j].light_time_hour_3 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3].Value);
                            ybsc[j].light_time_hour_4 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4].Value);
                            ybsc[j].light_time_minute_1 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1].Value);
                            ybsc[j].light_time_minute_2 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2].Value);
                            ybsc[j].light_time_minute_3 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3].Value);
                            ybsc[j].light_time_minute_4 = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4].Value);
                            ybsc[j].light_enable_time_1 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1].Value);
                            ybsc[j].light_enable_time_2 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2].Value);
                            ybsc[j].light_enable_time_3 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3].Value);
                            ybsc[j].light_enable_time_4 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4].Value);
                            ybsc[j].light_manual = Convert.ToInt32(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual].Value);
                            ybsc[j].fontlib = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_FontLib].Value;
                            ybsc[j].display_enable = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_soft_Screen_Display_Enable].Value);
                            ybsc[j].display_starttime_1 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1].Value;
                            ybsc[j].display_endtime_1 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1].Value;
                            ybsc[j].display_starttime_2 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2].Value;
                            ybsc[j].display_endtime_2 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2].Value;
                            ybsc[j].display_starttime_3 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3].Value;
                            ybsc[j].display_endtime_3 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3].Value;
                            ybsc[j].display_starttime_4 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4].Value;
                            ybsc[j].display_endtime_4 = soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4].Value;
                            ybsc[j].display_enable_time_1 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1].Value);
                            ybsc[j].display_enable_time_2 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2].Value);
                            ybsc[j].display_enable_time_3 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3].Value);
                            ybsc[j].display_enable_time_4 = Convert.ToBoolean(soft_node_Element.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4].Value);
                            // Takes the receive card and scan paths assigned a few lines above, so
                            // it must stay after those two assignments.
                            ybsc[j].ybtx = TxcXmlTools.Get_Tx_Info(ybsc[j].receivecard_path, ybsc[j].scan_path);
                            // Screen nodes use the screen image for both the normal and selected
                            // states, which sets them apart from group nodes on image 0.
                            screen_nodes[j].Text = ybsc[j].soft_name;
                            screen_nodes[j].ImageIndex = (int)ImageState.ImageState_Screen;
                            screen_nodes[j].SelectedImageIndex = (int)ImageState.ImageState_Screen;

                            // Picks the default selection. With no requested screen, a screen at j
                            // == 0 is taken only while def_selected_Node is still the placeholder
                            // whose Text is empty. For groups A (a1, a2) and B (b1), a1 is chosen.
                            // b1 is then skipped, because the placeholder has already been
                            // replaced, as long as a1's name is not empty.
                            if ( selected_ybscreen == null)
                            {
                                //默认选中第一个
                                if ((def_selected_Node .Text == "")&& (j == 0))
                                {
                                    def_selected_Node = screen_nodes[j];
                                }
                            }
                            else
                            {
                                // Screens are matched by csGuid. If several screens share it, the
                                // last one read wins, and if none match, the caller gets the blank
                                // node from the start. For example, a requested csGuid equal to
                                // b1's selects b1 even though a1 comes first.
                                if (selected_ybscreen.csGuid == ybsc[j].csGuid)
                                {
                                    def_selected_Node = screen_nodes[j];
                                }
                            }
                            // Uses the same state-image rule as the groups: 0 is unchecked, 1 is
                            // checked, and any other value is left unset.
                            if (displayStateImage)
                            {
                                if (ybsc[j].soft_checked == 0)
                                {
                                    screen_nodes[j].StateImageIndex = (int)TreeViewShowState.TreeViewShowState_Unchecked;
                                }
                                else if (ybsc[j].soft_checked == 1)
                                {
                                    screen_nodes[j].StateImageIndex = (int)TreeViewShowState.TreeViewShowState_Checked;
                                }
                            }
                            // The Tag links the tree node to its parsed YBScreen, so whoever
                            // handles the selected node reads the screen's settings from here.
                            screen_nodes[j].Tag = ybsc[j];
                            j++;

                        }
                        // The group's screens array holds the same YBScreen objects the screen
                        // nodes carry in their Tags, so changing one through either path is seen
                        // by the other.
                        ybgroup[i].screens = ybsc;
                        // Screen nodes are attached only after the whole list is built, in file
                        // order.
                        nodes[i].Nodes.AddRange(screen_nodes);
                    }
                    // The Tag is set for every group, including one with no screens.
                    nodes[i].Tag = ybgroup[i];
                    i++;

                }
            }
        
            // Returns one entry per root child when the root has children, or the zero-length
            // array when it has none.
            return nodes;
        }

    }
}
