/*
 * Builds, loads, searches, edits and saves an XML tree with a root element, group elements under
 * it and screen elements under each group. The root carries the server IP and port taken from the
 * global config settings. Init_Group_Screen_XML and Open_Group_Screen_XML replace the caller's
 * document through its ref parameter. The Add, Get and Delete helpers then change that document in
 * memory, matching groups and screens by their csGuid attribute. Nothing reaches disk until
 * Save_Xml_SaveFile runs, except the receive-card data that the screen-creating methods hand to
 * TxcXmlTools.Save_Tx_Info. The network-info pair loads a file on its own and moves the root's
 * server attributes to or from the global config.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using System.Drawing.Imaging;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// Has only static members, so the only shared state is the XmlDocument each caller passes in
    /// and the global config settings read and written by the root-attribute methods.
    /// </summary>
    class YBScreenXmlTools
    {
        //创建screen xml文档
        public static bool Init_Group_Screen_XML(ref XmlDocument temp_group_screen_xml, YBGroup temp_YBGroup, YBScreen temp_YBScreen, string yb_screen_scan_path)
        {
            // Assigning a new document through the ref parameter drops whatever tree the caller
            // held before. The method only builds in memory and saves nothing to the group/screen
            // file.
            temp_group_screen_xml = new XmlDocument();
            XmlDeclaration xmldecl;
            // Version 1.0 and utf-8 encoding with no standalone attribute; the declaration is
            // appended before the root so it is the first node of the document.
            xmldecl = temp_group_screen_xml.CreateXmlDeclaration("1.0", "utf-8", null);
            temp_group_screen_xml.AppendChild(xmldecl);

            // The same root-name constant is later passed to SelectSingleNode as an XPath relative
            // to the document node, so it must stay a plain element name for those lookups to find
            // this root.
            XmlElement xmlroot = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Root);
            // Root server attributes are the ones Get_Network_Server_Info reads back into the
            // global settings and Save_Network_Server_Info rewrites.
            xmlroot.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
            xmlroot.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port.ToString());

            //添 加 节 点
            XmlElement elem_group = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Group);
            // Writes the same four group attributes as Add_XmlElement_Group; a new group field has
            // to be added in both places to stay consistent. Booleans are written as "True" or
            // "False".
            elem_group.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_Name, temp_YBGroup.soft_name);
            elem_group.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CsGuid, temp_YBGroup.csGuid);
            elem_group.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_LockState, temp_YBGroup.soft_locked.ToString());
            elem_group.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CheckState, temp_YBGroup.soft_checked.ToString());

            // The screen attribute list here mirrors Add_XmlElement_Screen line for line, so any
            // field added, renamed or removed must change in both methods.
            XmlElement elem_screen = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);
            // The parent group's guid and name are copied onto the screen element, so a screen
            // record names its group without needing its position in the tree.
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid, temp_YBScreen.group_csGuid);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_name, temp_YBScreen.group_name);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Name, temp_YBScreen.soft_name);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Place, temp_YBScreen.soft_place);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CsGuid, temp_YBScreen.csGuid);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgColor, temp_YBScreen.soft_backcolor);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_LockState, temp_YBScreen.soft_locked.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CheckState, temp_YBScreen.soft_checked.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage, temp_YBScreen.soft_backmage_path);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible, temp_YBScreen.soft_backimage_visable.ToString());
            // Position and size are written with ToString of the screen's fields and are kept as
            // text in the file.
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_X, temp_YBScreen.soft_Left.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Y, temp_YBScreen.soft_top.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_W, temp_YBScreen.soft_width.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_H, temp_YBScreen.soft_height.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow, temp_YBScreen.soft_fix_to_window.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes, temp_YBScreen.soft_zoom_times.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DeviceType, temp_YBScreen.device_type.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_device_list_device_name, temp_YBScreen.device_name);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Storage, temp_YBScreen.Storage.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, temp_YBScreen.network_mode.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_MAC, temp_YBScreen.mac);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, temp_YBScreen.ip);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, temp_YBScreen.tcp_port.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, temp_YBScreen.network_id);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_UdpPort, temp_YBScreen.udp_port.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, temp_YBScreen.ftp_port.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ScanPath, temp_YBScreen.scan_path);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath, temp_YBScreen.receivecard_path);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, temp_YBScreen.ftp_ip);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, temp_YBScreen.remote_ftp_dir);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, temp_YBScreen.ddns);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, temp_YBScreen.subnetmask);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, temp_YBScreen.gateway);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, temp_YBScreen.server_ip);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, temp_YBScreen.server_port.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, temp_YBScreen.heartbeat_interval.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_User, temp_YBScreen.user);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Pwd, temp_YBScreen.pwd);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Volume, temp_YBScreen.volume.ToString());

            // Four light slots follow, each with a level, an hour, a minute and an enable flag,
            // all numbered 1 to 4.
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode, temp_YBScreen.light_mode.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_1, temp_YBScreen.light_1.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_2, temp_YBScreen.light_2.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_3, temp_YBScreen.light_3.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_4, temp_YBScreen.light_4.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1, temp_YBScreen.light_time_hour_1.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2, temp_YBScreen.light_time_hour_2.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3, temp_YBScreen.light_time_hour_3.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4, temp_YBScreen.light_time_hour_4.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1, temp_YBScreen.light_time_minute_1.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2, temp_YBScreen.light_time_minute_2.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3, temp_YBScreen.light_time_minute_3.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4, temp_YBScreen.light_time_minute_4.ToString());

            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1, temp_YBScreen.light_enable_time_1.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2, temp_YBScreen.light_enable_time_2.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3, temp_YBScreen.light_enable_time_3.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4, temp_YBScreen.light_enable_time_4.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual, temp_YBScreen.light_manual.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FontLib, temp_YBScreen.fontlib);

            // The display start and end times are written as the screen object holds them, without
            // conversion, so their text format is whatever that object stores.
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_soft_Screen_Display_Enable, temp_YBScreen.display_enable.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1, temp_YBScreen.display_starttime_1);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1, temp_YBScreen.display_endtime_1);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2, temp_YBScreen.display_starttime_2);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2, temp_YBScreen.display_endtime_2);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3, temp_YBScreen.display_starttime_3);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3, temp_YBScreen.display_endtime_3);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4, temp_YBScreen.display_starttime_4);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4, temp_YBScreen.display_endtime_4);
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1, temp_YBScreen.display_enable_time_1.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2, temp_YBScreen.display_enable_time_2.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3, temp_YBScreen.display_enable_time_3.ToString());
            elem_screen.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4, temp_YBScreen.display_enable_time_4.ToString());

            //end of save

            elem_group.AppendChild(elem_screen);

            // The nesting screen inside group inside root is the two-level shape that
            // Get_XmlElement_Screen searches.
            xmlroot.AppendChild(elem_group);

            // The root is appended after the declaration, which keeps the declaration as the first
            // node.
            temp_group_screen_xml.AppendChild(xmlroot);

            // Receive-card data is written through TxcXmlTools using the screen's receive-card
            // path, scan path and ybtx object, while the group/screen document itself is still
            // unsaved.
            TxcXmlTools.Save_Tx_Info(temp_YBScreen.receivecard_path, temp_YBScreen.scan_path, temp_YBScreen.ybtx);
           
            // Returns true on every path that completes; errors raised inside the XML or
            // TxcXmlTools calls surface as exceptions.
            return true;
        }

        //加载XML文档
        public static bool Open_Group_Screen_XML(ref XmlDocument temp_group_screen_xml, string yb_screen_scan_path)
        {
            // A missing file returns false and leaves the caller's document as it was.
            if (!System.IO.File.Exists(yb_screen_scan_path))
            {
                return false;
            }

            // The caller's reference is replaced only after the file is known to exist.
            temp_group_screen_xml = new XmlDocument();
            // With no resolver, external resources referenced from the file, such as DTDs or
            // external entities, are not fetched during Load.
            temp_group_screen_xml.XmlResolver = null;

            // Malformed XML makes Load throw; by then the caller's reference already points at the
            // new, empty document.
            temp_group_screen_xml.Load(yb_screen_scan_path);

            return true;
        }

        //添加子平面
        public static XmlElement Add_XmlElement_Group(ref XmlDocument temp_group_screen_xml, YBGroup temp_YBparentgroup, YBGroup temp_YBGroup)
        {
            // The element belongs to this document but stays detached until one of the AppendChild
            // calls below runs.
            XmlElement xe1 = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Group);

            if (xe1 == null)
            {
                return null;
            }


            // Same four group attributes as Init_Group_Screen_XML, with booleans as
            // "True"/"False".
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_Name, temp_YBGroup.soft_name);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CsGuid, temp_YBGroup.csGuid);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_LockState, temp_YBGroup.soft_locked.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CheckState, temp_YBGroup.soft_checked.ToString());

            // A null parent means a top-level group, appended straight to the root element.
            if (temp_YBparentgroup != null)
            {
                // A parent that is not a direct child of the root is not found, and the element
                // is then returned but never attached to the tree.
                XmlElement xe = Get_XmlElement_Group(temp_group_screen_xml, temp_YBparentgroup);
                if (xe != null)
                {
                    xe.AppendChild(xe1);
                }
            }
            else
            {
                XmlElement xRoot=null;
                // With no root element, for example in a freshly created empty document, the new
                // group is returned without being attached.
                XmlNode secNode = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
                if (secNode != null)
                {
                    xRoot = (XmlElement)secNode;
                    xRoot.AppendChild(xe1);
                }
            }

            // The element is returned whether or not it was attached, so callers can test its
            // ParentNode when the outcome matters.
            return xe1;
        }

        //添加子节目
        public static XmlElement Add_XmlElement_Screen(ref XmlDocument temp_group_screen_xml, YBGroup temp_YBparentgroup,
            YBScreen temp_YBScreen, string yb_screen_scan_path)
        {
            XmlElement xe1 = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);
            if (xe1 == null)
            {
                return null;
            }

            xe1 = temp_group_screen_xml.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);

            // The attribute list matches Init_Group_Screen_XML exactly, so both methods write the
            // same screen format.
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_csGuid, temp_YBScreen.group_csGuid);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_group_name, temp_YBScreen.group_name);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Name, temp_YBScreen.soft_name);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Place, temp_YBScreen.soft_place);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CsGuid, temp_YBScreen.csGuid);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgColor, temp_YBScreen.soft_backcolor);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_LockState, temp_YBScreen.soft_locked.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CheckState, temp_YBScreen.soft_checked.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage, temp_YBScreen.soft_backmage_path);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_bgImage_Visible, temp_YBScreen.soft_backimage_visable.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_X, temp_YBScreen.soft_Left.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Y, temp_YBScreen.soft_top.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_W, temp_YBScreen.soft_width.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_H, temp_YBScreen.soft_height.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FixToWindow, temp_YBScreen.soft_fix_to_window.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ZoomTimes, temp_YBScreen.soft_zoom_times.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DeviceType, temp_YBScreen.device_type.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_device_list_device_name, temp_YBScreen.device_name);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Storage, temp_YBScreen.Storage.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Network_Mode, temp_YBScreen.network_mode.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_MAC, temp_YBScreen.mac);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_IP, temp_YBScreen.ip);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_TcpPort, temp_YBScreen.tcp_port.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Network_ID, temp_YBScreen.network_id);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_UdpPort, temp_YBScreen.udp_port.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpPort, temp_YBScreen.ftp_port.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ScanPath, temp_YBScreen.scan_path);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_ReceiveCardPath, temp_YBScreen.receivecard_path);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FtpIP, temp_YBScreen.ftp_ip);                    //ftp_ip
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_RemoteFtpDir, temp_YBScreen.remote_ftp_dir);     //remote_ftp_dir
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_DDNS, temp_YBScreen.ddns);                       //DDNS
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_SubNetMask, temp_YBScreen.subnetmask);           //SubNetMask
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_GateWay, temp_YBScreen.gateway);                 //GateWay
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, temp_YBScreen.server_ip);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, temp_YBScreen.server_port.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Heartbeat_Interval, temp_YBScreen.heartbeat_interval.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_User, temp_YBScreen.user);                           //user
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Pwd, temp_YBScreen.pwd);                               //pwd
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Volume, temp_YBScreen.volume.ToString());

            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Mode, temp_YBScreen.light_mode.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_1, temp_YBScreen.light_1.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_2, temp_YBScreen.light_2.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_3, temp_YBScreen.light_3.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_4, temp_YBScreen.light_4.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_1, temp_YBScreen.light_time_hour_1.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_2, temp_YBScreen.light_time_hour_2.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_3, temp_YBScreen.light_time_hour_3.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Hour_4, temp_YBScreen.light_time_hour_4.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_1, temp_YBScreen.light_time_minute_1.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_2, temp_YBScreen.light_time_minute_2.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_3, temp_YBScreen.light_time_minute_3.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Time_Minute_4, temp_YBScreen.light_time_minute_4.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_1, temp_YBScreen.light_enable_time_1.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_2, temp_YBScreen.light_enable_time_2.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_3, temp_YBScreen.light_enable_time_3.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Enable_Time_4, temp_YBScreen.light_enable_time_4.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Light_Manual, temp_YBScreen.light_manual.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_FontLib, temp_YBScreen.fontlib);

            xe1.SetAttribute(YBProgramInfoXmlString.YB_soft_Screen_Display_Enable, temp_YBScreen.display_enable.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_1, temp_YBScreen.display_starttime_1);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_1, temp_YBScreen.display_endtime_1);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_2, temp_YBScreen.display_starttime_2);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_2, temp_YBScreen.display_endtime_2);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_3, temp_YBScreen.display_starttime_3);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_3, temp_YBScreen.display_endtime_3);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_StartTime_4, temp_YBScreen.display_starttime_4);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_EndTime_4, temp_YBScreen.display_endtime_4);
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_1, temp_YBScreen.display_enable_time_1.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_2, temp_YBScreen.display_enable_time_2.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_3, temp_YBScreen.display_enable_time_3.ToString());
            xe1.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Display_Enable_Time_4, temp_YBScreen.display_enable_time_4.ToString());

            // Receive-card data is saved before the element is attached, and it is saved even when
            // the parent group is not found below.
            TxcXmlTools.Save_Tx_Info(temp_YBScreen.receivecard_path, temp_YBScreen.scan_path, temp_YBScreen.ybtx);

            // This method has no null-parent branch: once the root has any child, the lookup reads
            // the parent's csGuid, so a parent must be given. Only groups directly under the root
            // can be found.
            XmlElement xe = Get_XmlElement_Group(temp_group_screen_xml, temp_YBparentgroup);

            // If no matching group exists, the screen element is returned detached and the
            // document is unchanged.
            if (xe != null)
            {
                xe.AppendChild(xe1);
            }
            return xe1;
        }

        //查找平面
        public static XmlElement Get_XmlElement_Group(XmlDocument temp_group_screen_xml, YBGroup temp_YBGroup)
        {
            // Using the root-name constant as XPath from the document node selects the document
            // element only if it carries that name.
            XmlNode secRoot = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            XmlElement oneElemt = null;
            if (secRoot != null)
            {
                XmlElement xRoot = (XmlElement)secRoot;

                // A root with no children returns null without reading the group's csGuid.
                if (xRoot.HasChildNodes)
                {
                    // Selects the same root node again and walks its direct children only, so
                    // groups nested under other groups are never examined.
                    XmlNodeList nodelist = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;

                    foreach (XmlNode node in nodelist)
                    {
                        // Each child of the root is cast to XmlElement, so every child must be an
                        // element; Load drops insignificant whitespace by default, but a comment
                        // node here would make the cast throw.
                        XmlElement nXmlElement = (XmlElement)node;

                        // Each child visited before the match must carry the group csGuid
                        // attribute, or reading Value fails. The comparison is ordinal and
                        // case-sensitive: a guid "ab" does not match an attribute value "AB".
                        if (temp_YBGroup.csGuid == nXmlElement.Attributes[YBProgramInfoXmlString.YB_Soft_Group_CsGuid].Value)
                        {
                            oneElemt = nXmlElement;
                            // The first matching child in document order wins; later elements with
                            // the same guid are ignored.
                            break;
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // Null when no direct child of the root has the guid.
            return oneElemt;
        }

        //查找节目
        public static XmlElement Get_XmlElement_Screen(XmlDocument temp_group_screen_xml, YBScreen temp_YBScreen)
        {
            // Searches exactly two levels: the root's children as groups, then each group's
            // children as screens.
            XmlNode secRoot = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);
            XmlElement xe = null;
            if (secRoot != null)
            {
                XmlElement xRoot = (XmlElement)secRoot;

                if (xRoot.HasChildNodes)
                {
                    XmlNodeList nodelist = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root).ChildNodes;

                    foreach (XmlNode node in nodelist)
                    {
                        XmlElement nXmlElement = (XmlElement)node;

                        // Groups with no children are skipped without touching their attributes.
                        if (node.HasChildNodes)
                        {
                            XmlNodeList elementlist = nXmlElement.ChildNodes;

                            foreach (XmlNode cnode in elementlist)
                            {
                                // Every child of a visited group must be an element that carries
                                // the screen csGuid attribute, since both are read without a
                                // check.
                                XmlElement aXmlElement = (XmlElement)cnode;

                                // Ordinal, case-sensitive match against the screen csGuid
                                // attribute name, which is a different constant from the group
                                // one.
                                if (temp_YBScreen.csGuid == aXmlElement.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_CsGuid].Value)
                                {
                                    xe = aXmlElement;
                                    // Leaves only the inner loop; the check after it stops the
                                    // outer loop too. Example: with group A holding s1, s2 and
                                    // group B holding s3, a search for s3 compares s1 and s2, then
                                    // finds s3 in B.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            continue;
                        }
                        // Stops at the first match in document order, so a duplicate guid in a
                        // later group is never reached.
                        if (xe != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

            // Null when no screen two levels down has the guid.
            return xe;
        }

        //保存Xml文档
        public static bool Save_Xml_SaveFile(XmlDocument temp_group_screen_xml, string szgroup_screen_fullname)
        {
            // For a bare file name such as "a.xml", the directory part is an empty string, so
            // Directory.Exists reports false and nothing is written. A root path gives null, which
            // also reports false.
            string szdir = System.IO.Path.GetDirectoryName(szgroup_screen_fullname);
            if (System.IO.Directory.Exists(szdir))
            {
                // Save overwrites an existing file, and write errors are thrown rather than
                // returned as false.
                temp_group_screen_xml.Save(szgroup_screen_fullname);
                return true;
            }
            else
            {
                // No directory is created; the caller must make sure the folder exists first.
                return false;
            }
        }

        //删除平面
        public static bool Delete_XmlElement_Group(ref XmlDocument temp_group_screen_xml, YBGroup temp_YBGroup)
        {
            // Only groups that are direct children of the root can be found, and so only those can
            // be deleted.
            XmlElement xe = Get_XmlElement_Group(temp_group_screen_xml, temp_YBGroup);
            if (xe != null)
            {
                // RemoveAll strips the group's attributes and all its children, including its
                // screens, before detaching it. Any XmlElement reference the caller still holds to
                // it ends up empty.
                xe.RemoveAll();
                // For any element found by the lookup, ParentNode is the root element. The change
                // stays in memory until Save_Xml_SaveFile is called.
                xe.ParentNode.RemoveChild(xe);
                return true;
            }
            else
            {
                // When no group matches, false is returned and the document is unchanged.
                return false;
            }
        }

        //删除节目
        public static bool Delete_XmlElement_Screen(ref XmlDocument temp_group_screen_xml, YBScreen temp_YBScreen)
        {
            // Only screens exactly two levels below the root are found, and only the first one
            // with the guid is removed.
            XmlElement xe = Get_XmlElement_Screen(temp_group_screen_xml, temp_YBScreen);
            if (xe != null)
            {
                // Clears attributes as well as children, so an element reference kept from
                // Add_XmlElement_Screen becomes empty once it is deleted.
                xe.RemoveAll();
                xe.ParentNode.RemoveChild(xe);
                return true;
            }
            else
            {
                return false;
            }
        }

        //加载服务器与客户端端口相关信息
        public static bool Get_Network_Server_Info(string yb_xml_path)
        {
            // A missing file returns false and leaves the global server settings untouched.
            if (!System.IO.File.Exists(yb_xml_path))
            {
                return false;
            }

            XmlDocument temp_group_screen_xml = new XmlDocument();
            // Loads a separate document just for these two attributes; the caller's working
            // document is not involved.
            temp_group_screen_xml.XmlResolver = null;

            temp_group_screen_xml.Load(yb_xml_path);

            // The file must have the named root element with both server attributes present,
            // because they are read without checks.
            XmlNode secNode = temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);


            // Server_IP is updated first, so if the port text fails to parse, the IP has already
            // changed.
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP = secNode.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_IP].Value;
            // Convert.ToInt32 expects the decimal integer text that Init_Group_Screen_XML and
            // Save_Network_Server_Info write; other text throws a FormatException.
            GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port = Convert.ToInt32(secNode.Attributes[YBProgramInfoXmlString.YB_Soft_Screen_Server_Port].Value);

            return true;
        }

        //保存服务器与客户端端口相关信息
        public static bool Save_Network_Server_Info(string yb_xml_path)
        {
            // The file must already exist; this method does not create one, and it returns false
            // if it is missing.
            if (!System.IO.File.Exists(yb_xml_path))
            {
                return false;
            }

            XmlDocument temp_group_screen_xml = new XmlDocument();
            temp_group_screen_xml.XmlResolver = null;

            temp_group_screen_xml.Load(yb_xml_path);

            // The root element must exist for the cast and SetAttribute calls that follow.
            XmlElement thisElement = (XmlElement)temp_group_screen_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Soft_Group_Root);

            // Only the two server attributes are overwritten; groups, screens and any other root
            // attributes are saved back unchanged.
            thisElement.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
            thisElement.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port.ToString());

            // Writes back to the same path it was loaded from.
            Save_Xml_SaveFile(temp_group_screen_xml, yb_xml_path);

            // The true return reflects that the file existed and loaded; the save helper's own
            // result is not passed on.
            return true;
        }
    }
}
