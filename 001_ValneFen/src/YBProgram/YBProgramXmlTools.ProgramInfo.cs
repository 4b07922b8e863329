/*
 * Converts between program XML files and in-memory YBProgram, YBScene and panel objects, and
 * builds TreeNode trees for the editor view. Reading starts from the root element returned by
 * YB_Get_Program_Element_By_Program_XML. YB_Get_Soft_Scene_TreeNode then turns each scene element
 * into a node whose Tag is a YBScene holding its panel objects, and the per-type YB_Get_Soft_*
 * helpers build each panel. Writing creates a fresh XmlDocument with a declaration and a program
 * element filled from the object, adds scene and panel children made by the YB_Create_Soft_* or
 * YB_Create_SDCard_* helpers, and saves it to the given path, replacing any file there. Panel
 * kinds are told apart by element name when reading and by runtime type when writing.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using YBLog;
using System.IO;
using YBLedShowCommCSharp;
using System.Collections.Generic;

namespace ValneFen.YBProgram
{   
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 根据节目配置文件的路径，解析返回treenode
        /// </summary>
        /// <param name="yb_program_xml_path"></param>
        /// <returns></returns>
        public TreeNode YB_Get_TreeNode_By_ProgramInfo_Soft_XML(string yb_program_xml_path)
        {
            // A missing path returns null rather than an empty node, so callers must test the
            // result for null before reading its Tag or child nodes.
            if (File.Exists(yb_program_xml_path) == false)
            {
                return null;
            }
            // The program node never gets Text here. Its Tag and child nodes are set only when the
            // program element has children, so a program element with no children yields an empty
            // node whose Tag stays null.
            TreeNode yb_tn_program = new TreeNode();
            TreeNode[] yb_tn_scenes;
            XmlElement xe_program = null;
            XmlElement xe_scene;
            // Only the scenes field of this YBProgram is filled by this method. Program-level
            // attributes such as background, play mode or the week schedule are not read here, so
            // the Tag carries scenes and their panels only.
            YBProgram yb_program = new YBProgram();
            YBScene[] yb_scenes;
            // 读取xml文件，返回节目的Element【程序工具】
            String path = yb_program_xml_path;
            if (File.Exists(path))
            {
                xe_program = YB_Get_Program_Element_By_Program_XML(path);
            }
            // 从节目的Element提取treenode
            if (xe_program.HasChildNodes)
            {
                // scene_index fills the arrays in document order. The arrays are sized from
                // ChildNodes.Count, so every child node takes a slot.
                int scene_index = 0, scene_count = 0;
                XmlNodeList scene_nl = xe_program.ChildNodes;// 获取场景Scene集合
                scene_count = scene_nl.Count;
                yb_scenes = new YBScene[scene_count];
                yb_tn_scenes = new TreeNode[scene_count];
                foreach (XmlNode s_n in scene_nl)
                {
                    // The cast expects each child of the program element to be an XmlElement. A
                    // child of any other node kind, such as a comment or significant whitespace,
                    // would make the cast throw InvalidCastException.
                    xe_scene = (XmlElement)s_n;
                    // Each scene is parsed into its own TreeNode subtree first. The YBScene is
                    // then read back from that node's Tag, which YB_Get_Soft_Scene_TreeNode sets
                    // just before it returns, so the cast to YBScene holds.
                    yb_tn_scenes[scene_index] = YB_Get_Soft_Scene_TreeNode(xe_scene);
                    yb_scenes[scene_index] = (YBScene)yb_tn_scenes[scene_index].Tag;
                    scene_index++;
                }
                // The scenes array and the child nodes are filled in the same order, so scenes[k]
                // is the same object as the Tag of Nodes[k] in the returned tree.
                yb_program.scenes = yb_scenes;
                yb_tn_program.Tag = yb_program;
                yb_tn_program.Nodes.AddRange(yb_tn_scenes);
            }
            return yb_tn_program;
        }
        /// <summary>
        /// 根据场景的Element，解析返回场景的treenode（Tag为YBScene，其下为各面板）
        /// </summary>
        /// <param name="xe_scene"></param>
        /// <returns></returns>
        private TreeNode YB_Get_Soft_Scene_TreeNode(XmlElement xe_scene)
        {
            TreeNode yb_tn_scene;
            TreeNode[] yb_tn_panels;
            XmlElement xe_panel;
            YBScene yb_scene;
            object[] yb_panels;
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clockpanel;
            YBTimePanel yb_timepanel;
            YBCountDownPanel yb_countdownpanel;
            YBLuarPanel yb_luarpanel;
            YBFontPanel yb_fontpanel;
            int panel_index, panel_count = 0;
            // 为场景Scene赋值
            yb_tn_scene = new TreeNode();
            // Each attribute read through the Attributes indexer must be present. A missing one
            // gives a null XmlAttribute, and reading its Value then throws NullReferenceException,
            // aborting the whole load.
            yb_scene = new YBScene();
            yb_scene.bgColor = xe_scene.Attributes[YBProgramInfoXmlString.YB_Scene_bgColor].Value;
            yb_scene.bgImage = xe_scene.Attributes[YBProgramInfoXmlString.YB_Scene_bgImage].Value;
            yb_scene.order = xe_scene.Attributes[YBProgramInfoXmlString.YB_Scene_order].Value;
            yb_scene.play_mode = xe_scene.Attributes[YBProgramInfoXmlString.YB_Scene_play_mode].Value;
            yb_scene.play_time = xe_scene.Attributes[YBProgramInfoXmlString.YB_Scene_play_time].Value;
            yb_scene.soft_name = xe_scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Name].Value;
            // GetAttribute returns an empty string when the attribute is absent, so a scene
            // element without this attribute still loads, unlike the indexer reads above.
            yb_scene.csGuid = xe_scene.GetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_CsGuid);
            // Check and lock states are stored as integer text. Convert.ToInt32 throws
            // FormatException for non-numeric text, so a value such as True in these attributes
            // would stop the load.
            yb_scene.soft_checked = Convert.ToInt32(xe_scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CheckState].Value);
            yb_scene.soft_locked = Convert.ToInt32(xe_scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_LockState].Value);
            // 为节目treenode赋值
            yb_tn_scene.Text = yb_scene.soft_name;
            
            // Lock state picks the tree icon: 0 gives image index 5 and 1 gives image index 4. Any
            // other number leaves both ImageIndex and SelectedImageIndex at their defaults.
            if (yb_scene.soft_locked == 0)
            {
                yb_tn_scene.ImageIndex = 5;
                yb_tn_scene.SelectedImageIndex = 5;
            }
            else if (yb_scene.soft_locked == 1)
            {
                yb_tn_scene.ImageIndex = 4;
                yb_tn_scene.SelectedImageIndex = 4;
            }
            // Only 0 and 1 are mapped. Any other value leaves Checked at the TreeNode default of
            // false, the same as 0.
            if (yb_scene.soft_checked == 0)
            {
                yb_tn_scene.Checked = false;
            }
            else if (yb_scene.soft_checked == 1)
            {
                yb_tn_scene.Checked = true;
            }


            // 获取对应场景下的面板集合
            panel_index = 0;
            panel_count = 0;
            // The panel array and the panel node array are both sized to the full child count and
            // filled by position, so panels[k] and Nodes[k] always describe the same child
            // element.
            XmlNodeList panel_nl = xe_scene.ChildNodes;
            panel_count = panel_nl.Count;
            yb_panels = new object[panel_count];
            yb_tn_panels = new TreeNode[panel_count];
            foreach (XmlNode p_n in panel_nl)
            {
                // The node is created before the element name is tested. A child that matches no
                // branch below still adds an empty node with no Text and a null Tag, and its
                // panels slot stays null.
                yb_tn_panels[panel_index] = new TreeNode();
                xe_panel = (XmlElement)p_n;
                // 如果是图片
                if (xe_panel.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                {
                    yb_picture = YB_Get_Soft_YBPicture_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_picture;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value;
                    // Image indexes into the tree's image list differ per panel kind: 8 picture, 9
                    // video, 10 audio, 11 clock, 12 time, 13 countdown, 15 luar and 16 font. Both
                    // ImageIndex and SelectedImageIndex are set so the icon does not change when
                    // the node is selected.
                    yb_tn_panels[panel_index].ImageIndex = 8;
                    yb_tn_panels[panel_index].SelectedImageIndex = 8;
                    // Panel and node are linked both ways: the panel object keeps a reference to
                    // its tree node, and the node's Tag holds the panel, so either can be reached
                    // from the other. Every branch below repeats this pairing for its own panel
                    // type.
                    yb_picture.soft_picture_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_picture;
                }
                // 如果是视频
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_Video_video)
                {
                    yb_video = YB_Get_Soft_YBVideo_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_video;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 9;
                    yb_tn_panels[panel_index].SelectedImageIndex = 9;
                    yb_video.soft_video_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_video;
                }
                // 如果是音频
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_Audio_audio)
                {
                    yb_audio = YB_Get_Soft_YBAudio_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_audio;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 10;
                    yb_tn_panels[panel_index].SelectedImageIndex = 10;
                    yb_audio.soft_audio_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_audio;
                }
                // 如果是时钟面板
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                {
                    yb_clockpanel = YB_Get_Soft_YBClockPanel_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_clockpanel;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 11;
                    yb_tn_panels[panel_index].SelectedImageIndex = 11;
                    yb_clockpanel.soft_clockpanel_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_clockpanel;
                }
                // 如果是时间面板
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                {
                    yb_timepanel = YB_Get_Soft_YBTimePanel_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_timepanel;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 12;
                    yb_tn_panels[panel_index].SelectedImageIndex = 12;
                    yb_timepanel.soft_timepanel_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_timepanel;
                }
                // 如果是倒计时面板
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                {
                    yb_countdownpanel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_countdownpanel;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 13;
                    yb_tn_panels[panel_index].SelectedImageIndex = 13;
                    yb_countdownpanel.soft_countdownpanel_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_countdownpanel;
                }
                //如果是DIY面板
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_LuarPanel_luarpanel)
                {
                    yb_luarpanel = YB_Get_Soft_YBLuarPanel_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_luarpanel;
                    // The luar panel's display text comes from the YB_LuarPanel_name constant,
                    // while the other panel kinds use a YB_Soft_*_Name constant.
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_LuarPanel_name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 15;
                    yb_tn_panels[panel_index].SelectedImageIndex = 15;
                    yb_luarpanel.soft_luarpanel_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_luarpanel;
                }
                //如果是滚动字幕面板
                else if (xe_panel.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                {
                    yb_fontpanel = YB_Get_Soft_YBFontPanel_By_XML_Element(xe_panel);
                    yb_panels[panel_index] = yb_fontpanel;
                    yb_tn_panels[panel_index].Text = xe_panel.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
                    yb_tn_panels[panel_index].ImageIndex = 16;
                    yb_tn_panels[panel_index].SelectedImageIndex = 16;
                    yb_fontpanel.soft_fontpanel_node = yb_tn_panels[panel_index];
                    yb_tn_panels[panel_index].Tag = yb_fontpanel;
                }
                // The index advances for every child, matched or not, keeping the panel array and
                // the node array aligned by position.
                panel_index++;
            }
            // The scene Tag is set only after all panels are built.
            // YB_Get_YBProgram_By_ProgramInfo_Soft_XML relies on this Tag to get the YBScene, and
            // so does the caller above.
            yb_scene.panels = yb_panels;
            yb_tn_scene.Tag = yb_scene;// 设置tag绑定值
            yb_tn_scene.Nodes.AddRange(yb_tn_panels);
            return yb_tn_scene;
        }
        /// <summary>
        /// 根据传入的XML文件的路径和节目，创建XML文件
        /// --满足格式要求的XML文件
        /// --用于传送给显卡或者接收卡
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_program"></param>
        public void YB_Create_Soft_Program_Xml_By_YBProgram(string yb_xml_path, YBProgram yb_program)
        {
            // 定义变量
            int scene_count, panel_count;
            XmlElement program_element;
            XmlElement[] scene_elements, panel_elements;
            YBProgram yb_soft_program;
            YBScene yb_soft_scene;
            object yb_panel;
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clockpanel;
            YBTimePanel yb_timepanel;
            YBCountDownPanel yb_countdownpanel;
            YBFontPanel yb_fontpanel;
            // 创建Xml文档
            XmlDocument xml_doc = new XmlDocument();
            //<?xml version="1.0"  encoding="utf-8"?>
            XmlDeclaration xml_doc_declaration = xml_doc.CreateXmlDeclaration("1.0", "utf-8", null);
            // The declaration is appended first because XML allows it only before the root
            // element. The program element is appended last, once it is fully built, as the
            // document's single root.
            xml_doc.AppendChild(xml_doc_declaration);
            // 节目
            yb_soft_program = yb_program;
            program_element = xml_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            // Program-level attributes cover name, background, check and lock state, play mode and
            // time, the aging window, the period window, the week and share flags. Non-string
            // fields are written through ToString, so their text form is what the reader must
            // later parse back.
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_Name, yb_soft_program.soft_name);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_soft_program.bgColor);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_soft_program.bgImage);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_CheckState, yb_soft_program.soft_checked.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Program_LockState, yb_soft_program.soft_locked.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayMode, yb_soft_program.play_mode.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayTime, yb_soft_program.play_time.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlaySecond, yb_soft_program.play_second.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayAging_Enable, yb_soft_program.playaging_enable.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_StartTime, yb_soft_program.aging_start_time);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_StopTime, yb_soft_program.aging_stop_time);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayPeroid_Enable, yb_soft_program.playperiod_enable.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OnTime, yb_soft_program.period_ontime);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_Peroid_OffTime, yb_soft_program.period_offtime);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek_Enable, yb_soft_program.playweek_enable.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_ShareProgram, yb_soft_program.program_share.ToString());
            // YB_Get_Play_Week_Value reduces the program's schedule to one integer, written as
            // decimal text in the PlayWeek attribute. YB_Get_YBProgram_By_ProgramInfo_Soft_XML
            // turns that number back into the per-day flags.
            int play_week_value = YB_Get_Play_Week_Value(yb_soft_program);

            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_PlayWeek, play_week_value.ToString());
            // 场景
            scene_count = yb_soft_program.scenes.Length;
            scene_elements = new XmlElement[scene_count];
            // 循环每一个场景
            for (int i = 0; i < scene_count; i++)
            {
                yb_soft_scene = yb_soft_program.scenes[i];
                //<Scene Name="Scene_01" BgColor="FF000000" BgImage=""  Play_Mode="0" Play_Time="60000" Order="0">
                scene_elements[i] = xml_doc.CreateElement(YBProgramInfoXmlString.YB_Scene_Scene);
                // The soft scene element carries name, check state and lock state as well as the
                // playback attributes. These are the attributes YB_Get_Soft_Scene_TreeNode reads
                // back through the Attributes indexer.
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_Name, yb_soft_scene.soft_name);
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgColor, yb_soft_scene.bgColor.ToString());
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgImage, yb_soft_scene.bgImage);
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_mode, yb_soft_scene.play_mode.ToString());
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_time, yb_soft_scene.play_time.ToString());
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_order, yb_soft_scene.order.ToString());
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_CheckState, yb_soft_scene.soft_checked.ToString());
                scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Scene_LockState, yb_soft_scene.soft_locked.ToString());
                // 面板
                panel_count = yb_soft_scene.panels.Length;
                panel_elements = new XmlElement[panel_count];
                for (int j = 0; j < panel_count; j++)
                {
                    // The panel kind is chosen by runtime type tests in a fixed order, and the
                    // first type that matches selects the element builder. Each builder takes
                    // xml_doc so the element it returns belongs to this document and can be
                    // appended.
                    yb_panel = yb_soft_scene.panels[j];
                    // 如果是图片
                    if (yb_panel is YBPicture)
                    {
                        yb_picture = (YBPicture)yb_panel;
                        panel_elements[j] = YB_Create_Soft_Picture_Element(xml_doc, yb_picture);
                    }
                    else if (yb_panel is YBVideo)
                    {
                        yb_video = (YBVideo)yb_panel;
                        panel_elements[j] = YB_Create_Soft_Video_Element(xml_doc, yb_video);
                    }
                    else if (yb_panel is YBAudio)
                    {
                        yb_audio = (YBAudio)yb_panel;
                        panel_elements[j] = YB_Create_Soft_Audio_Element(xml_doc, yb_audio);
                    }
                    else if (yb_panel is YBClockPanel)
                    {
                        yb_clockpanel = (YBClockPanel)yb_panel;
                        panel_elements[j] = YB_Create_Soft_ClockPanel_Element(xml_doc, yb_clockpanel);
                    }
                    else if (yb_panel is YBTimePanel)
                    {
                        yb_timepanel = (YBTimePanel)yb_panel;
                        panel_elements[j] = YB_Create_Soft_TimePanel_Element(xml_doc, yb_timepanel);
                    }
                    else if (yb_panel is YBCountDownPanel)
                    {
                        yb_countdownpanel = (YBCountDownPanel)yb_panel;
                        panel_elements[j] = YB_Create_Soft_CountDownPanel_Element(xml_doc, yb_countdownpanel);
                    }
                    else if (yb_panel is YBLuarPanel)
                    {
                        panel_elements[j] = YB_Create_Soft_LuarPanel_Element(xml_doc, (YBLuarPanel)yb_panel);
                    }
                    else if (yb_panel is YBFontPanel)
                    {
                        yb_fontpanel = (YBFontPanel)yb_panel;
                        panel_elements[j] = YB_Create_Soft_FontPanel_Element(xml_doc, yb_fontpanel);
                    }
                    
                    // Panel elements are nested under their scene in the same order as the scene's
                    // panels array, so reading the file back restores the same order.
                    scene_elements[i].AppendChild(panel_elements[j]);
                }
                // Each scene element is appended to the program only after all of its panels, and
                // scenes keep their array order.
                program_element.AppendChild(scene_elements[i]);
            }
            xml_doc.AppendChild(program_element);
            // 保存文件
            xml_doc.Save(yb_xml_path);
        }
        /// <summary>
        /// 根据传入的XML文件的路径和节目，创建XML文件
        /// --格式为显卡和接收卡适用的文件
        /// 
        /// 2014/12/9 
        /// 返回两个数据
        /// --是否成功
        /// --错误信息
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_screen"></param>
        /// <param name="yb_program"></param>
        public bool YB_Create_SDCard_Program_Xml_By_YBProgram(string yb_xml_path, YBScreen yb_screen, YBProgram yb_program, out string error)
        {
            // error is an out parameter and must be assigned before any return. It stays empty
            // when the method returns true.
            error = "";
            // 定义变量
            XmlElement program_element;
            XmlElement[] panel_elements;
            YBProgram yb_soft_program;
            int panel_count;
            object yb_panel;
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clockpanel;
            YBTimePanel yb_timepanel;
            YBCountDownPanel yb_countdownpanel;
            YBLuarPanel yb_luarpanel;
            YBSensorPanel yb_sensorpanel;
            YBFontPanel yb_fontpanel;
            // 创建Xml文档
            XmlDocument xml_doc = new XmlDocument();
            //<?xml version="1.0"  encoding="utf-8"?>
            XmlDeclaration xml_doc_declaration = xml_doc.CreateXmlDeclaration("1.0", "utf-8", null);
            xml_doc.AppendChild(xml_doc_declaration);
            // 节目
            yb_soft_program = yb_program;
            program_element = xml_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            // This card layout writes only device type, screen size and background on the program
            // element. Name, check and lock state and the schedule attributes of the soft layout
            // are left out, and the screen size comes from the YBScreen argument rather than the
            // program.
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_DeviceType, yb_soft_program.devicetype);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_Screen_Width, yb_screen.soft_width.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_Screen_Height, yb_screen.soft_height.ToString());
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, yb_soft_program.bgColor);
            program_element.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, yb_soft_program.bgImage);
            int play_week_value = YB_Get_Play_Week_Value(yb_soft_program);
            // 面板
            try
            {
                // Panels sit directly under the program element in this layout, with no scene
                // elements. A null panels array still produces a program element with no children,
                // which is saved, and true is returned. Only the panel building is inside the try.
                // Exceptions from setting the program attributes above or from Save below are not
                // caught here and reach the caller.
                if (yb_soft_program.panels != null)
                {
                    panel_count = yb_soft_program.panels.Length;
                    panel_elements = new XmlElement[panel_count];

                    for (int j = 0; j < panel_count; j++)
                    {
                        // This dispatch also has a YBSensorPanel branch, which the soft writer
                        // lacks, and every branch uses the SDCard element builders.
                        yb_panel = yb_soft_program.panels[j];
                        // 如果是图片
                        if (yb_panel is YBPicture)
                        {
                            yb_picture = (YBPicture)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_Picture_Element(xml_doc, yb_picture);
                        }
                        else if (yb_panel is YBVideo)
                        {
                            yb_video = (YBVideo)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_Video_Element(xml_doc, yb_video);
                        }
                        else if (yb_panel is YBAudio)
                        {
                            yb_audio = (YBAudio)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_Audio_Element(xml_doc, yb_audio);
                        }
                        else if (yb_panel is YBClockPanel)
                        {
                            yb_clockpanel = (YBClockPanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_ClockPanel_Element(xml_doc, yb_clockpanel);
                        }
                        else if (yb_panel is YBTimePanel)
                        {
                            yb_timepanel = (YBTimePanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_TimePanel_Element(xml_doc, yb_timepanel);
                        }
                        else if (yb_panel is YBCountDownPanel)
                        {
                            yb_countdownpanel = (YBCountDownPanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_CountDownPanel_Element(xml_doc, yb_countdownpanel);
                        }
                        else if (yb_panel is YBLuarPanel)
                        {
                            yb_luarpanel = (YBLuarPanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_LuarPanel_Element(xml_doc, yb_luarpanel);
                        }
                        else if (yb_panel is YBSensorPanel)
                        {
                            yb_sensorpanel = (YBSensorPanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_SensorPanel_Element(xml_doc, yb_sensorpanel);
                        }
                        else if (yb_panel is YBFontPanel)
                        {
                            yb_fontpanel = (YBFontPanel)yb_panel;
                            panel_elements[j] = YB_Create_SDCard_FontPanel_Element(xml_doc, yb_fontpanel);
                        }
                        // Panel elements are appended in array order, so the element order in the
                        // saved file follows the panels array.
                        program_element.AppendChild(panel_elements[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is returned. The partly built document is dropped and
                // nothing is written to yb_xml_path.
                error = ex.Message;
                return false;
            }
            xml_doc.AppendChild(program_element);
            // 保存文件
            xml_doc.Save(yb_xml_path);
            // true is returned only after Save has completed without throwing.
            return true;
        }
        /// <summary>
        /// 根据传入的XML文件的路径和节目，创建XML文件
        /// --格式为显卡和接收卡适用的文件
        /// </summary>
        /// <param name="yb_xml_path"></param>
        /// <param name="yb_program"></param>
        public void YB_Create_SDCard_Program_Xml_By_YBProgram_1(string yb_xml_path, YBProgram yb_program)
        {
            // 定义变量
            int scene_count, panel_count;
            XmlElement program_element;
            XmlElement[] scene_elements, panel_elements;
            YBProgram yb_soft_program;
            YBScene yb_soft_scene;
            object yb_panel;
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clockpanel;
            YBTimePanel yb_timepanel;
            YBCountDownPanel yb_countdownpanel;
            YBFontPanel yb_fontpanel;
            // 创建Xml文档
            XmlDocument xml_doc = new XmlDocument();
            //<?xml version="1.0"  encoding="utf-8"?>
            XmlDeclaration xml_doc_declaration = xml_doc.CreateXmlDeclaration("1.0", "utf-8", null);
            xml_doc.AppendChild(xml_doc_declaration);
            // 节目
            yb_soft_program = yb_program;
            // In this variant the program element gets no attributes and only wraps the scene
            // elements.
            program_element = xml_doc.CreateElement(YBProgramInfoXmlString.YB_Program_Program);
            int play_week_value = YB_Get_Play_Week_Value(yb_soft_program);
            // 场景
            if (yb_soft_program.scenes != null)
            {
                // A null scenes array leaves the program element empty, and that empty program is
                // still saved.
                scene_count = yb_soft_program.scenes.Length;
                scene_elements = new XmlElement[scene_count];
                // 循环每一个场景
                for (int i = 0; i < scene_count; i++)
                {
                    yb_soft_scene = yb_soft_program.scenes[i];
                    // A null scene entry is skipped: no element is created and its slot in
                    // scene_elements stays null. The saved file then has fewer scene elements than
                    // the array has entries.
                    if (yb_soft_scene != null)
                    {
                        //<Scene Name="Scene_01" BgColor="FF000000" BgImage=""  Play_Mode="0" Play_Time="60000" Order="0">
                        scene_elements[i] = xml_doc.CreateElement(YBProgramInfoXmlString.YB_Scene_Scene);
                        // Card scene elements carry only background, play mode, play time and
                        // order. The name, check and lock attributes of the soft layout are not
                        // written here.
                        scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgColor, yb_soft_scene.bgColor);
                        scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgImage, yb_soft_scene.bgImage);
                        scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_mode, yb_soft_scene.play_mode);
                        scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_time, yb_soft_scene.play_time);
                        scene_elements[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_order, yb_soft_scene.order);
                        // 面板
                        if (yb_soft_scene.panels != null)
                        {
                            // A null panels array leaves the scene element with no children, but
                            // the scene is still appended to the program below.
                            panel_count = yb_soft_scene.panels.Length;
                            panel_elements = new XmlElement[panel_count];
                            for (int j = 0; j < panel_count; j++)
                            {
                                // This dispatch includes luar and sensor panels and uses the same
                                // SDCard builders as YB_Create_SDCard_Program_Xml_By_YBProgram.
                                yb_panel = yb_soft_scene.panels[j];
                                // 如果是图片
                                if (yb_panel is YBPicture)
                                {
                                    yb_picture = (YBPicture)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_Picture_Element(xml_doc, yb_picture);

                                }
                                else if (yb_panel is YBVideo)
                                {
                                    yb_video = (YBVideo)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_Video_Element(xml_doc, yb_video);
                                }
                                else if (yb_panel is YBAudio)
                                {
                                    yb_audio = (YBAudio)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_Audio_Element(xml_doc, yb_audio);
                                }
                                else if (yb_panel is YBClockPanel)
                                {
                                    yb_clockpanel = (YBClockPanel)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_ClockPanel_Element(xml_doc, yb_clockpanel);
                                }
                                else if (yb_panel is YBTimePanel)
                                {
                                    yb_timepanel = (YBTimePanel)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_TimePanel_Element(xml_doc, yb_timepanel);
                                }
                                else if (yb_panel is YBCountDownPanel)
                                {
                                    yb_countdownpanel = (YBCountDownPanel)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_CountDownPanel_Element(xml_doc, yb_countdownpanel);
                                }
                                else if (yb_panel is YBLuarPanel)
                                {
                                    panel_elements[j] = YB_Create_SDCard_LuarPanel_Element(xml_doc, (YBLuarPanel)yb_panel);
                                }
                                else if (yb_panel is YBSensorPanel)
                                {
                                    panel_elements[j] = YB_Create_SDCard_SensorPanel_Element(xml_doc, (YBSensorPanel)yb_panel);
                                }
                                else if (yb_panel is YBFontPanel)
                                {
                                    yb_fontpanel = (YBFontPanel)yb_panel;
                                    panel_elements[j] = YB_Create_SDCard_FontPanel_Element(xml_doc, yb_fontpanel);
                                }
                                // This call also appends slot j with no type check.
                                scene_elements[i].AppendChild(panel_elements[j]);
                            }
                        }
                        program_element.AppendChild(scene_elements[i]);
                    }
                }
            }
            xml_doc.AppendChild(program_element);
            // 保存文件
            xml_doc.Save(yb_xml_path);
        }

        /// <summary>
        /// 根据XML文件的路径，返回一个YBProgram实体类
        /// 使用前需要判断文件是否存在
        /// </summary>
        /// <param name="yb_program_xml_path"></param>
        /// <returns></returns>
        public YBProgram YB_Get_YBProgram_By_ProgramInfo_Soft_XML(string yb_program_xml_path)
        {
            // Reads the layout the project writer saves: panels directly under the program element,
            // and scene elements, each holding its panels. The caller still has to check that the
            // file exists. A missing file returns null here.
            if (File.Exists(yb_program_xml_path) == false)
            {
                return null;
            }
            XmlElement xe_program = null;
            XmlElement xe_panel = null;

            // Fields not read below keep whatever the YBProgram constructor gave them.
            YBProgram yb_program = new YBProgram();
            object[] yb_panels;
            // Scenes go into a list because their number is known only after every child has been
            // classified.
            List<YBScene> yb_scenes = new List<YBScene>();
            YBPicture yb_picture;
            YBVideo yb_video;
            YBAudio yb_audio;
            YBClockPanel yb_clockpanel;
            YBTimePanel yb_timepanel;
            YBCountDownPanel yb_countdownpanel;
            YBLuarPanel yb_luarpanel;
            YBFontPanel yb_fontpanel;
            // 读取xml文件，返回节目的Element【程序工具】
            String path = yb_program_xml_path;
            if (File.Exists(path))
            {
                // Every program attribute read below must exist, since a missing one makes Value
                // throw. Convert.ToBoolean accepts only True or False text in any letter case.
                // Convert.ToUInt32 throws OverflowException for negative play time text.
                // Convert.ToInt32 throws FormatException for non-numeric text.
                xe_program = YB_Get_Program_Element_By_Program_XML(path);
                yb_program.csGuid = xe_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_CsGuid].Value;
                yb_program.devicetype = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_DeviceType].Value;
                yb_program.order = xe_program.Attributes[YBProgramInfoXmlString.YB_Soft_Program_Order].Value;
                yb_program.playaging_enable = Convert.ToBoolean(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayAging_Enable].Value);
                yb_program.aging_start_time = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_StartTime].Value;
                yb_program.aging_stop_time = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_StopTime].Value;
                yb_program.bgColor = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                yb_program.bgImage = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;
                yb_program.playperiod_enable = Convert.ToBoolean(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayPeroid_Enable].Value);
                yb_program.period_offtime = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OffTime].Value;
                yb_program.period_ontime = xe_program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OnTime].Value;
                yb_program.play_mode = Convert.ToInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayMode].Value);
                yb_program.play_time = Convert.ToUInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayTime].Value);
                yb_program.play_second = Convert.ToInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlaySecond].Value);
                yb_program.play_week = Convert.ToInt32(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek].Value);
                yb_program.playweek_enable = Convert.ToBoolean(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek_Enable].Value);
                yb_program.program_share = Convert.ToBoolean(xe_program.Attributes[YBProgramInfoXmlString.YB_Program_ShareProgram].Value);

                // YB_Convert_Int_To_Binary turns play_week into a string. The characters at
                // positions 7 down to 1 give Monday through Sunday, and position 0 is never read.
                // The string must be at least eight characters long, or the indexing below throws
                // IndexOutOfRangeException.
                String week_str = YB_Convert_Int_To_Binary(yb_program.play_week);

                // Any character other than '0' sets the day to true, and the same test is repeated
                // for each day below.
                if (week_str[7] == '0')
                {
                    yb_program.week_monday = false;
                }
                else
                {
                    yb_program.week_monday = true;
                }

                if (week_str[6] == '0')
                {
                    yb_program.week_tuesday = false;
                }
                else
                {
                    yb_program.week_tuesday = true;
                }

                if (week_str[5] == '0')
                {
                    yb_program.week_wednesday = false;
                }
                else
                {
                    yb_program.week_wednesday = true;
                }

                if (week_str[4] == '0')
                {
                    yb_program.week_thursday = false;
                }
                else
                {
                    yb_program.week_thursday = true;
                }

                if (week_str[3] == '0')
                {
                    yb_program.week_friday = false;
                }
                else
                {
                    yb_program.week_friday = true;
                }

                if (week_str[2] == '0')
                {
                    yb_program.week_saturday = false;
                }
                else
                {
                    yb_program.week_saturday = true;
                }

                if (week_str[1] == '0')
                {
                    yb_program.week_sunday = false;
                }
                else
                {
                    yb_program.week_sunday = true;
                }
            }
            // 从节目的Element提取面板
            if (xe_program.HasChildNodes)
            {
                int panel_index = 0;
                int panel_count = 0;
                XmlNodeList panel_nl = xe_program.ChildNodes;
                panel_count = panel_nl.Count;
                // The array is sized for every child, including scene elements, and is trimmed
                // after the loop.
                yb_panels = new object[panel_count];
                foreach (XmlNode p_n in panel_nl)
                {
                    // As in the tree builder, each child must be an XmlElement for this cast to
                    // succeed.
                    xe_panel = (XmlElement)p_n;
                    // 如果是图片
                    if (xe_panel.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                    {
                        yb_picture = YB_Get_Soft_YBPicture_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_picture;

                    }
                    // 如果是视频
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_Video_video)
                    {
                        yb_video = YB_Get_Soft_YBVideo_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_video;
                    }
                    // 如果是音频
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_Audio_audio)
                    {
                        yb_audio = YB_Get_Soft_YBAudio_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_audio;
                    }
                    // 如果是时钟面板
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                    {
                        yb_clockpanel = YB_Get_Soft_YBClockPanel_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_clockpanel;
                    }
                    // 如果是时间面板
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                    {
                        yb_timepanel = YB_Get_Soft_YBTimePanel_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_timepanel;
                    }
                    // 如果是倒计时面板
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                    {
                        yb_countdownpanel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_countdownpanel;
                    }
                    //如果是DIY面板
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_LuarPanel_luarpanel)
                    {
                        yb_luarpanel = YB_Get_Soft_YBLuarPanel_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_luarpanel;
                    }
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_SensorPanel_sensorpanel)
                    {
                        // Sensor panels are recognized only here, directly under the program
                        // element. YB_Get_Soft_Scene_TreeNode has no sensor branch, so a sensor
                        // element inside a scene is left as an empty slot there.
                        yb_panels[panel_index] = YB_Get_Soft_YBSensorPanel_By_XML_Element(xe_panel);
                    }
                    //如果是滚动字幕面板
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                    {
                        yb_fontpanel = YB_Get_Soft_YBFontPanel_By_XML_Element(xe_panel);
                        yb_panels[panel_index] = yb_fontpanel;
                    }
                    //如果是场景: 进入节目的场景，不占面板的位置
                    else if (xe_panel.Name == YBProgramInfoXmlString.YB_Scene_Scene)
                    {
                        // The scene is parsed through the tree builder, and only the node's Tag is
                        // kept. Its panels still hold references to the tree nodes built for them.
                        yb_scenes.Add((YBScene)YB_Get_Soft_Scene_TreeNode(xe_panel).Tag);
                        continue;
                    }
                    // The index advances for every other child, matched or not, so entries keep
                    // their document positions among the panels.
                    panel_index++;
                }
                // This trims the unused slots left by scene children. For example, children
                // Picture, Scene, Video make an array of length 3. The picture lands in slot 0,
                // the scene goes to the list without advancing the index, and the video lands in
                // slot 1. panel_index ends at 2, so the array is resized to 2.
                Array.Resize(ref yb_panels, panel_index);
                yb_program.panels = yb_panels;
                // scenes is assigned only when at least one scene element was found. Otherwise it
                // keeps its constructor value rather than becoming an empty array.
                if (yb_scenes.Count > 0)
                {
                    yb_program.scenes = yb_scenes.ToArray();
                }
            }
            return yb_program;
        }

    }
}
