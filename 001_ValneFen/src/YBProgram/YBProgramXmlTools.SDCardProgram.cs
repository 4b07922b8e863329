/*
 * Turns a program tree into an XML document saved to disk, and turns XML elements back into
 * picture, video, audio, clock and time panel objects. The writer walks the tree in three levels:
 * the program node, its scene children, and each scene's unit children. Each unit's Tag object
 * picks the element builder that handles its type. Every element is created by the one XmlDocument
 * passed down through the calls, so it can be appended into that document's tree. The readers go
 * the other way: they copy attributes into fields with Convert and fill an array of child units
 * from the element's child nodes.
 */
using System;
using System.Xml;
	
using System.Windows.Forms;

namespace ValneFen.YBProgram
{
    // YBProgram 节目生成Xml文件的工具类
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// Builds a sensor panel element by copying the panel's fields into attributes, then
        /// returns it to the caller without appending it anywhere. String fields are written as
        /// they are, and other fields are written as their ToString text. Setting an attribute key
        /// a second time replaces the earlier value rather than adding a second one.
        /// </summary>
        private XmlElement YB_Create_Soft_SensorPanel_Element(XmlDocument yb_program_xml, YBSensorPanel yb_sensorpanel)
        {
            XmlElement yb_sensor_panel;
            // The element has to come from the same document that will hold it, because
            // AppendChild throws ArgumentException for a node created by a different document.
            yb_sensor_panel = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_SensorPanel_sensorpanel);
            
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_name, yb_sensorpanel.name);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_csguid, yb_sensorpanel.csGuid);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_z_order, yb_sensorpanel.z_order.ToString());

            // Position and size go out as decimal text; for example, an x of 120 becomes the
            // attribute value "120".
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_x, yb_sensorpanel.x.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_y, yb_sensorpanel.y.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_w, yb_sensorpanel.w.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_h, yb_sensorpanel.h.ToString());

            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_name, yb_sensorpanel.font_name);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_name_index, yb_sensorpanel.font_name_index.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_size, yb_sensorpanel.font_size.ToString());
            // Bold, italic and underline are written with no ToString, so on this panel they are
            // already strings; the font panel below converts its equivalents.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_bold, yb_sensorpanel.font_bold);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_italic, yb_sensorpanel.font_italic);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_font_underline, yb_sensorpanel.font_underline);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_normal_color, yb_sensorpanel.normalcolor);
            // The thresholdcolor field is stored under the alarm color key, so a reader has to map
            // that key back to thresholdcolor.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_alarm_color, yb_sensorpanel.thresholdcolor);

            // The board and sensor addressing fields are written as numbers in text form, and all
            // of them are written whatever their values.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_boardAddr, yb_sensorpanel.boardAddr.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_boardAddrIndex, yb_sensorpanel.boardAddrIndex.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_sensorAddrType, yb_sensorpanel.sensorAddrType.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_sensorAddrIndex, yb_sensorpanel.sensorAddrIndex.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_sensorTypeIndex, yb_sensorpanel.sensorTypeIndex.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_updateFrequency, yb_sensorpanel.updateFrequency.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_deviceType, yb_sensorpanel.deviceType.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_protocolVer, yb_sensorpanel.protocolVer.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_unitType, yb_sensorpanel.unitType.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_showUnit, yb_sensorpanel.showUnit.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_significantDigits, yb_sensorpanel.significantDigits.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_physicalType, yb_sensorpanel.physicalType.ToString());

            // The value width, correction and threshold settings are written next to the
            // background picture and matrix path strings.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_value_width, yb_sensorpanel.value_width.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_correction, yb_sensorpanel.correction.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_thresh_mode, yb_sensorpanel.thresh_mode.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_thresh, yb_sensorpanel.thresh.ToString());
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_bg_pic, yb_sensorpanel.bg_pic);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_matrix_path, yb_sensorpanel.matrix_path);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_transparency, yb_sensorpanel.transparency.ToString());
            // The panel type is stored as the integer returned by the YBLedFormPubMethod helper,
            // not as its own ToString text, so a reader has to parse it as a number.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_sensorPanelType, YBLedFormPubMethod.YB_Convert_SensorPanelType_To_Int32(yb_sensorpanel.sensorPanelType).ToString());


            // custext_enable and custext_context are strings and are written unchanged.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_custext_enable, yb_sensorpanel.custext_enable);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_custext_context, yb_sensorpanel.custext_context);
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_unit_index, yb_sensorpanel.unit_index.ToString());

            // unit_scale is written after unit_index, and the attribute order here only affects
            // how the saved file looks.
            yb_sensor_panel.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_unit_scale, yb_sensorpanel.unit_scale.ToString());
            

            // The caller owns the returned element and must append it somewhere for it to appear
            // in the saved file.
            return yb_sensor_panel;
        }

        // YBFontPanel  
        private XmlElement YB_Create_Soft_FontPanel_Element(XmlDocument yb_program_xml, YBFontPanel yb_fontpanel)
        {
            // Builds a font panel element in the same way: it copies each field into an attribute
            // and returns the element without appending it.
            XmlElement yb_font_panel;
            yb_font_panel = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_FontPanel_fontpanel);

            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_z_index, yb_fontpanel.z_index.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_name, yb_fontpanel.name);
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_x, yb_fontpanel.x.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_y, yb_fontpanel.y.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_w, yb_fontpanel.w.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_h, yb_fontpanel.h.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_fontname, yb_fontpanel.fontname);

            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_size, yb_fontpanel.font_size.ToString());
            // These three font flags go through ToString, so their text depends on the field type;
            // a bool, for example, becomes "True" or "False".
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_bold, yb_fontpanel.font_bold.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_italic, yb_fontpanel.font_italic.ToString());
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_underline, yb_fontpanel.font_underline.ToString());

            // soft_name and csGuid are written under their own keys, separate from name, which was
            // written above.
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_Soft_FontPanel_Name, yb_fontpanel.soft_name);
            yb_font_panel.SetAttribute(YBProgramInfoXmlString.YB_Soft_FontPanel_CsGuid, yb_fontpanel.csGuid);
            
            
            // The element is returned unattached, like the sensor panel builder's.
            return yb_font_panel;
        }
        //  用于创建SD 卡备份节目  xml文件函数
        // 输入参数:  xml 路径                  
        //            program Tree链表头节点    

        public void YB_Create_SDCard_Program_Xml(string yb_xml_path, TreeNode yb_program_node)
        {
            
            // A fresh document is used on every call, so no state carries over from an earlier
            // export.
            XmlDocument yb_program_xml = new XmlDocument();
            XmlDeclaration yb_xmldecl;
            // The declaration is appended before the root element so it stays the first node.
            // XmlDocument.Save writes the file in the encoding it names, here UTF-16.
            yb_xmldecl = yb_program_xml.CreateXmlDeclaration("1.0", "utf-16", null);
            yb_program_xml.AppendChild(yb_xmldecl);
 
            // The root element is created now but appended to the document only after all scenes
            // are built.
            XmlElement yb_program;
            yb_program = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Program_Program);// 创建节目 Root元素

            
            // The program's background color and image are always written as empty strings,
            // whatever the tree holds.
            yb_program.SetAttribute(YBProgramInfoXmlString.YB_Program_bgColor, "");
            yb_program.SetAttribute(YBProgramInfoXmlString.YB_Program_bgImage, "");
  
            int scene_count;
            // Only direct children of the program node count as scenes. With zero children the
            // loop is skipped and the saved root element is empty.
            scene_count = yb_program_node.Nodes.Count;


            // This array exists only to hold each scene element until it is appended. Element i
            // matches child node i, so the scene order in the XML follows the tree order.
            XmlElement[] yb_scene = new XmlElement[scene_count];
            for (int i = 0; i < scene_count; i++)
            {
                TreeNode yb_scene_node;
                YBScene yb_scene_active_tag;
                yb_scene_node = yb_program_node.Nodes[i];
                // Every scene node's Tag must be a YBScene. Another type throws
                // InvalidCastException, and a null Tag passes the cast but then throws
                // NullReferenceException when its members are read below.
                yb_scene_active_tag = (YBScene)yb_scene_node.Tag;


                yb_scene[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Scene_Scene);// 创建节目场景标签集

              
                // bgColor is written through ToString, so its text is whatever that type's
                // ToString produces, while bgImage is already a string.
                yb_scene[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgColor, yb_scene_active_tag.bgColor.ToString());
                yb_scene[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_bgImage, yb_scene_active_tag.bgImage);
                yb_scene[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_mode, yb_scene_active_tag.play_mode.ToString());
                yb_scene[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_play_time, yb_scene_active_tag.play_time.ToString());
                // The order attribute is copied from the tag. The position of the element among
                // its siblings still follows the tree index i, not this value.
                yb_scene[i].SetAttribute(YBProgramInfoXmlString.YB_Scene_order, yb_scene_active_tag.order.ToString());

                int unit_count;
                // A scene's units are that scene node's direct children. A scene with none
                // produces a scene element with no children.
                unit_count = yb_scene_node.Nodes.Count;

                // The array is sized to the unit count, so indexes 0 to unit_count - 1 each get
                // one element.
                XmlElement[] yb_unit = new XmlElement[unit_count];
                for (int j = 0; j < unit_count; j++)
                {
                    TreeNode yb_unit_node;
                    object yb_unit_object;
                    yb_unit_node = yb_scene_node.Nodes[j];
                    yb_unit_object = yb_unit_node.Tag; // 场景节点Tag信息

                    // The unit's runtime type picks the builder. Tests run in the order written
                    // and the first match wins, so a Tag whose type passes more than one test
                    // always takes the earliest branch.
                    if(yb_unit_object is YBPicture)
                    {
                        YBPicture sd_card_yb_pic;
                        sd_card_yb_pic = (YBPicture)yb_unit_object;

                        // The picture builder receives the shared document so the element it
                        // returns can be appended to this scene.
                        yb_unit[j] = YB_Create_SDCard_Picture_Element(yb_program_xml, sd_card_yb_pic);
                    }
                    else if(yb_unit_object is YBVideo)
                    {
                        YBVideo sd_card_yb_video;
                        sd_card_yb_video = (YBVideo)yb_unit_object;

                        // Videos follow the same pattern, each with its own builder.
                        yb_unit[j] = YB_Create_SDCard_Video_Element(yb_program_xml, sd_card_yb_video);
                    }
                    else if (yb_unit_object is YBAudio)
                    {
                        YBAudio sd_card_yb_audio;

                        sd_card_yb_audio = (YBAudio)yb_unit_object;
                        // Audio units go to the audio builder.
                        yb_unit[j] = YB_Create_SDCard_Audio_Element(yb_program_xml, sd_card_yb_audio);

                    }
                    else if (yb_unit_object is YBClockPanel)
                    {
                        YBClockPanel sd_card_yb_clockpanel;
                        sd_card_yb_clockpanel = (YBClockPanel)yb_unit_object;

                        // Clock panels go to the clock builder.
                        yb_unit[j] = YB_Create_SDCard_ClockPanel_Element(yb_program_xml, sd_card_yb_clockpanel);
                    }
                    else if (yb_unit_object is YBTimePanel)
                    {
                        YBTimePanel sd_card_yb_timepanel;

                        sd_card_yb_timepanel = (YBTimePanel)yb_unit_object;
                        // Time panels go to the time panel builder.
                        yb_unit[j] = YB_Create_SDCard_TimePanel_Element(yb_program_xml, sd_card_yb_timepanel);
                    }
                    else if (yb_unit_object is YBCountDownPanel)
                    {
                        YBCountDownPanel sd_card_yb_countdownpanel;
                        sd_card_yb_countdownpanel = (YBCountDownPanel)yb_unit_object;
                        // Countdown panels go to the countdown builder.
                        yb_unit[j] = YB_Create_SDCard_CountDownPanel_Element(yb_program_xml, sd_card_yb_countdownpanel);
                    }
                    else if(yb_unit_object is YBFontPanel)
                    {
                        YBFontPanel sd_card_yb_fontpanel;
                        sd_card_yb_fontpanel = (YBFontPanel)yb_unit_object;

                        // The font panel branch calls the SDCard font builder, not the Soft font
                        // builder defined above.
                        yb_unit[j] = YB_Create_SDCard_FontPanel_Element(yb_program_xml, sd_card_yb_fontpanel);
                    }
                    // Appending inside the loop keeps the units in the same order as the scene
                    // node's children.
                    yb_scene[i].AppendChild(yb_unit[j]);

                }
                // Each scene is attached to the root only after all its units are appended.
                yb_program.AppendChild(yb_scene[i]);

            }
            

            // Appending the root last puts it after the declaration, as XML requires.
            // XmlDocument.Save(string) then creates the file at the path or overwrites an existing
            // one.
            yb_program_xml.AppendChild(yb_program);
            yb_program_xml.Save(yb_xml_path);

        }


        /// <summary>
        /// Rebuilds a picture from its element. A missing attribute makes Attributes[name] return
        /// null and the .Value read throw NullReferenceException. Text that is not a number throws
        /// FormatException. A UInt16 value outside 0–65535, such as "70000" or "-1", throws
        /// OverflowException.
        /// </summary>
        YBPicture YB_Get_SDCard_YBPicture_By_XML_Element(XmlElement yb_element)
        {
            YBPicture yb_pic = new YBPicture();
            yb_pic.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_h].Value);
            yb_pic.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_path].Value;
            yb_pic.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_w].Value);
            yb_pic.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_x].Value);
            yb_pic.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_y].Value);
            yb_pic.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_z_order].Value);
            // Transparency and window_type are read as Int32, so unlike the UInt16 fields above
            // they accept negative text such as "-5".
            yb_pic.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_transparency].Value);

            yb_pic.window_type = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_window_type].Value);
            
            
            // ii is the write index into the unit array and goes up once per child node.
            int ii = 0;

            XmlElement yb_pic_unit_element;
            // ChildNodes holds every child node, not only elements, and the cast below needs each
            // one to be an XmlElement or it throws InvalidCastException.
            XmlNodeList yb_pic_unit_element_list = yb_element.ChildNodes;
            int yb_pic_unit_element_list_count = yb_pic_unit_element_list.Count;
            // The array length equals the child count, so ii never passes the end. For example,
            // three children fill indexes 0, 1 and 2, and an element with no children gives an
            // empty array, not null.
            YBPicture_Unit[] yb_pic_unit = new YBPicture_Unit[yb_pic_unit_element_list_count];
            foreach (XmlNode node in yb_pic_unit_element_list)
            {
                yb_pic_unit_element = (XmlElement)node;
                yb_pic_unit[ii] = new YBPicture_Unit();


                yb_pic_unit[ii].file = yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_file].Value;
                // order and stay_time must fit in UInt16; the effect and speed values below are
                // Int32.
                yb_pic_unit[ii].order = Convert.ToUInt16(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_order].Value);
                yb_pic_unit[ii].stay_time = Convert.ToUInt16(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_stay_time].Value);
                yb_pic_unit[ii].display_effects = Convert.ToInt32(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_display_effects].Value);
                yb_pic_unit[ii].display_speed = Convert.ToInt32(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_display_speed].Value);
                yb_pic_unit[ii].clear_effects = Convert.ToInt32(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_clear_effects].Value);
                yb_pic_unit[ii].clear_speed = Convert.ToInt32(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_clear_speed].Value);
                yb_pic_unit[ii].pixel_speed = Convert.ToInt32(yb_pic_unit_element.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_pixel_speed].Value);

                ii++;
            }
            // The whole array replaces pic_unit, so nothing set on the new YBPicture before this
            // line survives.
            yb_pic.pic_unit = yb_pic_unit;
            return yb_pic;


        }
        /// <summary>
        /// Rebuilds a video from its element, with the same failures on missing or out-of-range
        /// attributes as the picture reader.
        /// </summary>
        YBVideo YB_Get_SDCard_YBVideo_By_XML_Element(XmlElement yb_element)
        {
            YBVideo yb_video = new YBVideo();
            yb_video.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_h].Value);
            // mode and path are kept as raw strings with no parsing, so any text is accepted.
            yb_video.mode = yb_element.Attributes[YBProgramInfoXmlString.YB_Video_mode].Value;
            yb_video.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Video_path].Value;
            // scaleMode and volume are Byte, so values above 255 or below 0 throw
            // OverflowException.
            yb_video.scaleMode = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_scaleMode].Value);
            yb_video.time = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_time].Value);
            yb_video.volume = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_volume].Value);
            yb_video.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_w].Value);
            yb_video.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_x].Value);
            yb_video.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_y].Value);
            yb_video.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_z_order].Value);
            
            // The unit loop works like the picture one: one array slot per child node, filled in
            // document order.
            int ii = 0;
            XmlElement yb_video_unit_element;
            YBVideo_Unit[] yb_video_unit;

            XmlNodeList yb_video_unit_element_list = yb_element.ChildNodes;
            int yb_video_unit_element_list_count = yb_video_unit_element_list.Count;
            yb_video_unit = new YBVideo_Unit[yb_video_unit_element_list_count];

            foreach (XmlNode node in yb_video_unit_element_list)
            {

                yb_video_unit_element = (XmlElement)node;
                yb_video_unit[ii] = new YBVideo_Unit();


                yb_video_unit[ii].file = yb_video_unit_element.Attributes[YBProgramInfoXmlString.YB_Video_Unit_file].Value;
                // Each video unit has a UInt16 order and play_time, a Byte volume and an Int32
                // scale_mode.
                yb_video_unit[ii].order = Convert.ToUInt16(yb_video_unit_element.Attributes[YBProgramInfoXmlString.YB_Video_Unit_order].Value);
                yb_video_unit[ii].play_time = Convert.ToUInt16(yb_video_unit_element.Attributes[YBProgramInfoXmlString.YB_Video_Unit_play_time].Value);
                yb_video_unit[ii].volume = Convert.ToByte(yb_video_unit_element.Attributes[YBProgramInfoXmlString.YB_Video_Unit_volume].Value);
                yb_video_unit[ii].scale_mode = Convert.ToInt32(yb_video_unit_element.Attributes[YBProgramInfoXmlString.YB_Video_Unit_scale_mode].Value);
                ii++;
            }
            // The filled array becomes the video's unit list as a whole.
            yb_video.video_unit = yb_video_unit;

            return yb_video;
        }
        /// <summary>
        /// Rebuilds an audio item from its element; index and time are parsed as UInt16 and volume
        /// as Byte.
        /// </summary>
        YBAudio YB_Get_SDCard_YBAudio_By_XML_Element(XmlElement yb_element)
        {
            YBAudio yb_audio = new YBAudio();
            yb_audio.index = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_index].Value);
            yb_audio.mode = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_mode].Value;
            yb_audio.name = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_name].Value;
            yb_audio.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_path].Value;
            yb_audio.time = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_time].Value);
            yb_audio.volume = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_volume].Value);

            int ii = 0;
            XmlElement yb_audio_unit_element;
            YBAudio_Unit[] yb_audio_unit;

            // The number of child nodes sets the size of the audio unit array, and every child
            // must be an element.
            XmlNodeList yb_audio_unit_element_list = yb_element.ChildNodes;
            int yb_audio_unit_element_list_count = yb_audio_unit_element_list.Count;
            yb_audio_unit = new YBAudio_Unit[yb_audio_unit_element_list_count];

            foreach (XmlNode node in yb_audio_unit_element_list)
            {

                yb_audio_unit_element = (XmlElement)node;


                yb_audio_unit[ii].file = yb_audio_unit_element.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_file].Value;
                yb_audio_unit[ii].order = Convert.ToUInt16(yb_audio_unit_element.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_order].Value);
                // time must fit in UInt16, and unit_vol must be 0–255.
                yb_audio_unit[ii].time = Convert.ToUInt16(yb_audio_unit_element.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_time].Value);
                yb_audio_unit[ii].unit_vol = Convert.ToByte(yb_audio_unit_element.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_unit_vol].Value);

                ii++;
            }
            // The unit array is stored on the audio object once the loop has filled every slot.
            yb_audio.audio_unit = yb_audio_unit;

            return yb_audio;
        }
        /// <summary>
        /// Rebuilds a clock panel from its element. Colors and font flag strings are copied as raw
        /// text, while sizes, shapes and offsets are parsed with Convert, so a bad or missing
        /// numeric attribute stops the whole read with an exception.
        /// </summary>
        YBClockPanel YB_Get_SDCard_YBClockPanel_By_XML_Element(XmlElement yb_element)
        {
            YBClockPanel yb_clock_panel = new YBClockPanel();

            yb_clock_panel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_background_color].Value;
            yb_clock_panel.bg_pic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_bgpic].Value;
            // clockstyle and font_size are read as Int32.
            yb_clock_panel.clockstyle = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_clockstyle].Value);
            yb_clock_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_clock_fontname].Value;


            yb_clock_panel.font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_size].Value);
            yb_clock_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_bold].Value;
            yb_clock_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_italic].Value;
            yb_clock_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_underline].Value;

            yb_clock_panel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_enable].Value;
            yb_clock_panel.custext_context = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_context].Value;
            yb_clock_panel.custext_fontcolor = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontcolor].Value;
            yb_clock_panel.custext_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontname].Value;
            // custext_font_size is UInt16, but custext_x and custext_y below are UInt32, which
            // accept values from 0 to 4294967295.
            yb_clock_panel.custext_font_size = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontsize].Value);
            yb_clock_panel.custext_font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_bold].Value;
            yb_clock_panel.custext_font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_italic].Value;
            yb_clock_panel.custext_font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_underline].Value;
            
            yb_clock_panel.custext_x = Convert.ToUInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_x].Value);
            yb_clock_panel.custext_y = Convert.ToUInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_y].Value);

            yb_clock_panel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_h].Value);
            yb_clock_panel.hourhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_color].Value;
            yb_clock_panel.hourhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_length].Value) * 10.0);


            // Widths and shapes are Byte, so each must be 0–255.
            yb_clock_panel.hourhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_width].Value);
            yb_clock_panel.integral_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_color].Value;
            yb_clock_panel.integral_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_shape].Value);
            yb_clock_panel.integral_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_width].Value);
            yb_clock_panel.minhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_color].Value;
            // The minute hand length uses the same tenths scaling; "4" gives 40.
            yb_clock_panel.minhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_length].Value) * 10.0);


            yb_clock_panel.minhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_width].Value);
            yb_clock_panel.minute_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_color].Value;
            yb_clock_panel.minute_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_shape].Value);
            yb_clock_panel.minute_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_width].Value);
            yb_clock_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_name].Value;
            yb_clock_panel.rightangle_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_color].Value;
            yb_clock_panel.rightangle_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_shape].Value);
            yb_clock_panel.rightangle_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_width].Value);
            yb_clock_panel.secondhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_color].Value;
            // The second hand length is scaled the same way; "9.99" gives 99.9, which is cut to
            // 99.
            yb_clock_panel.secondhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_length].Value) * 10.0);


            yb_clock_panel.secondhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_width].Value);
            // timediff_flag is kept as text, while the hour and minute offsets are Byte. A value
            // such as "-8" throws OverflowException, so the offsets must be stored as non-negative
            // numbers.
            yb_clock_panel.timediff_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_flag].Value;
            yb_clock_panel.timediff_hour = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_hour].Value);
            yb_clock_panel.timediff_min = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_min].Value);
            yb_clock_panel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_w].Value);
            yb_clock_panel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_x].Value);
            yb_clock_panel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_y].Value);
            yb_clock_panel.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_z_order].Value);

            // The text font flags here are Int32, unlike the string font_bold, font_italic and
            // font_underline flags read earlier for the same panel.
            yb_clock_panel.text_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_name].Value;
            yb_clock_panel.text_font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_name_index].Value);
            yb_clock_panel.text_font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_size].Value);
            yb_clock_panel.text_font_bold = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_bold].Value);
            yb_clock_panel.text_font_italic = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_italic].Value);
            yb_clock_panel.text_font_underline = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_underline].Value);

            // unit begin
            int ii = 0;
            // Every clock unit field is copied as a string with no conversion, so unit attributes
            // fail only when they are missing.
            XmlElement yb_clock_panel_unit_element;
            YBClockPanel_Unit[] yb_clock_panel_unit;

            XmlNodeList yb_clock_panel_unit_element_list = yb_element.ChildNodes;
            int yb_clock_panel_unit_element_list_count = yb_clock_panel_unit_element_list.Count;
            // The array is sized by the child node count, one slot per child unit element.
            yb_clock_panel_unit = new YBClockPanel_Unit[yb_clock_panel_unit_element_list_count];

            foreach (XmlNode node in yb_clock_panel_unit_element_list)
            {

                yb_clock_panel_unit_element = (XmlElement)node;
                yb_clock_panel_unit[ii] = new YBClockPanel_Unit();

                yb_clock_panel_unit[ii].x = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_x].Value;
                yb_clock_panel_unit[ii].y = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_y].Value;
                yb_clock_panel_unit[ii].w = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_w].Value;
                yb_clock_panel_unit[ii].h = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_h].Value;
                yb_clock_panel_unit[ii].align_h = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_align_h].Value;
                yb_clock_panel_unit[ii].align_v = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_align_v].Value;
                
                yb_clock_panel_unit[ii].type = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_type].Value;
                yb_clock_panel_unit[ii].color = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_color].Value;
                yb_clock_panel_unit[ii].mode = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_mode].Value;
                yb_clock_panel_unit[ii].table = yb_clock_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_table].Value;
                ii++;
            }

            // The filled unit array is stored as clock_units.
            yb_clock_panel.clock_units = yb_clock_panel_unit;
            // unit end
            return yb_clock_panel;
        }

        /// <summary>
        /// Rebuilds a time panel from its element. Its position is read under a z_index key, and it
        /// has no length fields to scale.
        /// </summary>
        YBTimePanel YB_Get_SDCard_YBTimePanel_By_XML_Element(XmlElement yb_element)
        {


            YBTimePanel yb_time_panel = new YBTimePanel();

            yb_time_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_name].Value;
            yb_time_panel.z_index = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_z_index].Value);
            yb_time_panel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_x].Value);
            yb_time_panel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_y].Value);

            yb_time_panel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_w].Value);
            yb_time_panel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_h].Value);
            yb_time_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_name].Value;
            yb_time_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_bold].Value;
            yb_time_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_italic].Value;
            // font_size is UInt16, and the other font flags stay as strings.
            yb_time_panel.font_size = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_size].Value);
            yb_time_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_underline].Value;

            yb_time_panel.timediff_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_flag].Value;
            // The time offsets are Byte here as well, so "-1" or "300" throws OverflowException.
            yb_time_panel.timediff_hour = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_hour].Value) ;
            yb_time_panel.timediff_min = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_min].Value);
            // bg_color is copied as raw text.
            yb_time_panel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_bg_color].Value;

            // unit begin
            int ii = 0;
            // The time units use the same loop as the clock units, with every field kept as a
            // string.
            XmlElement yb_time_panel_unit_element;
            YBTimePanel_Unit[] yb_time_panel_unit;

            XmlNodeList yb_time_panel_unit_element_list = yb_element.ChildNodes;
            int yb_time_panel_unit_element_list_count = yb_time_panel_unit_element_list.Count;
            // One slot is made per child node, and an element with no children yields an empty
            // array.
            yb_time_panel_unit = new YBTimePanel_Unit[yb_time_panel_unit_element_list_count];

            foreach (XmlNode node in yb_time_panel_unit_element_list)
            {

                yb_time_panel_unit_element = (XmlElement)node;
                yb_time_panel_unit[ii] = new YBTimePanel_Unit();

                yb_time_panel_unit[ii].x = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_x].Value;
                yb_time_panel_unit[ii].y = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_y].Value;
                yb_time_panel_unit[ii].w = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_w].Value;
                yb_time_panel_unit[ii].h = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_h].Value;
                yb_time_panel_unit[ii].align_h = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_align_h].Value;
                yb_time_panel_unit[ii].align_v = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_align_v].Value;

                yb_time_panel_unit[ii].type = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_type].Value;
                yb_time_panel_unit[ii].color = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_color].Value;
                yb_time_panel_unit[ii].mode = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_mode].Value;
                yb_time_panel_unit[ii].table = yb_time_panel_unit_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_table].Value;
                ii++;
            }

            // The filled array is stored as time_units before the panel is returned.
            yb_time_panel.time_units = yb_time_panel_unit;
            return yb_time_panel;
        }



    } // End YBProgramXmlTools  
   

}
