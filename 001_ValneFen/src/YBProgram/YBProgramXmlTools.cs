/*
 * Turns a WinForms tree into XML files and reads one kind of file back into a tree. In that tree,
 * group, screen, program, scene and area nodes keep their model objects in Tag.
 * YB_Create_Soft_Program_Xml writes a program with its area and scene children side by side;
 * YB_Create_Soft_Program_Xml_1 sends every child through YB_Create_Soft_Scene_Element.
 * YB_Get_TreeNode_By_Program_Soft_XML expects that scene-per-child layout and rebuilds tree nodes
 * and model objects that reference each other. YB_Create_Soft_Group_Program_Xml writes the whole
 * group hierarchy, plus the server address from global settings, into one UTF-16 file; area
 * elements come from the YB_Create_Soft_*_Element helpers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Net.Sockets;

namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public YBProgramXmlTools()
        {
        }
        /// <summary>
        /// 创建节目软件xml文件
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_program_node"></param>
        public void YB_Create_Soft_Program_Xml(String yb_xml_path, TreeNode yb_program_node)
        {
            // Writes a program: each area node becomes a media element directly under the program
            // element, and each scene node a scene element holding its areas
            // (YB_Create_Soft_Scene_Element, as YB_Create_Soft_Program_Xml_1 writes it).
            XmlDocument yb_doc = new XmlDocument();
            // The declaration is created and appended before the root element so that it becomes
            // the document's first node; XmlDocument.Save(path) then encodes the file as the
            // declaration's utf-8 says.
            XmlDeclaration yb_xmldecl;
            yb_xmldecl = yb_doc.CreateXmlDeclaration("1.0", "utf-8", null);
            yb_doc.AppendChild(yb_xmldecl);
            // The program node's Tag must hold a YBProgram or this cast throws
            // InvalidCastException; a null Tag casts to null and then fails with
            // NullReferenceException at the first attribute read below.
            YBProgram yb_program = (YBProgram)(yb_program_node.Tag);
            // The root element's name is the same constant the reader passes to SelectSingleNode,
            // which is how it recognizes a program file.
            XmlElement yb_root = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Name, yb_program.soft_name);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CsGuid, yb_program.csGuid);
            // Name, GUID and order are strings on YBProgram and are written exactly as stored,
            // with no conversion or validation.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Order, yb_program.order);

            //种类类型
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_DeviceType, yb_program.devicetype);

            // Background colour and image are passed through unchanged; the reader later assigns
            // these same strings straight back to bgColor and bgImage.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_program.bgColor);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_program.bgImage);
            // The check and lock states are written with ToString, and the reader parses them with
            // Convert.ToInt32, so they must stay numeric text such as "0" or "1" for a file to
            // load again.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CheckState, yb_program.soft_checked.ToString());
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_LockState, yb_program.soft_locked.ToString());

            // Play mode and play time go out as decimal text; the reader parses play time as
            // UInt32, so text such as "-1" would make it throw OverflowException.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayMode, yb_program.play_mode.ToString());
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayTime, yb_program.play_time.ToString());
            // Device type, play_second, the aging, period and week enable flags, the share flag
            // and the week value are written here, but the reader restores none of them into the
            // rebuilt YBProgram.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlaySecond, yb_program.play_second.ToString());

            //添加节目 Begin
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayAging_Enable, yb_program.playaging_enable.ToString());
            // Aging start and stop, and the period on and off times below, are stored as strings
            // and written verbatim, with no date or time parsing on either side.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_StartTime, yb_program.aging_start_time);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_StopTime, yb_program.aging_stop_time);

            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayPeroid_Enable, yb_program.playperiod_enable.ToString());
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OnTime, yb_program.period_ontime);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OffTime, yb_program.period_offtime);

            // The enable flags go out with ToString, so their text is whatever the field's type
            // prints for its value.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek_Enable, yb_program.playweek_enable.ToString());
            //添加节目 End
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_ShareProgram, yb_program.program_share.ToString());//2012-07-03

            // YB_Get_Play_Week_Value folds the program's play-week settings into a single Int32,
            // which is stored as one decimal attribute.
            Int32 yb_week_value = YB_Get_Play_Week_Value(yb_program);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, yb_week_value.ToString());

            // One XmlElement slot is kept per child node; a program with no children still
            // produces a root element, just with no child elements.
            Int32 yb_scene_count = 0;
            yb_scene_count = yb_program_node.Nodes.Count;

            XmlElement[] yb_scene = new XmlElement[yb_scene_count];
            TreeNode yb_scene_node;
            Object yb_scene_tag;

            // Children are visited in tree order and appended in that order, so the element order
            // in the file follows the order in the tree view.
            for (Int32 i = 0; i < yb_scene_count; i++)
            {
                yb_scene_node = yb_program_node.Nodes[i];
                yb_scene_tag = yb_scene_node.Tag;

                // The first type test that matches decides the element, so the order of these
                // tests matters if one model type derives from another.
                if (yb_scene_tag is YBPicture)
                {
                    YBPicture yb_picture = (YBPicture)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_Picture_Element(yb_doc, yb_picture);
                }
                else if (yb_scene_tag is YBVideo)
                {
                    YBVideo yb_video = (YBVideo)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_Video_Element(yb_doc, yb_video);
                }
                else if (yb_scene_tag is YBAudio)
                {
                    YBAudio yb_audio = (YBAudio)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_Audio_Element(yb_doc, yb_audio);
                }
                else if (yb_scene_tag is YBClockPanel)
                {
                    YBClockPanel yb_clock_panel = (YBClockPanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_ClockPanel_Element(yb_doc, yb_clock_panel);
                }
                else if (yb_scene_tag is YBTimePanel)
                {
                    YBTimePanel yb_time_panel = (YBTimePanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_TimePanel_Element(yb_doc, yb_time_panel);
                }
                else if (yb_scene_tag is YBCountDownPanel)
                {
                    YBCountDownPanel yb_countdown_panel = (YBCountDownPanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_CountDownPanel_Element(yb_doc, yb_countdown_panel);
                }
                else if (yb_scene_tag is YBLuarPanel)
                {
                    // This writer and the group writer have branches for the Luar and sensor
                    // panels. The scene writer and the reader have none for these two kinds.
                    YBLuarPanel yb_luar_panel = (YBLuarPanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_LuarPanel_Element(yb_doc, yb_luar_panel);
                }
                else if (yb_scene_tag is YBSensorPanel)
                {
                    YBSensorPanel yb_sensor_panel = (YBSensorPanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_SensorPanel_Element(yb_doc, yb_sensor_panel);
                }
                else if (yb_scene_tag is YBFontPanel)
                {
                    YBFontPanel yb_font_panel = (YBFontPanel)(yb_scene_tag);
                    yb_scene[i] = YB_Create_Soft_FontPanel_Element(yb_doc, yb_font_panel);
                }
                else if (yb_scene_tag is YBScene)
                {
                    // A scene receives its whole TreeNode rather than just its Tag, because the
                    // scene writer walks the node's own children to emit their areas.
                    yb_scene[i] = YB_Create_Soft_Scene_Element(yb_doc, yb_scene_node);
                }
                // Each element is appended as soon as it is built; the root element itself is
                // attached to the document only after the loop has finished.
                yb_root.AppendChild(yb_scene[i]);
            }
            //end for(I=0;I<n;I++)
            yb_doc.AppendChild(yb_root);
            // Save creates or overwrites the file at yb_xml_path; a bad path or a locked file
            // throws here, after the whole document has already been built in memory.
            yb_doc.Save(yb_xml_path);
        }
        /// <summary>
        /// 创建节目软件场景的xml文件
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_program_node"></param>
        public void YB_Create_Soft_Program_Xml_1(String yb_xml_path, TreeNode yb_program_node)
        {
            // The header and declaration steps match the first writer: utf-8, then a program root
            // carrying the thirteen attributes the reader expects.
            XmlDocument yb_doc = new XmlDocument();
            XmlDeclaration yb_xmldecl;
            yb_xmldecl = yb_doc.CreateXmlDeclaration("1.0", "utf-8", null);
            yb_doc.AppendChild(yb_xmldecl);
            // As in the first writer, the node's Tag must be a YBProgram, or this cast throws
            // InvalidCastException.
            YBProgram yb_program = (YBProgram)(yb_program_node.Tag);
            XmlElement yb_root = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Name, yb_program.soft_name);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CsGuid, yb_program.csGuid);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Order, yb_program.order);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_program.bgColor);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_program.bgImage);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CheckState, yb_program.soft_checked.ToString());
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_LockState, yb_program.soft_locked.ToString());

            // Unlike the first writer, device type, play_second, the enable flags and the share
            // flag are not written here; the reader requires none of them.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayMode, yb_program.play_mode.ToString());
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayTime, yb_program.play_time.ToString());

            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_StartTime, yb_program.aging_start_time);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_StopTime, yb_program.aging_stop_time);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OnTime, yb_program.period_ontime);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OffTime, yb_program.period_offtime);

            // The week value is written here as well, even though the reader does not read it
            // back.
            Int32 yb_week_value = YB_Get_Play_Week_Value(yb_program);
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, yb_week_value.ToString());

            Int32 yb_scene_count = 0;
            yb_scene_count = yb_program_node.Nodes.Count;
            XmlElement[] yb_scene = new XmlElement[yb_scene_count];
            // Every child goes to YB_Create_Soft_Scene_Element whatever its Tag, so every child of
            // the program node must be a scene node, or that method's cast throws.
            for (Int32 i = 0; i < yb_scene_count; i++)
            {
                yb_scene[i] = YB_Create_Soft_Scene_Element(yb_doc, yb_program_node.Nodes[i]);
                yb_root.AppendChild(yb_scene[i]);
            }
            //end for(int i=0;i<n;i++)
            yb_doc.AppendChild(yb_root);
            // The file is saved with the scene-per-child layout that
            // YB_Get_TreeNode_By_Program_Soft_XML reads back.
            yb_doc.Save(yb_xml_path);
        }
        /// <summary>
        /// 创建场景的xml元素: 场景节点及其下各区域节点
        /// </summary>
        /// <param name="yb_doc"></param>
        /// <param name="yb_scene_node"></param>
        private XmlElement YB_Create_Soft_Scene_Element(XmlDocument yb_doc, TreeNode yb_scene_node)
        {
            TreeNode yb_panel_node;
            YBScene yb_scene_tag;
            // The node's Tag must carry a YBScene, or this cast throws.
            yb_scene_tag = (YBScene)(yb_scene_node.Tag);
            // The reader takes every child of the program element as a scene without checking its
            // element name, so this name only labels the element in the file.
            XmlElement yb_scene = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Scene_Scene);
            // These nine attributes (name, GUID, colour, image, play mode, play time, order,
            // check, lock) are exactly the nine the reader reads from each scene element.
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Name, yb_scene_tag.soft_name);
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_CsGuid, yb_scene_tag.csGuid);
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Scene_bgColor, yb_scene_tag.bgColor);
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Scene_bgImage, yb_scene_tag.bgImage);
            // Play mode, play time and order are already strings on YBScene, so they are set
            // without conversion; the reader assigns them back as strings too.
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Scene_play_mode, yb_scene_tag.play_mode);
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Scene_play_time, yb_scene_tag.play_time);
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Scene_order, yb_scene_tag.order);
            // Check and lock states are written as integer text so that the reader's
            // Convert.ToInt32 can parse them.
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_CheckState, yb_scene_tag.soft_checked.ToString());
            yb_scene.SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_LockState, yb_scene_tag.soft_locked.ToString());

            Int32 yb_panel_count = 0;
            yb_panel_count = yb_scene_node.Nodes.Count;
            // One slot per area child; a scene with no areas yields an empty scene element, which
            // the reader loads as a scene with an empty panels array.
            XmlElement[] yb_panel = new XmlElement[yb_panel_count];
            for (Int32 j = 0; j < yb_panel_count; j++)
            {
                yb_panel_node = yb_scene_node.Nodes[j];
                Object yb_panel_tag = yb_panel_node.Tag;
                // The seven kinds tested here are picture, video, audio, clock, time, countdown
                // and font, which are exactly the seven element names the reader recognizes.
                if (yb_panel_tag is YBPicture)
                {
                    YBPicture yb_picture = (YBPicture)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_Picture_Element(yb_doc, yb_picture);
                }
                else if (yb_panel_tag is YBVideo)
                {
                    YBVideo yb_video = (YBVideo)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_Video_Element(yb_doc, yb_video);
                }
                else if (yb_panel_tag is YBAudio)
                {
                    YBAudio yb_audio = (YBAudio)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_Audio_Element(yb_doc, yb_audio);
                }
                else if (yb_panel_tag is YBClockPanel)
                {
                    YBClockPanel yb_clock_panel = (YBClockPanel)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_ClockPanel_Element(yb_doc, yb_clock_panel);
                }
                else if (yb_panel_tag is YBTimePanel)
                {
                    YBTimePanel yb_time_panel = (YBTimePanel)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_TimePanel_Element(yb_doc, yb_time_panel);
                }
                else if (yb_panel_tag is YBCountDownPanel)
                {
                    YBCountDownPanel yb_countdown_panel = (YBCountDownPanel)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_CountDownPanel_Element(yb_doc, yb_countdown_panel);
                }
                else if (yb_panel_tag is YBFontPanel)
                {
                    YBFontPanel yb_font_panel = (YBFontPanel)(yb_panel_tag);
                    yb_panel[j] = YB_Create_Soft_FontPanel_Element(yb_doc, yb_font_panel);
                }
                // Areas are appended in tree order, which is the order the reader later uses to
                // build the scene's panels array.
                yb_scene.AppendChild(yb_panel[j]);
            }
            // The element is returned unattached; each caller appends it under its own root.
            return yb_scene;
        }
        /// <summary>
        /// 获得节目软件xml文档
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <returns></returns>
        public TreeNode YB_Get_TreeNode_By_Program_Soft_XML(String yb_xml_path)
        {
            // This node is created before the existence check, so a missing file returns null, but
            // an existing file without a program root returns this empty node.
            TreeNode yb_treenode_program = new TreeNode();
            if (!File.Exists(yb_xml_path))
            {
                return null;
            }
            TreeNode[] yb_scene_tree_node, yb_panel_tree_node;
            XmlDocument yb_root_doc = new XmlDocument();
            // Load reads the whole file into memory and throws XmlException on malformed XML; this
            // method catches nothing.
            yb_root_doc.Load(yb_xml_path);
            XmlElement yb_program_element, element, element1;
            YBScene[] yb_program_scene_tag;
            Object[] yb_scene_panel_tag;
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clock_panel;
            YBTimePanel yb_time_panel;
            YBCountDownPanel yb_countdown_panel;
            YBFontPanel yb_font_panel;

            // A bare name passed to SelectSingleNode on the document matches only the root
            // element; a group file, whose root is YB_Soft_Group_Root, gives null here and the
            // empty node is returned.
            XmlNode yb_xml_node_program = yb_root_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Program_Program);
            if (yb_xml_node_program != null)
            {
                yb_program_element = (XmlElement)yb_xml_node_program;
                YBProgram yb_program = new YBProgram();
                // Each attribute read here must be present; a missing one makes Attributes[...]
                // return null and .Value throw. The program's GUID, order, play mode and time and
                // time windows are read back as YB_Create_Soft_Program_Xml_1 writes them.
                yb_program.soft_name = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Name].Value;
                yb_program.csGuid = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CsGuid].Value;
                yb_program.order = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Order].Value;
                // Convert.ToInt32 throws FormatException on non-numeric text; Convert.ToUInt32 for
                // play time also throws OverflowException on negative text such as "-1".
                yb_program.play_mode = Convert.ToInt32(yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_PlayMode].Value);
                yb_program.play_time = Convert.ToUInt32(yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_PlayTime].Value);
                yb_program.aging_start_time = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_StartTime].Value;
                yb_program.aging_stop_time = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_StopTime].Value;
                yb_program.period_ontime = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OnTime].Value;
                yb_program.period_offtime = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OffTime].Value;
                yb_program.bgColor = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                yb_program.bgImage = yb_program_element.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;
                yb_program.soft_checked = Convert.ToInt32(yb_program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CheckState].Value);
                yb_program.soft_locked = Convert.ToInt32(yb_program_element.Attributes[YBProgramInfoXmlString.YB_Soft_Program_LockState].Value);
                // The node's label is the stored program name; the Tag is attached only later,
                // inside the children branch.
                yb_treenode_program.Text = yb_program.soft_name;
                // Lock state picks the icon: 0 gives index 5, 1 gives index 4. Any other value,
                // for example 2, leaves the node's default icon indexes unchanged.
                if (yb_program.soft_locked == 0)
                {
                    yb_treenode_program.ImageIndex = 5;
                    yb_treenode_program.SelectedImageIndex = 5;
                    yb_treenode_program.StateImageIndex = 5;
                }
                else if (yb_program.soft_locked == 1)
                {
                    yb_treenode_program.ImageIndex = 4;
                    yb_treenode_program.SelectedImageIndex = 4;
                    yb_treenode_program.StateImageIndex = 4;
                }
                // Only 0 and 1 set Checked explicitly; other values leave the node's default,
                // which is unchecked.
                if (yb_program.soft_checked == 0)
                {
                    yb_treenode_program.Checked = false;
                }
                else if (yb_program.soft_checked == 1)
                {
                    yb_treenode_program.Checked = true;
                }
                // The Tag and the scenes array are assigned only inside this branch, so a program
                // element without children comes back with a name and icon but a null Tag.
                if (yb_program_element.HasChildNodes)
                {

                    int yb_scene_index = 0;
                    int count = 0;
                    // This selects the same root element again and takes all of its child nodes,
                    // so each child is treated as a scene.
                    XmlNodeList yb_node_list_scene = yb_root_doc.SelectSingleNode(YBProgramInfoXmlString.YB_Program_Program).ChildNodes;
                    count = yb_node_list_scene.Count;
                    // The scene tag array and the scene tree node array are sized to the same
                    // count and filled at the same index, so position i in one matches position i
                    // in the other.
                    yb_program_scene_tag = new YBScene[count];
                    yb_scene_tree_node = new TreeNode[count];
                    foreach (XmlNode list_node_scene in yb_node_list_scene)
                    {
                        //scene tag
                        yb_scene_tree_node[yb_scene_index] = new TreeNode();
                        yb_program_scene_tag[yb_scene_index] = new YBScene();
                        // Each child is cast to XmlElement and must carry all nine scene
                        // attributes read below, or the .Value access throws
                        // NullReferenceException.
                        element = (XmlElement)list_node_scene;
                        yb_program_scene_tag[yb_scene_index].bgColor = element.Attributes[YBProgramInfoXmlString.YB_Scene_bgColor].Value;
                        yb_program_scene_tag[yb_scene_index].bgImage = element.Attributes[YBProgramInfoXmlString.YB_Scene_bgImage].Value;
                        yb_program_scene_tag[yb_scene_index].order = element.Attributes[YBProgramInfoXmlString.YB_Scene_order].Value;
                        yb_program_scene_tag[yb_scene_index].play_mode = element.Attributes[YBProgramInfoXmlString.YB_Scene_play_mode].Value;
                        yb_program_scene_tag[yb_scene_index].play_time = element.Attributes[YBProgramInfoXmlString.YB_Scene_play_time].Value;
                        yb_program_scene_tag[yb_scene_index].csGuid = element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CsGuid].Value;
                        yb_program_scene_tag[yb_scene_index].soft_name = element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Name].Value;
                        yb_program_scene_tag[yb_scene_index].soft_checked = Convert.ToInt32(element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CheckState].Value);
                        yb_program_scene_tag[yb_scene_index].soft_locked = Convert.ToInt32(element.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_LockState].Value);
                        yb_scene_tree_node[yb_scene_index].Text = yb_program_scene_tag[yb_scene_index].soft_name;
                        // Scene icons follow the same rule as the program node: lock 0 gives index
                        // 5, lock 1 gives index 4.
                        if (yb_program_scene_tag[yb_scene_index].soft_locked == 0)
                        {
                            yb_scene_tree_node[yb_scene_index].ImageIndex = 5;
                            yb_scene_tree_node[yb_scene_index].SelectedImageIndex = 5;
                            yb_scene_tree_node[yb_scene_index].StateImageIndex = 5;
                        }
                        else if (yb_program_scene_tag[yb_scene_index].soft_locked == 1)
                        {
                            yb_scene_tree_node[yb_scene_index].ImageIndex = 4;
                            yb_scene_tree_node[yb_scene_index].SelectedImageIndex = 4;
                            yb_scene_tree_node[yb_scene_index].StateImageIndex = 4;
                        }
                        if (yb_program_scene_tag[yb_scene_index].soft_checked == 0)
                        {
                            yb_scene_tree_node[yb_scene_index].Checked = false;
                        }
                        else if (yb_program_scene_tag[yb_scene_index].soft_checked == 1)
                        {
                            yb_scene_tree_node[yb_scene_index].Checked = true;
                        }
                        //panel tag
                        Int32 yb_panel_index = 0;
                        Int32 yb_panel_count = 0;
                        // A scene's children are its areas; both panel arrays are new for each
                        // scene, so no slots carry over from one scene to the next.
                        XmlNodeList yb_node_list_panel = list_node_scene.ChildNodes;
                        yb_panel_count = yb_node_list_panel.Count;
                        yb_scene_panel_tag = new Object[yb_panel_count];
                        yb_panel_tree_node = new TreeNode[yb_panel_count];
                        foreach (XmlNode yb_node_panel in yb_node_list_panel)
                        {
                            yb_panel_tree_node[yb_panel_index] = new TreeNode();
                            element1 = (XmlElement)yb_node_panel;
                            // Dispatch here is by element name. An element with any other name
                            // still leaves an empty TreeNode in the scene and a null entry in the
                            // panels array at that index.
                            if (element1.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                            {
                                // The helper builds the YBPicture from the element; the tree label
                                // comes from the element's own name attribute, read separately
                                // here.
                                yb_picture = YB_Get_Soft_YBPicture_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_picture;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value;
                                // Each kind has its own icon index: picture 8, video 9, audio 10,
                                // clock 11, time 12, countdown 13, font 16.
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 8;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 8;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 8;
                                // The model keeps a reference to its tree node, and the node's Tag
                                // points back to the model, so code can move between them in
                                // either direction.
                                yb_picture.soft_picture_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_picture;
                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_Video_video)
                            {
                                // Video follows the picture pattern: build the model, label the
                                // node, set icon 9, then link the node and the model both ways.
                                yb_video = YB_Get_Soft_YBVideo_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_video;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 9;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 9;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 9;
                                yb_video.soft_video_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_video;
                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_Audio_audio)
                            {
                                // Audio follows the same pattern with icon 10 and the
                                // soft_audio_node back-reference.
                                yb_audio = YB_Get_Soft_YBAudio_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_audio;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 10;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 10;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 10;
                                yb_audio.soft_audio_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_audio;

                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                            {
                                // Clock panels use icon 11 and the soft_clockpanel_node
                                // back-reference.
                                yb_clock_panel = YB_Get_Soft_YBClockPanel_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_clock_panel;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 11;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 11;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 11;
                                yb_clock_panel.soft_clockpanel_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_clock_panel;
                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                            {
                                // Time panels use icon 12 and the soft_timepanel_node
                                // back-reference.
                                yb_time_panel = YB_Get_Soft_YBTimePanel_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_time_panel;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 12;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 12;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 12;
                                yb_time_panel.soft_timepanel_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_time_panel;
                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                            {
                                // Countdown panels use icon 13 and the soft_countdownpanel_node
                                // back-reference.
                                yb_countdown_panel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_countdown_panel;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 13;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 13;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 13;
                                yb_countdown_panel.soft_countdownpanel_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_countdown_panel;
                            }
                            else if (element1.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                            {
                                // Font panels use icon 16 and the soft_fontpanel_node
                                // back-reference.
                                yb_font_panel = YB_Get_Soft_YBFontPanel_By_XML_Element(element1);
                                yb_scene_panel_tag[yb_panel_index] = yb_font_panel;
                                //soft
                                yb_panel_tree_node[yb_panel_index].Text = element1.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
                                yb_panel_tree_node[yb_panel_index].ImageIndex = 16;
                                yb_panel_tree_node[yb_panel_index].SelectedImageIndex = 16;
                                yb_panel_tree_node[yb_panel_index].StateImageIndex = 16;
                                yb_font_panel.soft_fontpanel_node = yb_panel_tree_node[yb_panel_index];
                                //end
                                yb_panel_tree_node[yb_panel_index].Tag = yb_font_panel;
                            }
                            // The index advances once per child element, matched or not, so tree
                            // nodes and panel tags stay at the same positions.
                            yb_panel_index++;
                        }
                        // Area nodes are added all at once after the loop, in file order, under
                        // their scene node.
                        yb_scene_tree_node[yb_scene_index].Nodes.AddRange(yb_panel_tree_node);
                        // The scene's panels array and its child tree nodes share indexes, so
                        // panels[j] is the Tag of Nodes[j] for every recognized element.
                        yb_program_scene_tag[yb_scene_index].panels = yb_scene_panel_tag;
                        yb_scene_tree_node[yb_scene_index].Tag = yb_program_scene_tag[yb_scene_index];
                        yb_scene_index++;
                    }
                    // The program's scenes array lines up index for index with the scene nodes
                    // added next.
                    yb_program.scenes = yb_program_scene_tag;
                    yb_treenode_program.Nodes.AddRange(yb_scene_tree_node);
                    yb_treenode_program.Tag = yb_program;
                }
            }
            // The caller receives an unattached TreeNode and must add it to a TreeView itself.
            return yb_treenode_program;
        }

        /// <summary>
        /// 把组分发送屏的节目基本信息转换成xml形式保存
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_group_program_nodes"></param>
        public void YB_Create_Soft_Group_Program_Xml(string yb_xml_path, TreeNode[] yb_group_program_nodes)
        {
            // A null array returns before anything is created, so no file is written and any
            // existing file at the path is left as it is.
            if (yb_group_program_nodes == null)
            {
                return;
            }
            XmlDocument yb_doc = new XmlDocument();
            XmlDeclaration yb_xmldecl;
            // This file is declared utf-16, so Save writes it as UTF-16, while both program
            // writers produce UTF-8.
            yb_xmldecl = yb_doc.CreateXmlDeclaration("1.0", "utf-16", null);
            yb_doc.AppendChild(yb_xmldecl);
            // The root name differs from the program root, so passing this file to
            // YB_Get_TreeNode_By_Program_Soft_XML yields an empty node rather than a program.
            XmlElement yb_root = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Root);
            // 屏服务器发送命令
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_IP, GobalData.gdata_YB_AppSoft_Config_Settings.Server_IP);
            // Server IP and port are read from the global settings at the moment of saving; the
            // port is written as decimal text.
            yb_root.SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Server_Port, GobalData.gdata_YB_AppSoft_Config_Settings.Server_Port.ToString());
            //分组
            Int32 yb_group_nodes_count = yb_group_program_nodes.Length;
            // The levels nest as group, screen, program, scene and unit, each with an element
            // array sized to its node's child count; any level may be empty.
            XmlElement[] yb_group_element = new XmlElement[yb_group_nodes_count];
            for (Int32 i = 0; i < yb_group_nodes_count; i++)
            {
                TreeNode yb_group_node = yb_group_program_nodes[i];
                // Each group node's Tag must be a YBGroup; a wrong type throws
                // InvalidCastException and the file is not saved.
                YBGroup yb_group = (YBGroup)yb_group_node.Tag;
                yb_group_element[i] = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Soft_Group_Group);
                yb_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_Name, yb_group.soft_name);
                yb_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_LockState, yb_group.soft_locked.ToString());
                // Groups carry only name, lock and check; lock and check are written as ToString
                // text, as in the other writers.
                yb_group_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Group_CheckState, yb_group.soft_checked.ToString());

                Int32 yb_screen_nodes_count = yb_group_node.Nodes.Count;
                XmlElement[] yb_screen_element = new XmlElement[yb_screen_nodes_count];
                
                for (Int32 j = 0; j < yb_screen_nodes_count; j++)
                {
                    TreeNode yb_screen_node = yb_group_node.Nodes[j];
                    // Every child of a group node must be a screen node whose Tag is a YBScreen.
                    YBScreen yb_screen = (YBScreen)yb_screen_node.Tag;
                    yb_screen_element[j] = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Soft_Screen_Screen);
                    yb_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_Name, yb_screen.soft_name);
                    yb_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_LockState, yb_screen.soft_locked.ToString());
                    yb_screen_element[j].SetAttribute(YBProgramInfoXmlString.YB_Soft_Screen_CheckState, yb_screen.soft_checked.ToString());

                    // Screens record only name, lock and check, then hold their program elements
                    // in tree order.
                    Int32 yb_program_node_nodes = yb_screen_node.Nodes.Count;
                    XmlElement[] yb_program_element = new XmlElement[yb_program_node_nodes];

                    for (Int32 k = 0; k < yb_program_node_nodes; k++)
                    {
                        TreeNode yb_program_node = yb_screen_node.Nodes[k];
                        // Program elements here carry five attributes only (name, background
                        // colour, background image, check and lock), with no GUID, order, play
                        // settings or week.
                        YBProgram yb_program = (YBProgram)yb_program_node.Tag;
                        yb_program_element[k] = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
                        yb_program_element[k].SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Name, yb_program.soft_name);
                        yb_program_element[k].SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_program.bgColor);
                        yb_program_element[k].SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_program.bgImage);
                        yb_program_element[k].SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CheckState, yb_program.soft_checked.ToString());
                        yb_program_element[k].SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_LockState, yb_program.soft_locked.ToString());

                        Int32 yb_scene_nodes_count = yb_program_node.Nodes.Count;
                        XmlElement[] yb_scene_element = new XmlElement[yb_scene_nodes_count];

                        for (Int32 l = 0; l < yb_scene_nodes_count; l++)
                        {
                            TreeNode yb_scene_node = yb_program_node.Nodes[l];
                            YBScene yb_scene = (YBScene)yb_scene_node.Tag;
                            // Scene elements here omit the GUID that YB_Create_Soft_Scene_Element
                            // writes; the ToString calls leave string values unchanged.
                            yb_scene_element[l] = yb_doc.CreateElement(YBProgramInfoXmlString.YB_Scene_Scene);
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Name, yb_scene.soft_name);
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgColor, yb_scene.bgColor.ToString());
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgImage, yb_scene.bgImage);
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_mode, yb_scene.play_mode.ToString());
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_time, yb_scene.play_time.ToString());
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Scene_order, yb_scene.order.ToString());
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_CheckState, yb_scene.soft_checked.ToString());
                            yb_scene_element[l].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_LockState, yb_scene.soft_locked.ToString());
                            Int32 yb_unit_nodes_count = yb_scene_node.Nodes.Count;
                            XmlElement[] yb_unit_element = new XmlElement[yb_unit_nodes_count];
                            for (Int32 m = 0; m < yb_unit_nodes_count; m++)
                            {
                                TreeNode yb_unit_node = yb_scene_node.Nodes[m];
                                Object yb_unit_tag = yb_unit_node.Tag;

                                // Units dispatch over the same nine kinds as the first program
                                // writer, including Luar and sensor panels.
                                if (yb_unit_tag is YBPicture)
                                {
                                    YBPicture yb_picture = (YBPicture)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_Picture_Element(yb_doc, yb_picture);
                                }
                                else if (yb_unit_tag is YBVideo)
                                {
                                    YBVideo yb_video = (YBVideo)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_Video_Element(yb_doc, yb_video);
                                }
                                else if (yb_unit_tag is YBAudio)
                                {
                                    YBAudio yb_audio = (YBAudio)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_Audio_Element(yb_doc, yb_audio);
                                }
                                else if (yb_unit_tag is YBClockPanel)
                                {
                                    YBClockPanel yb_clock_panel = (YBClockPanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_ClockPanel_Element(yb_doc, yb_clock_panel);
                                }
                                else if (yb_unit_tag is YBTimePanel)
                                {
                                    YBTimePanel yb_time_panel = (YBTimePanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_TimePanel_Element(yb_doc, yb_time_panel);
                                }
                                else if (yb_unit_tag is YBCountDownPanel)
                                {
                                    YBCountDownPanel yb_countdown_panel = (YBCountDownPanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_CountDownPanel_Element(yb_doc, yb_countdown_panel);
                                }
                                else if (yb_unit_tag is YBLuarPanel)
                                {
                                    YBLuarPanel yb_luar_panel = (YBLuarPanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_LuarPanel_Element(yb_doc, yb_luar_panel);
                                }
                                else if (yb_unit_tag is YBSensorPanel)
                                {
                                    YBSensorPanel yb_sensor_panel = (YBSensorPanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_SensorPanel_Element(yb_doc, yb_sensor_panel);
                                }
                                else if (yb_unit_tag is YBFontPanel)
                                {
                                    YBFontPanel yb_font_panel = (YBFontPanel)(yb_unit_tag);
                                    yb_unit_element[m] = YB_Create_Soft_FontPanel_Element(yb_doc, yb_font_panel);
                                }
                                // Each child is appended once it is built, and each parent is
                                // appended to its own parent after its loop, so the file order
                                // follows the tree order at every level.
                                yb_scene_element[l].AppendChild(yb_unit_element[m]);
                            }
                            //end for(int m=0;m<n;m++)
                            yb_program_element[k].AppendChild(yb_scene_element[l]);
                        }
                        //end for(int l=0;l<n;l++)
                        yb_screen_element[j].AppendChild(yb_program_element[k]);
                    }
                    //end for(int k=0;k<n;k++)
                    yb_group_element[i].AppendChild(yb_screen_element[j]);
                }
                //end for(int j=0;j<n;j++)
                yb_root.AppendChild(yb_group_element[i]);
            }
            //end
            yb_doc.AppendChild(yb_root);
            // A single Save writes the whole hierarchy; any exception in the loops above leaves
            // the file at this path unchanged.
            yb_doc.Save(yb_xml_path);
        }
    }
}
