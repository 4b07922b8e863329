/*
 * Saves a tree of groups, screens and programs, held in the Tag objects of WinForms TreeNodes, as
 * XML files on disk. Both writer methods walk the given group nodes. Before writing each node,
 * they set the model object's soft_checked from the node's state image, then emit one group
 * element per node and one screen element per child node, with every screen setting as an
 * attribute. The fuller writer also goes down to the program nodes under each screen, writes one
 * program file per node through YB_Create_Soft_Program_Xml, and records that file's path in the
 * group file; the screen-only writer stops at screens. Both pass each screen's ybtx to
 * TxcXmlTools.Save_Tx_Info, so the scan and receive-card files exist at the paths written into the
 * XML before the group document itself is saved, and Refresh_New_Screen_Parameters copies a chosen
 * subset of settings from one YBScreen onto another.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using GNU.Gettext;

using YBLedShowCommCSharp;



namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {

        /// <summary>
        /// Writes the whole three-level tree: the group file at yb_group_xml_fullname, one program
        /// XML per program node under yb_program_xml_path, and one scan file and one receive-card
        /// file per screen under yb_screen_scan_path. Group nodes must carry a YBGroup Tag, their
        /// children a YBScreen Tag and the grandchildren a YBProgram Tag. A Tag of any other type
        /// makes its cast throw, and the run stops before the group file is saved, while side files
        /// already written for earlier nodes stay where they were written.
        /// </summary>
        public void YB_Create_Soft_Group_Program_GroupInfo_Xml(String yb_group_xml_fullname, String yb_program_xml_path, String yb_screen_scan_path, TreeNode[] yb_group_program_nodes)
        {
            // The declaration goes in first because the root element is appended only at the end,
            // once every group has been built, and the declaration must come before it.
            XmlDocument yb_xml_documnet = new XmlDocument();
            XmlDeclaration xmldecl = yb_xml_documnet.CreateXmlDeclaration("1.0", "utf-8", null);
            yb_xml_documnet.AppendChild(xmldecl);
            // A null node array returns here, before Save is ever reached, so no group file is
            // written and any file already at yb_group_xml_fullname is left as it was. An empty
            // array does not return: it goes on and saves a root that holds only the two server
            // attributes.
            if (yb_group_program_nodes == null)
            {
                return;
            }

            // The root carries the application-wide server address and port taken from GobalData.
            // These are separate from the per-screen server_ip and server_port written on every
            // screen element further down.
            XmlElement yb_xml_root_element = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Root);
            yb_xml_root_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
            yb_xml_root_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port.ToString());

            int group_count = yb_group_program_nodes.Length;
            // The element array is sized to the group count, so element i always belongs to node
            // i. Each element is attached to the root as soon as its group, with all its screens,
            // is finished.
            XmlElement[] yb_xml_screen_group_element = new XmlElement[group_count];
            for (int i = 0; i < group_count; i++)
            {
                TreeNode temp_group_tn = yb_group_program_nodes[i];
                YBGroup temp_group = ((YBGroup)temp_group_tn.Tag);


                // Sets the model's soft_checked from the node's state image before the attribute
                // is written, so the file matches what the tree shows. Index 7 gives 1 and any
                // other index gives 0, so a node with StateImageIndex 3 is written with CheckState
                // 0. An index of -1 leaves whatever soft_checked already held.
                if (temp_group_tn.StateImageIndex != -1)            //根目录restate.Image == null
                {
                    if (temp_group_tn.StateImageIndex == 7)
                    {
                        temp_group.soft_checked = 1;
                    }
                    else
                    {
                        temp_group.soft_checked = 0;
                    }
                }


                 // A group gets only four attributes. Its screens become child elements built from
                 // temp_group_tn.Nodes, so the number of screens comes from the tree and not from
                 // anything stored on YBGroup.
                 yb_xml_screen_group_element[i] = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Group);

                 yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_Name, temp_group.soft_name);
                 yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CsGuid, temp_group.csGuid);
                 yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_LockState, temp_group.soft_locked.ToString());
                 yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CheckState, temp_group.soft_checked.ToString());
                 int yb_led_program_screen_count = temp_group_tn.Nodes.Count;
                 XmlElement[] yb_xml_program_screen_element = new XmlElement[yb_led_program_screen_count];
                 for (int j = 0; j < yb_led_program_screen_count; j++)
                 {
                     // Every direct child of a group node is treated as a screen, and the cast
                     // below assumes its Tag is a YBScreen.
                     TreeNode temp_program_tn = temp_group_tn.Nodes[j];
                     YBScreen temp_screen = (YBScreen)(temp_program_tn.Tag);

                     // Applies the same state-image mapping as for groups, here to the screen,
                     // before its CheckState attribute is written.
                     if (temp_program_tn.StateImageIndex != -1)            //根目录restate.Image == null
                     {
                         if (temp_program_tn.StateImageIndex == 7)
                         {
                             temp_screen.soft_checked = 1;
                         }
                         else
                         {
                             temp_screen.soft_checked = 0;
                         }
                     }

                     // The side-file paths come from the screen's csGuid, not its position, so
                     // they stay the same when screens are reordered. With yb_screen_scan_path =
                     // scanDir and csGuid = g1, the files are scanDir\g1_scan.xml and
                     // scanDir\g1_receivecard.xml. The same two strings are written as attributes
                     // and passed to Save_Tx_Info, so the group file names exactly the files that
                     // get produced.
                     String temp_screen_scan_filename = yb_screen_scan_path + "\\" + temp_screen.csGuid + "_scan.xml";
                     String temp_screen_receivecard_filename = yb_screen_scan_path + "\\" + temp_screen.csGuid + "_receivecard.xml";
                     yb_xml_program_screen_element[j] = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);

                     // The attributes from here down make up the screen record.
                     // YB_Create_Soft_Group_Screen_Xml writes the same list in the same order, so
                     // an attribute added, removed or renamed here needs the same change there to
                     // keep the screen elements of the two writers identical.
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid,temp_screen.group_csGuid);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_group_name,temp_screen.group_name );
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Name, temp_screen.soft_name);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Place, temp_screen.soft_place);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_CsGuid, temp_screen.csGuid);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_bgColor, temp_screen.soft_backcolor);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_LockState, temp_screen.soft_locked.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_CheckState, temp_screen.soft_checked.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_bgImage, temp_screen.soft_backmage_path);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible, temp_screen.soft_backimage_visable.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_X, temp_screen.soft_Left.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Y, temp_screen.soft_top.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_W, temp_screen.soft_width.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_H, temp_screen.soft_height.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow, temp_screen.soft_fix_to_window.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes, temp_screen.soft_zoom_times.ToString());
                     // device_name is stored under a key from the device-list key set,
                     // YB_Soft_device_list_device_name, and network_mode under
                     // YB_Soft_Network_Mode, not under YB_Soft_Screen_* names. Any reader of this
                     // element must look for those two keys.
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_DeviceType, temp_screen.device_type.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_device_list_device_name, temp_screen.device_name);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Storage, temp_screen.Storage.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Network_Mode, temp_screen.network_mode.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_MAC, temp_screen.mac);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_IP, temp_screen.ip);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, temp_screen.tcp_port.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, temp_screen.network_id);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_UdpPort, temp_screen.udp_port.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, temp_screen.ftp_port.ToString());
                     // ScanPath and ReceiveCardPath hold the paths computed above from csGuid, not
                     // the screen's own scan_path and receivecard_path fields. Those two fields
                     // therefore never reach the file through this method.
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_ScanPath, temp_screen_scan_filename);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath, temp_screen_receivecard_filename);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, temp_screen.ftp_ip);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, temp_screen.remote_ftp_dir);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_DDNS, temp_screen.ddns);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, temp_screen.subnetmask);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_GateWay, temp_screen.gateway);
                     // These are the per-screen server values; the root element carries the global
                     // ones from GobalData.
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, temp_screen.server_ip);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, temp_screen.server_port.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, temp_screen.heartbeat_interval.ToString());

                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_User, temp_screen.user);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Pwd, temp_screen.pwd);
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Volume, temp_screen.volume.ToString());

                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode, temp_screen.light_mode.ToString());


                     // The light settings are written as four parallel slots: level, hour, minute
                     // and enable flag. Each uses suffix 1 to 4, so slot n is spread across four
                     // attributes that share that suffix.
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_1, temp_screen.light_1.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_2, temp_screen.light_2.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_3, temp_screen.light_3.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_4, temp_screen.light_4.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1, temp_screen.light_time_hour_1.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2, temp_screen.light_time_hour_2.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3, temp_screen.light_time_hour_3.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4, temp_screen.light_time_hour_4.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1, temp_screen.light_time_minute_1.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2, temp_screen.light_time_minute_2.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3, temp_screen.light_time_minute_3.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4, temp_screen.light_time_minute_4.ToString());

                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1, temp_screen.light_enable_time_1.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2, temp_screen.light_enable_time_2.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3, temp_screen.light_enable_time_3.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4, temp_screen.light_enable_time_4.ToString());

                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual, temp_screen.light_manual.ToString());
                     yb_xml_program_screen_element[j].SetAttribute( YBProgramInfoXmlString.YB_Soft_Screen_FontLib, temp_screen.fontlib);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_soft_Screen_Display_Enable, temp_screen.display_enable.ToString());
                     // The display start and end times are string fields copied as they are, so
                     // whatever text the screen object holds is what the file gets. Only the
                     // enable flags go through ToString.
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1, temp_screen.display_starttime_1);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1, temp_screen.display_endtime_1);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2, temp_screen.display_starttime_2);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2, temp_screen.display_endtime_2);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3, temp_screen.display_starttime_3);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3, temp_screen.display_endtime_3);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4, temp_screen.display_starttime_4);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4, temp_screen.display_endtime_4);
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1, temp_screen.display_enable_time_1.ToString());
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2, temp_screen.display_enable_time_2.ToString());
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3, temp_screen.display_enable_time_3.ToString());
                     yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4, temp_screen.display_enable_time_4.ToString());



                     // This is the third level: every child of a screen node is treated as a
                     // program, and their count sizes this screen's program element array.
                     int yb_led_program_clip_count = temp_program_tn.Nodes.Count;
                     XmlElement[] yb_xml_program_clip_element = new XmlElement[yb_led_program_clip_count];
                     for (int d = 0; d < yb_led_program_clip_count; d++)
                     {
                         TreeNode temp_program_clip_tn = temp_program_tn.Nodes[d];
                         // The cast assumes each program node's Tag is a YBProgram.
                         YBProgram temp_clip_program = (YBProgram)temp_program_clip_tn.Tag;
                         // Applies the same state-image mapping, so the program's CheckState
                         // attribute matches its node.
                         if (temp_program_clip_tn.StateImageIndex != -1)            //根目录restate.Image == null
                         {
                             if (temp_program_clip_tn.StateImageIndex == 7)
                             {
                                 temp_clip_program.soft_checked = 1;
                             }
                             else
                             {
                                 temp_clip_program.soft_checked = 0;
                             }
                         }

                         // Program file names come from the 1-based positions of the group, screen
                         // and program in the tree, not from a GUID. For example, i = 0, j = 1 and
                         // d = 2 give yb_program_xml_path + \sdcard_program_1_2_3.xml. Reordering
                         // or inserting nodes therefore changes which file name each program is
                         // written under.
                         String temp_clip_program_filename = yb_program_xml_path + "\\sdcard_program_" + (i + 1).ToString() + "_" + (j + 1).ToString() + "_" + (d + 1).ToString() + ".xml";
                         yb_xml_program_clip_element[d] = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_Name, temp_clip_program.soft_name);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_CsGuid, temp_clip_program.csGuid);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_Order, temp_clip_program.order);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_DeviceType, temp_clip_program.devicetype);
                         // Path records the same computed file name that
                         // YB_Create_Soft_Program_Xml receives below, so the group file points at
                         // the program file written in this same iteration.
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_Path, temp_clip_program_filename);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_bgColor, temp_clip_program.bgColor);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_bgImage, temp_clip_program.bgImage);

                         // This uses the soft_checked value just set from the node's state image
                         // above.
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_CheckState, temp_clip_program.soft_checked.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Soft_Program_LockState, temp_clip_program.soft_locked.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_PlayMode, temp_clip_program.play_mode.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_PlayTime, temp_clip_program.play_time.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_PlaySecond, temp_clip_program.play_second.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_PlayAging_Enable, temp_clip_program.playaging_enable.ToString());
                         // The aging start and stop times and the period on and off times are
                         // strings written as they are; the enable flags beside them are converted
                         // with ToString.
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_StartTime, temp_clip_program.aging_start_time);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_StopTime, temp_clip_program.aging_stop_time);

                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_PlayPeroid_Enable, temp_clip_program.playperiod_enable.ToString());
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_Peroid_OnTime, temp_clip_program.period_ontime);
                         yb_xml_program_clip_element[d].SetAttribute( YBProgramInfoXmlString.YB_Program_Peroid_OffTime, temp_clip_program.period_offtime);


                         yb_xml_program_clip_element[d].SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek_Enable, temp_clip_program.playweek_enable.ToString());
                         yb_xml_program_clip_element[d].SetAttribute(YBProgramInfoXmlString.YB_Program_ShareProgram, temp_clip_program.program_share.ToString());
                         // The play-week setting is stored as one integer from
                         // YB_Get_Play_Week_Value, written in its decimal text form.
                         int weekvalue = YB_Get_Play_Week_Value(temp_clip_program);
                         yb_xml_program_clip_element[d].SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, weekvalue.ToString());
                         // Writes the program's own XML file before its element is attached,
                         // passing the program node itself and the same file name stored in the
                         // Path attribute.
                         YB_Create_Soft_Program_Xml(temp_clip_program_filename, temp_program_clip_tn );
                         // Each program is attached to its screen as it completes, so the order of
                         // programs in the file follows the order of the child nodes.
                         yb_xml_program_screen_element[j].AppendChild(yb_xml_program_clip_element[d]);
                     }
                     // The screen is attached to its group only after all of its programs and
                     // their files are done.
                     yb_xml_screen_group_element[i].AppendChild(yb_xml_program_screen_element[j]);
                     // The screen's scan and receive-card files are written from the ybtx object
                     // held on the screen. This happens after its program files and before the
                     // group file is saved.
                     TxcXmlTools.Save_Tx_Info(temp_screen_receivecard_filename, temp_screen_scan_filename, temp_screen.ybtx);
                 }
                 // The group is attached to the root only after all of its screens have been
                 // processed.
                 yb_xml_root_element.AppendChild(yb_xml_screen_group_element[i]);
            }



            // The root is appended last, after the declaration. XmlDocument allows only one
            // document element, so this append must happen exactly once.
            yb_xml_documnet.AppendChild(yb_xml_root_element);
            // Save writes the finished document to the full path given and replaces any existing
            // file there. By this point every program, scan and receive-card file for the tree has
            // already been written.
            yb_xml_documnet.Save(yb_group_xml_fullname);
        }



        /// <summary>
        /// Writes the group file and each screen's scan and receive-card files, with the same group
        /// and screen elements as YB_Create_Soft_Group_Program_GroupInfo_Xml. It writes no program
        /// elements and no program files.
        /// </summary>
        public void YB_Create_Soft_Group_Screen_Xml(String yb_group_xml_fullname, String yb_program_xml_path, String yb_screen_scan_path, TreeNode[] yb_group_program_nodes)
        {
            XmlDocument yb_xml_documnet = new XmlDocument();
            XmlDeclaration xmldecl = yb_xml_documnet.CreateXmlDeclaration("1.0", "utf-8", null);
            yb_xml_documnet.AppendChild(xmldecl);
            // A null array returns before Save, just as in the fuller writer, so no file is
            // written. An empty array still saves a root with only the server attributes.
            if (yb_group_program_nodes == null)
            {
                return;
            }

            // The root gets the global server address and port from GobalData, the same as in the
            // fuller writer.
            XmlElement yb_xml_root_element = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Root);
            yb_xml_root_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
            yb_xml_root_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port.ToString());
            int group_count = yb_group_program_nodes.Length;
            XmlElement[] yb_xml_screen_group_element = new XmlElement[group_count];
            for (int i = 0; i < group_count; i++)
            {
                TreeNode temp_group_tn = yb_group_program_nodes[i];
                YBGroup temp_group = ((YBGroup)temp_group_tn.Tag);


                // Applies the same state-image mapping: index 7 gives 1, any other index gives 0,
                // and -1 leaves soft_checked unchanged.
                if (temp_group_tn.StateImageIndex != -1)            //根目录restate.Image == null
                {
                    if (temp_group_tn.StateImageIndex == 7)
                    {
                        temp_group.soft_checked = 1;
                    }
                    else
                    {
                        temp_group.soft_checked = 0;
                    }
                }


                yb_xml_screen_group_element[i] = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Group);

                yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_Name, temp_group.soft_name);
                yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CsGuid, temp_group.csGuid);
                yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_LockState, temp_group.soft_locked.ToString());
                yb_xml_screen_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CheckState, temp_group.soft_checked.ToString());
                // Only the screen level is walked. Nodes below each screen are never visited here,
                // so their check states are not updated and no program files are produced.
                int yb_led_program_screen_count = temp_group_tn.Nodes.Count;
                XmlElement[] yb_xml_program_screen_element = new XmlElement[yb_led_program_screen_count];
                for (int j = 0; j < yb_led_program_screen_count; j++)
                {
                    TreeNode temp_program_tn = temp_group_tn.Nodes[j];
                    YBScreen temp_screen = (YBScreen)(temp_program_tn.Tag);

                    if (temp_program_tn.StateImageIndex != -1)            //根目录restate.Image == null
                    {
                        if (temp_program_tn.StateImageIndex == 7)
                        {
                            temp_screen.soft_checked = 1;
                        }
                        else
                        {
                            temp_screen.soft_checked = 0;
                        }
                    }

                    // Uses the same csGuid-based paths as the fuller writer, so for a given screen
                    // both methods produce and point to the same two side files.
                    String temp_screen_scan_filename = yb_screen_scan_path + "\\" + temp_screen.csGuid + "_scan.xml";
                    String temp_screen_receivecard_filename = yb_screen_scan_path + "\\" + temp_screen.csGuid + "_receivecard.xml";
                    yb_xml_program_screen_element[j] = yb_xml_documnet.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);

                    // The screen attribute list matches the fuller writer's in content and order;
                    // keep the two in step when changing either one.
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid, temp_screen.group_csGuid);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_name, temp_screen.group_name);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Name, temp_screen.soft_name);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Place, temp_screen.soft_place);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CsGuid, temp_screen.csGuid);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgColor, temp_screen.soft_backcolor);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_LockState, temp_screen.soft_locked.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CheckState, temp_screen.soft_checked.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage, temp_screen.soft_backmage_path);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible, temp_screen.soft_backimage_visable.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_X, temp_screen.soft_Left.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Y, temp_screen.soft_top.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_W, temp_screen.soft_width.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_H, temp_screen.soft_height.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow, temp_screen.soft_fix_to_window.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes, temp_screen.soft_zoom_times.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DeviceType, temp_screen.device_type.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_device_list_device_name, temp_screen.device_name);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Storage, temp_screen.Storage.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, temp_screen.network_mode.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_MAC, temp_screen.mac);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, temp_screen.ip);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, temp_screen.tcp_port.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, temp_screen.network_id);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_UdpPort, temp_screen.udp_port.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, temp_screen.ftp_port.ToString());
                    // ScanPath and ReceiveCardPath are the computed csGuid paths above, not the
                    // screen's scan_path or receivecard_path fields.
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ScanPath, temp_screen_scan_filename);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath, temp_screen_receivecard_filename);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, temp_screen.ftp_ip);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, temp_screen.remote_ftp_dir);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, temp_screen.ddns);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, temp_screen.subnetmask);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, temp_screen.gateway);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, temp_screen.server_ip);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, temp_screen.server_port.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, temp_screen.heartbeat_interval.ToString());

                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_User, temp_screen.user);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Pwd, temp_screen.pwd);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Volume, temp_screen.volume.ToString());

                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode, temp_screen.light_mode.ToString());


                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_1, temp_screen.light_1.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_2, temp_screen.light_2.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_3, temp_screen.light_3.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_4, temp_screen.light_4.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1, temp_screen.light_time_hour_1.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2, temp_screen.light_time_hour_2.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3, temp_screen.light_time_hour_3.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4, temp_screen.light_time_hour_4.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1, temp_screen.light_time_minute_1.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2, temp_screen.light_time_minute_2.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3, temp_screen.light_time_minute_3.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4, temp_screen.light_time_minute_4.ToString());

                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1, temp_screen.light_enable_time_1.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2, temp_screen.light_enable_time_2.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3, temp_screen.light_enable_time_3.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4, temp_screen.light_enable_time_4.ToString());

                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual, temp_screen.light_manual.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FontLib, temp_screen.fontlib);
                    // The display enable flag and the four start/end time pairs close the screen
                    // record, just as in the fuller writer.
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_soft_Screen_Display_Enable, temp_screen.display_enable.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1, temp_screen.display_starttime_1);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1, temp_screen.display_endtime_1);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2, temp_screen.display_starttime_2);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2, temp_screen.display_endtime_2);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3, temp_screen.display_starttime_3);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3, temp_screen.display_endtime_3);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4, temp_screen.display_starttime_4);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4, temp_screen.display_endtime_4);
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1, temp_screen.display_enable_time_1.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2, temp_screen.display_enable_time_2.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3, temp_screen.display_enable_time_3.ToString());
                    yb_xml_program_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4, temp_screen.display_enable_time_4.ToString());

                    // Here the screen element has no children, so it is attached to its group as
                    // soon as its attributes are set.
                    yb_xml_screen_group_element[i].AppendChild(yb_xml_program_screen_element[j]);
                    // Writes this screen's scan and receive-card files from its ybtx before the
                    // next screen is processed and before the group file is saved.
                    TxcXmlTools.Save_Tx_Info(temp_screen_receivecard_filename, temp_screen_scan_filename, temp_screen.ybtx);


                }
                // The group is attached to the root after all of its screens.
                yb_xml_root_element.AppendChild(yb_xml_screen_group_element[i]);
            }



            // The root is appended once, after the declaration, as the document's single top-level
            // element.
            yb_xml_documnet.AppendChild(yb_xml_root_element);
            // Saves to the full path given and overwrites any existing file there, after all side
            // files for the tree have been written.
            yb_xml_documnet.Save(yb_group_xml_fullname);
        }


        /// <summary>
        /// Copies the identity, layout, appearance, network and some hardware fields from
        /// New_Screen onto Old_Screen's value and returns it. Fields not assigned here keep
        /// Old_Screen's values. These include mac, ddns, device_name, Storage, fontlib, light_mode,
        /// all light slot and timing fields, light_manual and every display_* field.
        /// </summary>
        public  YBScreen Refresh_New_Screen_Parameters(YBScreen New_Screen, YBScreen Old_Screen)
        {
            // the_choose_screen starts as Old_Screen, takes every assignment below, and is what
            // the method returns.
            YBScreen the_choose_screen = Old_Screen;

            /*
             *   Screen_info
             */

            the_choose_screen.group_csGuid = New_Screen.group_csGuid;
            the_choose_screen.group_name = New_Screen.group_name;
            the_choose_screen.soft_name = New_Screen.soft_name;
            the_choose_screen.soft_place = New_Screen.soft_place;
            // csGuid is replaced as well. From now on, the writers above build this screen's scan
            // and receive-card file names, and its ScanPath and ReceiveCardPath attributes, from
            // New_Screen's GUID.
            the_choose_screen.csGuid = New_Screen.csGuid;

            /*
             * Screen_Par_info
             */


            the_choose_screen.soft_Left = New_Screen.soft_Left;
            the_choose_screen.soft_top = New_Screen.soft_top;
            the_choose_screen.soft_width = New_Screen.soft_width;
            the_choose_screen.soft_height = New_Screen.soft_height;
            the_choose_screen.soft_fix_to_window = New_Screen.soft_fix_to_window;
            the_choose_screen.soft_zoom_times = New_Screen.soft_zoom_times;
            the_choose_screen.soft_backmage_path = New_Screen.soft_backmage_path;
            the_choose_screen.soft_backimage_visable = New_Screen.soft_backimage_visable;
            the_choose_screen.soft_backcolor = New_Screen.soft_backcolor;
            // soft_checked and soft_locked are copied here. However, the writers overwrite
            // soft_checked from the tree's state image whenever StateImageIndex is not -1, so the
            // copied check value only reaches a file for nodes whose index is -1.
            the_choose_screen.soft_checked = New_Screen.soft_checked;
            the_choose_screen.soft_locked = New_Screen.soft_locked;

            // The network block: device type, mode, addresses, ports, FTP settings, credentials
            // and volume are taken from New_Screen.
            the_choose_screen.device_type = New_Screen.device_type;
            the_choose_screen.network_mode = New_Screen.network_mode;
            the_choose_screen.ip = New_Screen.ip;
            the_choose_screen.tcp_port = New_Screen.tcp_port;
            the_choose_screen.network_id = New_Screen.network_id;
            the_choose_screen.udp_port = New_Screen.udp_port;
            the_choose_screen.ftp_port = New_Screen.ftp_port;
            // scan_path and receivecard_path are copied, but the XML writers above compute those
            // paths from csGuid and do not read these two fields.
            the_choose_screen.scan_path = New_Screen.scan_path;
            the_choose_screen.receivecard_path = New_Screen.receivecard_path;
            the_choose_screen.ftp_ip = New_Screen.ftp_ip;
            the_choose_screen.remote_ftp_dir = New_Screen.remote_ftp_dir;
            the_choose_screen.subnetmask = New_Screen.subnetmask;
            the_choose_screen.gateway = New_Screen.gateway;
            the_choose_screen.server_ip = New_Screen.server_ip;
            the_choose_screen.server_port = New_Screen.server_port;
            the_choose_screen.heartbeat_interval = New_Screen.heartbeat_interval;
            the_choose_screen.user = New_Screen.user;
            the_choose_screen.pwd = New_Screen.pwd;
            the_choose_screen.volume = New_Screen.volume;

            // ybtx is what Save_Tx_Info writes out, so after this assignment the next save writes
            // New_Screen's tx data into this screen's scan and receive-card files.
            the_choose_screen.ybtx = New_Screen.ybtx;

            // breceivecard, scan_yq and send_port_count are copied last. None of them is among the
            // attributes the XML writers above emit.
            the_choose_screen.breceivecard = New_Screen.breceivecard;
            the_choose_screen.scan_yq = New_Screen.scan_yq;
            the_choose_screen.send_port_count = New_Screen.send_port_count;
            

            // Returns the updated screen, which is Old_Screen's value with New_Screen's copied
            // fields.
            return the_choose_screen;
        }

    }
}
