/*
 * Parses a program XML file into a YBProgram object tree with three levels: program, scenes and
 * panels. The root element comes from YB_Get_Program_Element_By_Program_XML. Its attributes fill
 * the program fields, and its play_week mask is split into seven weekday flags. Each child of the
 * root becomes a YBScene. Each child of a scene is sent, by its element name, to a matching
 * builder such as the picture, video, audio or clock readers below. Each of those builders reads
 * the panel's own attributes and then turns every child element into one unit of the panel.
 */
using System;
using System.IO;
using System.Xml;

namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        // 获得一个节目 , 符合 ProgramInfo.xml 定义的结构
        // 只解析节目部分
        public YBProgram YB_Get_YBProgram_By_ProgramInfo_Soft_XML_1(string yb_program_xml_path)
        {
            // A missing file is the only case that returns null. A missing attribute or a
            // malformed number further down throws an exception instead, so callers need to handle
            // both outcomes.
            if (!System.IO.File.Exists(yb_program_xml_path))
            {
                return null;
            }
            // These holders are reused on every loop pass. Each one only points at the element
            // currently being read, and nothing relies on its value after the loops.
            XmlElement element_Program = null;
            XmlElement element_Scene = null;
            XmlElement element_Panel = null;
            YBProgram new_program = new YBProgram(); //新节目

            string str_xml_File = yb_program_xml_path;

            if (System.IO.File.Exists(str_xml_File))
            {
                // Every attribute read below uses the XmlAttributeCollection name indexer, which
                // gives null for a name that is not present. A missing attribute therefore ends in
                // a NullReferenceException on .Value, because no default is ever applied.
                element_Program = YB_Get_Program_Element_By_Program_XML(str_xml_File); //读取节目信息      
                // The start and stop times, colours, background image and period times are copied
                // as raw strings, and their format is not checked. Only play mode, play time and
                // play week are converted to numbers.
                new_program.aging_start_time = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_StartTime].Value;
                new_program.aging_stop_time = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_StopTime].Value;
                new_program.bgColor = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_bgColor].Value;
                new_program.bgImage = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_bgImage].Value;
                new_program.period_offtime = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OffTime].Value;
                new_program.period_ontime = element_Program.Attributes[YBProgramInfoXmlString.YB_Program_Peroid_OnTime].Value;
                // Convert.ToInt32 and Convert.ToUInt32 throw FormatException on non-numeric text
                // and OverflowException when the value is out of range. This means play_time
                // rejects a negative value such as "-1".
                new_program.play_mode = Convert.ToInt32(element_Program.Attributes[YBProgramInfoXmlString.YB_Program_PlayMode].Value);
                new_program.play_time = Convert.ToUInt32(element_Program.Attributes[YBProgramInfoXmlString.YB_Program_PlayTime].Value);
                new_program.play_week = Convert.ToInt32(element_Program.Attributes[YBProgramInfoXmlString.YB_Program_PlayWeek].Value);
                // play_week is a bit mask turned into text by YB_Convert_Int_To_Binary. The checks
                // below read characters 7 down to 1 as Monday through Sunday, ignore character 0,
                // and treat any character other than '0' as set. The string must have at least
                // eight characters, or indexing throws IndexOutOfRangeException. Example:
                // "00000101" sets Monday (index 7) and Wednesday (index 5) and clears the other
                // five days.
                string str_binary = YB_Convert_Int_To_Binary(new_program.play_week);
                if (str_binary[7] == '0')
                    new_program.week_monday = false;
                else
                    new_program.week_monday = true;
                if (str_binary[6] == '0')
                    new_program.week_tuesday = false;
                else
                    new_program.week_tuesday = true;
                if (str_binary[5] == '0')
                    new_program.week_wednesday = false;
                else
                    new_program.week_wednesday = true;
                if (str_binary[4] == '0')
                    new_program.week_thursday = false;
                else
                    new_program.week_thursday = true;
                if (str_binary[3] == '0')
                    new_program.week_friday = false;
                else
                    new_program.week_friday = true;
                if (str_binary[2] == '0')
                    new_program.week_saturday = false;
                else
                    new_program.week_saturday = true;
                // Index 1 is the last character read and maps to Sunday, which gives Sunday the
                // highest of the seven bits that are used.
                if (str_binary[1] == '0')
                    new_program.week_sunday = false;
                else
                    new_program.week_sunday = true;
            }
            //------------------------------
            //检入场景
            if (element_Program.HasChildNodes)
            {
                // The scene array is sized from ChildNodes.Count and filled in document order. A
                // scene's own order attribute is stored as a string and does not decide its slot.
                // If the program element has no children, scenes is not assigned here.
                int i_1 = 0;
                int int_child_count_1 = 0;  //场景个数
                XmlNodeList list_Scene = element_Program.ChildNodes;  //场景列表  
                int_child_count_1 = list_Scene.Count;
                new_program.scenes = new YBScene[int_child_count_1];

                // i_1 is advanced at the end of every pass, so scenes[i_1] always matches the
                // position of node_Scene in the child list.
                foreach (XmlNode node_Scene in list_Scene)
                {
                    new_program.scenes[i_1] = new YBScene();
                    // The cast assumes every child node is an element. A comment node among the
                    // scenes would make it throw InvalidCastException.
                    element_Scene = (XmlElement)node_Scene;
                    // At scene level the background, order, play mode and play time stay strings,
                    // whereas at program level play mode and play time are parsed as numbers.
                    new_program.scenes[i_1].bgColor = element_Scene.Attributes[YBProgramInfoXmlString.YB_Scene_bgColor].Value; //第i_1个场景的背景颜色
                    new_program.scenes[i_1].bgImage = element_Scene.Attributes[YBProgramInfoXmlString.YB_Scene_bgImage].Value; //第i_1个场景的背景图
                    new_program.scenes[i_1].order = element_Scene.Attributes[YBProgramInfoXmlString.YB_Scene_order].Value; //第i_1个场景的序号
                    new_program.scenes[i_1].play_mode = element_Scene.Attributes[YBProgramInfoXmlString.YB_Scene_play_mode].Value; //第i_1个场景的播放方式
                    new_program.scenes[i_1].play_time = element_Scene.Attributes[YBProgramInfoXmlString.YB_Scene_play_time].Value; //第i_1个场景的播放时间
                    new_program.scenes[i_1].soft_name = element_Scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_Name].Value;  //用于显示的软件 - 场景名字
                    // The check and lock states are parsed as integers, so text such as "true"
                    // throws FormatException.
                    new_program.scenes[i_1].soft_checked = Convert.ToInt32(element_Scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_CheckState].Value); //用于显示的软件 - 场景选中状态                    
                    new_program.scenes[i_1].soft_locked = Convert.ToInt32(element_Scene.Attributes[YBProgramInfoXmlString.YB_Soft_Scene_LockState].Value); //用于显示的软件 - 场景锁定状态

                    //--------------------------------------------------------------------------------------------检分区
                    if (node_Scene.HasChildNodes)
                    {
                        // The panel array has one slot per child node and is typed as plain
                        // Object. Code reading it must test each slot's runtime type (YBPicture,
                        // YBVideo, YBAudio, YBClockPanel, YBTimePanel, YBCountDownPanel or
                        // YBFontPanel) before using it.
                        int i_2 = 0;
                        int int_child_count_2 = 0;
                        XmlNodeList list_Panel = node_Scene.ChildNodes;
                        int_child_count_2 = list_Panel.Count;
                        new_program.scenes[i_1].panels = new Object[int_child_count_2];

                        //分区数组
                        foreach (XmlNode node_Pannel in list_Panel)
                        {
                            //根据不同的名称分区，创建对应的不同类的实例

                            element_Panel = (XmlElement)node_Pannel;
                            // Element names are compared exactly, including case, with the names
                            // in YBProgramInfoXmlString.
                            if (element_Panel.Name == YBProgramInfoXmlString.YB_Picture_Picture)
                            {
                                // Each branch builds a fully populated panel, including its unit
                                // array, before storing it in the current slot.
                                YBPicture new_YBpic = YB_Get_Soft_YBPicture_By_XML_Element(element_Panel);
                                new_program.scenes[i_1].panels[i_2] = new_YBpic;
                            }

                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_Video_video)
                            {
                                YBVideo new_YBvid = YB_Get_Soft_YBVideo_By_XML_Element(element_Panel); //设置参数;
                                new_program.scenes[i_1].panels[i_2] = new_YBvid;
                            }
                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_Audio_audio)
                            {
                                YBAudio new_YBaud = YB_Get_Soft_YBAudio_By_XML_Element(element_Panel); //设置参数;
                                new_program.scenes[i_1].panels[i_2] = new_YBaud;
                            }


                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_ClockPanel_clockpanel)
                            {
                                YBClockPanel new_clkpanel = YB_Get_Soft_YBClockPanel_By_XML_Element(element_Panel); //设置参数
                                new_program.scenes[i_1].panels[i_2] = new_clkpanel;
                            }
                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_TimePanel_timepanel)
                            {
                                YBTimePanel new_timepanel = YB_Get_Soft_YBTimePanel_By_XML_Element(element_Panel);
                                new_program.scenes[i_1].panels[i_2] = new_timepanel;
                            }
                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel)
                            {
                                YBCountDownPanel new_countdownpanel = YB_Get_Soft_YBCountDownPanel_By_XML_Element(element_Panel);
                                new_program.scenes[i_1].panels[i_2] = new_countdownpanel;
                            }
                            else if (element_Panel.Name == YBProgramInfoXmlString.YB_FontPanel_fontpanel)
                            {
                                YBFontPanel new_fontpanel = YB_Get_Soft_YBFontPanel_By_XML_Element(element_Panel);
                                new_program.scenes[i_1].panels[i_2] = new_fontpanel;
                            }

                            // i_2 rises for every child, whether or not a branch matched. An
                            // element whose name fits none of the seven branches therefore leaves
                            // null in its slot, and later panels keep their positions. For
                            // example, children picture, unknown, video give panels [YBPicture,
                            // null, YBVideo].
                            i_2++;
                        }
                    }
                    i_1++;
                }
            }
            // The returned tree is built entirely during this call, with no state kept between
            // calls.
            return new_program;
        }




        //解析分区节点 - 图片分区
        private YBPicture YB_Get_Soft_YBPicture_By_XML_Element(XmlElement yb_element)
        {
            YBPicture new_YBpic = new YBPicture();
            // Geometry and z_order are converted to UInt16, so only 0 to 65535 is accepted. A
            // negative x such as "-5" throws OverflowException.
            new_YBpic.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_h].Value);
            // type, window_type, transparency and stretchimagestyle are Int32 and may be negative.
            // Their meaning is not checked here.
            new_YBpic.type = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_type].Value);
            new_YBpic.window_type = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_window_type].Value);
            new_YBpic.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_path].Value;
            new_YBpic.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_w].Value);
            new_YBpic.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_x].Value);
            new_YBpic.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_y].Value);
            new_YBpic.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_z_order].Value);
            new_YBpic.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_transparency].Value);
            new_YBpic.stretchimagestyle = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_stretchimagestyle].Value);
            // Convert.ToBoolean on a string accepts "True" or "False" in any letter case. Text
            // such as "1" or "yes" throws FormatException.
            new_YBpic.area_overlap_flag = Convert.ToBoolean(yb_element.Attributes[YBProgramInfoXmlString.YB_Picture_area_overlap_flag].Value);
            new_YBpic.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_Name].Value; //用于显示的软件定义的字段，硬件使用
            // The GUID is kept as text and not parsed as a Guid, so its form is not checked here.
            new_YBpic.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Picture_CsGuid].Value; //用于显示的软件定义 - 图片分区的GUID
           

            // Every child of the picture element is read as a picture unit, whatever its name. A
            // picture element with no children yields a zero-length unit array rather than null.
            int i_1 = 0;
            XmlElement element_Pictures;
            XmlNodeList nodes_picunit = yb_element.ChildNodes;
            int int_child_count_1 = nodes_picunit.Count;
            YBPicture_Unit[] yb_picunit = new YBPicture_Unit[int_child_count_1];

            //图片个数
            foreach (XmlNode node_Picepater in nodes_picunit)
            {
                //根据不同的名称初始化不同的实例
                element_Pictures = (XmlElement)node_Picepater;

                // Units sit in the array in document order. Their order attribute is parsed but
                // not used to sort them.
                yb_picunit[i_1] = new YBPicture_Unit();
                yb_picunit[i_1].csGuid = element_Pictures.Attributes[YBProgramInfoXmlString.YB_Soft_Pic_Unit_CsGuid].Value;
                yb_picunit[i_1].file = element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_file].Value;
                yb_picunit[i_1].order = Convert.ToUInt16(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_order].Value);
                // order and stay_time are UInt16 and cannot be negative, whereas the effect and
                // speed fields below are Int32.
                yb_picunit[i_1].stay_time = Convert.ToUInt16(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_stay_time].Value);
                yb_picunit[i_1].display_effects = Convert.ToInt32(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_display_effects].Value);
                yb_picunit[i_1].display_speed = Convert.ToInt32(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_display_speed].Value);
                yb_picunit[i_1].clear_effects = Convert.ToInt32(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_clear_effects].Value);
                yb_picunit[i_1].clear_speed = Convert.ToInt32(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_clear_speed].Value);
                yb_picunit[i_1].pixel_speed = Convert.ToInt32(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_pixel_speed].Value);
                // The same Boolean rule as area_overlap_flag applies, so only "True" or "False" in
                // any letter case is accepted.
                yb_picunit[i_1].transparent = Convert.ToBoolean(element_Pictures.Attributes[YBProgramInfoXmlString.YB_Pic_Unit_transparent].Value);


                i_1++;
            }
            // The unit array is attached only after every unit has been read, so a returned
            // picture always has a complete unit list.
            new_YBpic.pic_unit = yb_picunit;
            return new_YBpic;
        }

        //解析分区节点 - 视频分区
        private YBVideo YB_Get_Soft_YBVideo_By_XML_Element(XmlElement yb_element)
        {
            YBVideo new_YBvid = new YBVideo();
            // Position, size and z_order follow the picture rules: UInt16, from 0 to 65535.
            new_YBvid.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_h].Value);
            new_YBvid.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Video_path].Value;
            new_YBvid.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_w].Value);
            new_YBvid.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_x].Value);
            new_YBvid.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_y].Value);
            new_YBvid.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_z_order].Value);
            new_YBvid.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_Video_transparency].Value);
            new_YBvid.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Name].Value; //用于显示的软件定义的字段，硬件使用
            new_YBvid.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Video_CsGuid].Value; //视频分区的guid

            // This is the same child walk as for pictures. Every child element becomes a
            // YBVideo_Unit in document order, and the array length equals the child count.
            int i_1 = 0;
            XmlElement element_Video;
            XmlNodeList nodes_vidunit = yb_element.ChildNodes;

            int int_child_count_1 = nodes_vidunit.Count;
            YBVideo_Unit[] yb_vidunit = new YBVideo_Unit[int_child_count_1];

            //视频列表
            foreach (XmlNode node_Picepater in nodes_vidunit)
            {
                //根据不同的名称初始化不同的实例

                element_Video = (XmlElement)node_Picepater;
                yb_vidunit[i_1] = new YBVideo_Unit();
                yb_vidunit[i_1].csGuid = element_Video.Attributes[YBProgramInfoXmlString.YB_Soft_Video_Unit_CsGuid].Value;
                yb_vidunit[i_1].file = element_Video.Attributes[YBProgramInfoXmlString.YB_Video_Unit_file].Value;
                yb_vidunit[i_1].order = Convert.ToUInt16(element_Video.Attributes[YBProgramInfoXmlString.YB_Video_Unit_order].Value);
                // play_time is UInt16, so the largest accepted value is 65535.
                yb_vidunit[i_1].play_time = Convert.ToUInt16(element_Video.Attributes[YBProgramInfoXmlString.YB_Video_Unit_play_time].Value);
                // volume is converted to a byte, so only 0 to 255 passes. "256" or "-1" throws
                // OverflowException.
                yb_vidunit[i_1].volume = Convert.ToByte(element_Video.Attributes[YBProgramInfoXmlString.YB_Video_Unit_volume].Value);
                yb_vidunit[i_1].scale_mode = Convert.ToInt32(element_Video.Attributes[YBProgramInfoXmlString.YB_Video_Unit_scale_mode].Value);
                i_1++;
            }
            new_YBvid.video_unit = yb_vidunit;
            return new_YBvid;
        }

        //解析分区节点 - 音频分区
        private YBAudio YB_Get_Soft_YBAudio_By_XML_Element(XmlElement yb_element)
        {
            YBAudio new_YBaud = new YBAudio();
            // The audio panel reads no position or size. index and time are UInt16, volume is a
            // byte (0 to 255), and mode stays a string.
            new_YBaud.index = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_index].Value);
            new_YBaud.mode = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_mode].Value;
            new_YBaud.name = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_name].Value;
            new_YBaud.path = yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_path].Value;
            new_YBaud.time = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_time].Value);
            new_YBaud.volume = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_Audio_volume].Value);
            new_YBaud.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Name].Value; //用于显示的软件定义的字段，硬件使用
            new_YBaud.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_CsGuid].Value; //音频分区的guid


            // Every child of the audio element becomes a YBAudio_Unit in document order, with one
            // array slot per child.
            int i_1 = 0;
            XmlElement element_Audio;
            XmlNodeList nodes_audunit = yb_element.ChildNodes;
            int int_child_count_1 = nodes_audunit.Count;
            YBAudio_Unit[] yb_audiounit = new YBAudio_Unit[int_child_count_1];

            //逐音频列表
            foreach (XmlNode node_Picepater in nodes_audunit)
            {
                //根据不同的名称初始化不同的实例

                element_Audio = (XmlElement)node_Picepater;

                yb_audiounit[i_1] = new YBAudio_Unit();

                yb_audiounit[i_1].csGuid = element_Audio.Attributes[YBProgramInfoXmlString.YB_Soft_Audio_Unit_CsGuid].Value;
                yb_audiounit[i_1].file = element_Audio.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_file].Value;
                yb_audiounit[i_1].order = Convert.ToUInt16(element_Audio.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_order].Value);
                yb_audiounit[i_1].time = Convert.ToUInt16(element_Audio.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_time].Value);
                // Each unit has its own byte volume, unit_vol, read separately from the
                // panel-level volume. Both are limited to 0 to 255.
                yb_audiounit[i_1].unit_vol = Convert.ToByte(element_Audio.Attributes[YBProgramInfoXmlString.YB_Audio_Unit_unit_vol].Value);
                i_1++;
            }
            new_YBaud.audio_unit = yb_audiounit;
            return new_YBaud;
        }


        //解析分区节点 - 时钟分区
        private YBClockPanel YB_Get_Soft_YBClockPanel_By_XML_Element(XmlElement yb_element)
        {
            // The clock panel reads a fixed list of attributes with no defaults, so every one of
            // them must be present on the element.
            YBClockPanel m_YBClockPanel = new YBClockPanel();

            //背景颜色
            m_YBClockPanel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_background_color].Value;

            m_YBClockPanel.bg_pic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_bgpic].Value;
            // clockstyle and transparency are Int32, while the colour and background picture
            // fields stay strings.
            m_YBClockPanel.clockstyle = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_clockstyle].Value);
            m_YBClockPanel.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_transparency].Value);

            //文字部分的字体
            m_YBClockPanel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_clock_fontname].Value; //wavepc 里面的字体名称，硬件显示的时候是用字体名称在系统中查找字形的
            m_YBClockPanel.font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_clock_fontname_index].Value); //wavepc软件字体列表的index，用来回显上位机界面
            m_YBClockPanel.font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_size].Value);
            // At this level the bold, italic and underline flags are kept as strings. The text,
            // ymd and week font flags further down are parsed as Int32, so the two groups accept
            // different values.
            m_YBClockPanel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_bold].Value; //粗体
            m_YBClockPanel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_italic].Value; //斜体
            m_YBClockPanel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_font_underline].Value; //下划线

            m_YBClockPanel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_enable].Value; //自定义文字使能
            m_YBClockPanel.custext_context = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_context].Value; //自定义文字内容
            m_YBClockPanel.custext_fontcolor = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontcolor].Value; //自定义文字颜色
            m_YBClockPanel.custext_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontname].Value; //自定义文字字体
            // The custom text size is UInt16, and its x and y are UInt32. None of the three can be
            // negative.
            m_YBClockPanel.custext_font_size = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_fontsize].Value); //自定义文字字体大小
            m_YBClockPanel.custext_font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_bold].Value; //自定义文字字体粗体
            m_YBClockPanel.custext_font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_italic].Value; //自定义文字斜体
            m_YBClockPanel.custext_font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_font_underline].Value; //自定义文字下划线
            m_YBClockPanel.custext_x = Convert.ToUInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_x].Value); //自定义文字x坐标
            m_YBClockPanel.custext_y = Convert.ToUInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_custext_y].Value); //自定义文字y坐标

            m_YBClockPanel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_h].Value);

            m_YBClockPanel.hourhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_color].Value;

            //时针长度
            m_YBClockPanel.hourhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_length].Value) * 10);

            //时针宽度
            m_YBClockPanel.hourhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_hourhand_width].Value);

            //积分颜色
            m_YBClockPanel.integral_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_color].Value;

            // The shape and width values for the hour marks (integral), minute marks and
            // right-angle marks are all bytes, so each accepts only 0 to 255.
            m_YBClockPanel.integral_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_shape].Value);
            m_YBClockPanel.integral_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_integral_width].Value);
            m_YBClockPanel.minhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_color].Value;

            //分针长度
            m_YBClockPanel.minhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_length].Value) * 10);//分针长度

            //分针宽度
            m_YBClockPanel.minhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minhand_width].Value);

            m_YBClockPanel.minute_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_color].Value;
            m_YBClockPanel.minute_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_shape].Value);
            m_YBClockPanel.minute_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_minute_width].Value);
            m_YBClockPanel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_name].Value;
            m_YBClockPanel.rightangle_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_color].Value;
            m_YBClockPanel.rightangle_shape = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_shape].Value);
            m_YBClockPanel.rightangle_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_rightangle_width].Value);

            // The second hand colour is a raw string, like the other colours.
            m_YBClockPanel.secondhand_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_color].Value;

            //秒针长度                    
            m_YBClockPanel.secondhand_length = (int)(Convert.ToDouble(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_length].Value) * 10);

            //秒针宽度
            m_YBClockPanel.secondhand_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_secondhand_width].Value);

            // timediff_flag stays a string. The hour and minute offsets are bytes, so negative
            // text such as "-8" throws OverflowException.
            m_YBClockPanel.timediff_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_flag].Value;
            m_YBClockPanel.timediff_hour = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_hour].Value);
            m_YBClockPanel.timediff_min = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_timediff_min].Value);
            m_YBClockPanel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_w].Value);
            m_YBClockPanel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_x].Value);
            m_YBClockPanel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_y].Value);
            m_YBClockPanel.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_z_order].Value);
            m_YBClockPanel.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_Name].Value; //用于显示的软件定义的字段，硬件使用
            m_YBClockPanel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_ClockPanel_CsGuid].Value; //时钟分区的guid


            //数字部分日期和字体的属性
            m_YBClockPanel.ymd_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_enable].Value; //日期使能
            // The date format is stored both as text and as an index. Nothing here checks that the
            // two agree.
            m_YBClockPanel.ymd_format = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_format].Value;//divsrv格式化的日期
            m_YBClockPanel.ymd_format_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_format_index].Value); //divsrv里面的日期格式化index
            m_YBClockPanel.ymd_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_color].Value;//日期颜色
            // The date and week positions are Int32 and may be negative, unlike the panel's own
            // UInt16 x and y.
            m_YBClockPanel.ymd_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_x].Value);
            m_YBClockPanel.ymd_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_date_y].Value);

            // The week block follows the same pattern as the date block: an enable string, a
            // format string with its index, then colour and Int32 position.
            m_YBClockPanel.week_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_enable].Value;
            m_YBClockPanel.week_format = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_format].Value;
            m_YBClockPanel.week_format_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_format_index].Value);

            m_YBClockPanel.week_color = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_color].Value;
            m_YBClockPanel.week_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_x].Value);
            m_YBClockPanel.week_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_y].Value);

            //文字部分的字体 - divsrv
            m_YBClockPanel.text_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_name].Value; //wavepc 里面的字体名称，硬件显示的时候是用字体名称在系统中查找字形的
            // For the text, date and week fonts, the name is a string, while the name index, size
            // and style flags are all parsed as Int32.
            m_YBClockPanel.text_font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_name_index].Value); //wavepc软件字体列表的index，用来回显上位机界面
            m_YBClockPanel.text_font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_size].Value);
            m_YBClockPanel.text_font_bold = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_bold].Value); //粗体
            m_YBClockPanel.text_font_italic = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_italic].Value); //斜体
            m_YBClockPanel.text_font_underline = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_text_font_underline].Value); //下划线

            //日期部分的字体 - divsrv
            m_YBClockPanel.ymd_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_name].Value; //wavepc 里面的字体名称，硬件显示的时候是用字体名称在系统中查找字形的
            // The date font uses the same layout as the text font: a string name followed by five
            // Int32 fields.
            m_YBClockPanel.ymd_font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_name_index].Value); //wavepc软件字体列表的index，用来回显上位机界面
            m_YBClockPanel.ymd_font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_size].Value);
            m_YBClockPanel.ymd_font_bold = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_bold].Value); //粗体
            m_YBClockPanel.ymd_font_italic = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_italic].Value); //斜体
            m_YBClockPanel.ymd_font_underline = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_ymd_font_underline].Value); //下划线

            //星期部分的字体 - divsrv
            m_YBClockPanel.week_font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_name].Value; //wavepc 里面的字体名称，硬件显示的时候是用字体名称在系统中查找字形的
            // The week font uses that same layout, so "true" or an empty string in any flag throws
            // FormatException.
            m_YBClockPanel.week_font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_name_index].Value); //wavepc软件字体列表的index，用来回显上位机界面
            m_YBClockPanel.week_font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_size].Value);
            m_YBClockPanel.week_font_bold = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_bold].Value); //粗体
            m_YBClockPanel.week_font_italic = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_italic].Value); //斜体
            m_YBClockPanel.week_font_underline = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_ClockPanel_week_font_underline].Value); //下划线


            // Every child of the clock element becomes a YBClockPanel_Unit in document order, with
            // one array slot per child.
            int i_1 = 0;
            XmlElement element_ClockPanel_Unit;
            XmlNodeList nodes_clockunit = yb_element.ChildNodes;
            int int_child_count_1 = nodes_clockunit.Count;
            YBClockPanel_Unit[] ybclockunit = new YBClockPanel_Unit[int_child_count_1];

            //时钟列表
            foreach (XmlNode node_Picepater in nodes_clockunit)
            {
                //根据不同的名称初始化不同的实例

                element_ClockPanel_Unit = (XmlElement)node_Picepater;

                ybclockunit[i_1] = new YBClockPanel_Unit();
                // All ten unit attributes, including position, size and alignment, are stored as
                // raw strings. Numeric errors in them are therefore not detected during parsing.
                ybclockunit[i_1].x = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_x].Value;
                ybclockunit[i_1].y = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_y].Value;
                ybclockunit[i_1].w = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_w].Value;
                ybclockunit[i_1].h = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_h].Value;
                ybclockunit[i_1].align_h = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_align_h].Value;
                ybclockunit[i_1].align_v = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_align_v].Value;
                ybclockunit[i_1].type = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_type].Value;
                ybclockunit[i_1].color = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_color].Value;
                ybclockunit[i_1].mode = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_mode].Value;
                ybclockunit[i_1].table = element_ClockPanel_Unit.Attributes[YBProgramInfoXmlString.YB_ClockPanel_Unit_table].Value;

                i_1++;
            }
            // The units are attached last, after all the panel-level attributes have been read
            // without an exception.
            m_YBClockPanel.clock_units = ybclockunit;
            return m_YBClockPanel;
        }
    }
}
