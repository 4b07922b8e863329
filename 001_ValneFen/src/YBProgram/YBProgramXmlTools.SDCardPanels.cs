/*
 * Converts between the XML elements of an SD-card program document and in-memory panel and media
 * objects, in both directions. The two readers fill a YBCountDownPanel or a YBFontPanel from an
 * element's attributes, parsing numeric attributes with Convert. The loader opens a program XML
 * file and returns the first node matching the program path. Each builder uses the supplied
 * XmlDocument only as an element factory: it copies object fields into attributes (and, for
 * picture, video and audio, one child element per unit) and returns the element unattached, so the
 * caller must append it. Attribute names all come from YBProgramInfoXmlString, so a reader and its
 * builder agree only where both use the same key.
 */
using System;
using System.IO;
using System.Xml;

namespace ValneFen.YBProgram
{
    /// <summary>
    /// SD卡节目XML格式化处理工具类
    /// </summary>
    public partial class YBProgramXmlTools
    {
        #region
        /// <summary>
        /// 通过SD卡小节目XML节点
        /// 获取小节目倒计时面板
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBCountDownPanel YB_Get_SDCard_YBCountDownPanel_By_XML_Element(XmlElement yb_element)
        {
            // Each attribute is fetched with the indexer and then .Value, so an element missing
            // any of these keys gives a null lookup and a NullReferenceException, not a default.
            // Numeric attributes go through Convert.ToInt32: "12" becomes 12, while "12.5" or
            // "abc" throws FormatException. Flags, colours, units and dates stay as raw strings.
            // Two fields are read from keys under other names: z_index from the z_order key and
            // dayunit_enable from the day_enable key, matching what the countdown builder writes.
            // This reader and YB_Create_SDCard_CountDownPanel_Element use different sets of keys.
            // For example, font_name and count_x are read here but not written there, while
            // transparency is written there but not read here. The two methods are therefore not
            // inverses of each other.
            return new YBCountDownPanel()
            {
                bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_bg_color].Value,
                count_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_count_x].Value),
                count_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_count_y].Value),
                add_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_add_enable].Value,
                font_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_color].Value,
                font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_name].Value,
                custext_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_color].Value,
                custext_content = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_context].Value,
                custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_enable].Value,
                custext_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_x].Value),
                custext_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_y].Value),
                day_width = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_day_width].Value),
                dayunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_day_enable].Value,
                dayunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_dayunit_text].Value,
                font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_bold].Value,
                font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_italic].Value,
                font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_size].Value),
                font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_underline].Value,
                h = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_h].Value),
                hour_width = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hour_width].Value),
                hourunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hourunit_enable].Value,
                hourunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hourunit_text].Value,
                min_width = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_min_width].Value),
                minunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_minunit_enable].Value,
                minunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_minunit_text].Value,
                name = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_name].Value,
                sec_width = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_sec_width].Value),
                secunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_secunit_enable].Value,
                secunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_secunit_text].Value,
                target_date = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_target_date].Value,
                target_time = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_target_time].Value,
                time_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_time_flag].Value,
                unit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_unit_enable].Value,
                w = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_w].Value),
                x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_x].Value),
                y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_y].Value),
                z_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_z_order].Value)
            };
        }
        /// <summary>
        /// 通过SD卡小节目XML节点
        /// 获取小节目字体面板
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBFontPanel YB_Get_SDCard_YBFontPanel_By_XML_Element(XmlElement yb_element)
        {
            // Bold, italic, underline and size are parsed with Convert.ToByte, so each must be 0
            // to 255: "16" becomes 16, while "300" or "-1" throws OverflowException. The other
            // numbers are parsed as Int32. The eleven keys read here are the same eleven that
            // YB_Create_SDCard_FontPanel_Element writes, so an element that builder produced reads
            // back into equal field values.
            return new YBFontPanel()
            {
                font_bold = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_bold].Value),
                font_italic = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_italic].Value),
                font_size = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_size].Value),
                font_underline = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_underline].Value),
                fontname = yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_fontname].Value,
                h = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_h].Value),
                name = yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_name].Value,
                w = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_w].Value),
                x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_x].Value),
                y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_y].Value),
                z_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_z_index].Value),
            };
        }
        /// <summary>
        /// 通过节目列表路径获取
        /// 小节目列表节点
        /// </summary>
        /// <param name="yb_program_xml_path"></param>
        /// <returns></returns>
        private XmlElement YB_Get_Program_Element_By_Program_XML(string yb_program_xml_path)
        {
            // A missing file returns null instead of throwing, so callers must check for null
            // before using the result.
            if (!File.Exists(yb_program_xml_path))
            {
                return null;
            }
            XmlDocument yb_program_xml = new XmlDocument();
            // Loading parses the whole file; malformed XML throws XmlException, which is not
            // caught here.
            yb_program_xml.Load(yb_program_xml_path);
            XmlElement return_program_element = null;
            XmlNode mynode;
            // The path constant is evaluated as XPath against the loaded document, and only the
            // first matching node is taken.
            mynode = yb_program_xml.SelectSingleNode(YBProgramInfoXmlString.YB_Program_Program);
            if (mynode != null)
            {
                // The cast assumes the match is an element; if the expression selected an
                // attribute or a text node, this would throw InvalidCastException.
                return_program_element = (XmlElement)mynode;
            }
            // Null here means the file exists but nothing matched. The returned element still
            // belongs to the document loaded above, so it has to be imported before it can be
            // appended into another XmlDocument.
            return return_program_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的图片
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_picture"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_Picture_Element(XmlDocument yb_program_xml, YBPicture yb_picture)
        {
            // Stays 0 when pic_unit is null, so a picture with no unit array still produces a
            // valid element with no children.
            int pic_unit_count = 0;
            // CreateElement makes the node owned by yb_program_xml but not attached to it; only
            // the caller's AppendChild puts it into the tree.
            XmlElement yb_pic_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Picture_Picture);
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_z_order, yb_picture.z_order.ToString());
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_x, yb_picture.x.ToString());
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_y, yb_picture.y.ToString());
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_w, yb_picture.w.ToString());
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_h, yb_picture.h.ToString());
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_path, yb_picture.path);
            // Transparency is not written as the raw field value but as the string
            // YB_Convert_Transparency returns.
            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_transparency, YB_Convert_Transparency(yb_picture.transparency));

            yb_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_window_type, yb_picture.window_type.ToString());

            if (yb_picture.pic_unit != null)
            {
                pic_unit_count = yb_picture.pic_unit.Length;
            }
            // The array only holds references while the loop runs; each element is also appended
            // to the picture, so the array itself is never returned.
            XmlElement[] yb_pic_unit_element = new XmlElement[pic_unit_count];
            // Units are appended in array index order; the order attribute is written as data but
            // is not used to sort them here.
            for (int i = 0; i < pic_unit_count; i++)
            {
                YBPicture_Unit pic_unit = yb_picture.pic_unit[i];
                yb_pic_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Pic_Unit_pic_unit);
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_file, pic_unit.file);
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_stay_time, pic_unit.stay_time.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_order, pic_unit.order.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_display_effects, pic_unit.display_effects.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_display_speed, pic_unit.display_speed.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_clear_effects, pic_unit.clear_effects.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_clear_speed, pic_unit.clear_speed.ToString());
                yb_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_pixel_speed, pic_unit.pixel_speed.ToString());
                // Setting InnerText to an empty string adds an empty text child, so the unit is
                // written with a separate closing tag instead of as a self-closing tag.
                yb_pic_unit_element[i].InnerText = "";
                // Children are attached to the picture element, not to the document, so they
                // travel with it when the caller appends the picture.
                yb_pic_element.AppendChild(yb_pic_unit_element[i]);
            }
            // Returned detached, and its children are already attached. Appending it twice to
            // different parents would move it rather than copy it.
            return yb_pic_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的视频
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_video"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_Video_Element(XmlDocument yb_program_xml, YBVideo yb_video)
        {
            // Stays 0 when video_unit is null, which gives a video element with no unit children
            // rather than an exception.
            int video_unit_count = 0;
            // The element is owned by yb_program_xml but left unattached for the caller to place.
            XmlElement yb_video_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Video_video);
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_x, yb_video.x.ToString());
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_y, yb_video.y.ToString());
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_w, yb_video.w.ToString());
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_h, yb_video.h.ToString());
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_path, yb_video.path);
            // Uses the same transparency conversion as the picture and panel builders, so these
            // attributes share one string format.
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_transparency, YB_Convert_Transparency(yb_video.transparency));
            yb_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_z_order, yb_video.z_order.ToString());
            if (yb_video.video_unit != null)
            {
                video_unit_count = yb_video.video_unit.Length;
            }
            XmlElement[] yb_video_unit_element = new XmlElement[video_unit_count];
            // One video unit child is made per array entry, in index order. With three entries,
            // the video element ends up with three children in positions 0, 1 and 2.
            for (int i = 0; i < video_unit_count; i++)
            {
                YBVideo_Unit video_unit = yb_video.video_unit[i];
                yb_video_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Video_Unit_video_unit);
                yb_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_file, video_unit.file);
                yb_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_play_time, video_unit.play_time.ToString());
                yb_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_order, video_unit.order.ToString());
                yb_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_volume, video_unit.volume.ToString());
                yb_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_scale_mode, video_unit.scale_mode.ToString());
                // The empty text child makes each unit serialize with an explicit end tag, as with
                // picture units.
                yb_video_unit_element[i].InnerText = "";
                yb_video_element.AppendChild(yb_video_unit_element[i]);
            }
            return yb_video_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的音频
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_audio"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_Audio_Element(XmlDocument yb_program_xml, YBAudio yb_audio)
        {
            // Defaults to no children when audio_unit is null.
            int audio_unit_count = 0;
            XmlElement yb_audio_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Audio_audio);
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_index, yb_audio.index.ToString());
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_name, yb_audio.name);
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_path, yb_audio.path);
            // The string fields name, path and mode are written as they are, with no conversion,
            // while index, time and volume are turned into text with ToString.
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_mode, yb_audio.mode);
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_time, yb_audio.time.ToString());
            yb_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_volume, yb_audio.volume.ToString());
            if (yb_audio.audio_unit != null)
            {
                audio_unit_count = yb_audio.audio_unit.Length;
            }
            XmlElement[] yb_audio_unit_element = new XmlElement[audio_unit_count];
            // Each audio unit becomes a child element in array order, carrying its file, time,
            // order and unit volume.
            for (int i = 0; i < audio_unit_count; i++)
            {
                YBAudio_Unit audio_unit = yb_audio.audio_unit[i];
                yb_audio_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Audio_Unit_audio_unit);
                yb_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_file, audio_unit.file);
                yb_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_time, audio_unit.time.ToString());
                yb_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_order, audio_unit.order.ToString());
                yb_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_unit_vol, audio_unit.unit_vol.ToString());
                // An empty text child is added so the unit element is not self-closing.
                yb_audio_unit_element[i].InnerText = "";
                yb_audio_element.AppendChild(yb_audio_unit_element[i]);
            }
            return yb_audio_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的时钟面板
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_clockpane"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_ClockPanel_Element(XmlDocument yb_program_xml, YBClockPanel yb_clockpane)
        {
            // A clock panel has no children. Every value is a flat attribute on this single
            // element.
            XmlElement yb_clockpanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_ClockPanel_clockpanel);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_z_order, yb_clockpane.z_order.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_name, yb_clockpane.name);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_x, yb_clockpane.x.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_y, yb_clockpane.y.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_w, yb_clockpane.w.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_h, yb_clockpane.h.ToString());
            // The bgpng_file field is stored under the bgpic key, and matrix_file is stored
            // further down under the matrix_path key.
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_bgpic, yb_clockpane.bgpng_file);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_background_color, yb_clockpane.bg_color);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_transparency, YB_Convert_Transparency(yb_clockpane.transparency));
            // Hand lengths are divided by 10.0 before writing, so a stored 55 is written as 5.5.
            // Because the result is a double formatted with ToString, the decimal separator
            // follows the current culture: 5.5 becomes "5,5" under a comma-decimal culture.
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_length, (yb_clockpane.hourhand_length / 10.0).ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_width, yb_clockpane.hourhand_width.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_color, yb_clockpane.hourhand_color);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_length, (yb_clockpane.minhand_length / 10.0).ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_width, yb_clockpane.minhand_width.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_color, yb_clockpane.minhand_color);
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_length, (yb_clockpane.secondhand_length / 10.0).ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_width, yb_clockpane.secondhand_width.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_color, yb_clockpane.secondhand_color);
            // The time-difference flag, hours and minutes are all written with ToString, which
            // differs from the time panel, where the flag is written directly as a string.
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_flag, yb_clockpane.timediff_flag.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_hour, yb_clockpane.timediff_hour.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_min, yb_clockpane.timediff_min.ToString());
            yb_clockpanel_element.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_matrix_path, yb_clockpane.matrix_file);
            return yb_clockpanel_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的时间面板
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_timepanel"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_TimePanel_Element(XmlDocument yb_program_xml, YBTimePanel yb_timepanel)
        {
            // The name attribute is taken from soft_name, not from a name field.
            XmlElement yb_timepanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_TimePanel_timepanel);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_z_index, yb_timepanel.z_index.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_name, yb_timepanel.soft_name);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_x, yb_timepanel.x.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_y, yb_timepanel.y.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_w, yb_timepanel.w.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_h, yb_timepanel.h.ToString());
            // timediff_flag is assigned as a string with no conversion, while the hour and minute
            // offsets go through ToString.
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_flag, yb_timepanel.timediff_flag);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_hour, yb_timepanel.timediff_hour.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_min, yb_timepanel.timediff_min.ToString());
            // Transparency goes through the shared conversion helper before it is written.
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_transparency, YB_Convert_Transparency(yb_timepanel.transparency));
            // The bgpng_file field is stored under the bg_pic key, and matrix_file is stored under
            // the matrix_path key.
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_bg_pic, yb_timepanel.bgpng_file);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_matrix_path, yb_timepanel.matrix_file);
            return yb_timepanel_element;
        }

        /// <summary>
        /// Builds an element from a YBLuarPanel using the time panel's tag name and time-panel
        /// attribute keys. The result therefore has the same name and attributes as the output of
        /// YB_Create_SDCard_TimePanel_Element, and nothing in the XML shows which panel type it
        /// came from. The z_order field is written under the time panel's z_index key, and the name
        /// is taken from name rather than soft_name.
        /// </summary>
        private XmlElement YB_Create_SDCard_LuarPanel_Element(XmlDocument yb_program_xml, YBLuarPanel yb_luarpanel)
        {
            XmlElement yb_timepanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_TimePanel_timepanel);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_z_index, yb_luarpanel.z_order.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_name, yb_luarpanel.name);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_x, yb_luarpanel.x.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_y, yb_luarpanel.y.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_w, yb_luarpanel.w.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_h, yb_luarpanel.h.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_flag, yb_luarpanel.timediff_flag);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_hour, yb_luarpanel.timediff_hour.ToString());
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_min, yb_luarpanel.timediff_min.ToString());
            // Transparency is converted the same way as for the time panel, so both produce the
            // same attribute format.
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_transparency, YB_Convert_Transparency(yb_luarpanel.transparency));
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_bg_pic, yb_luarpanel.bgpng_file);
            yb_timepanel_element.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_matrix_path, yb_luarpanel.matrix_file);
            return yb_timepanel_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的倒计时面板
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_countdownpanel"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_CountDownPanel_Element(XmlDocument yb_program_xml, YBCountDownPanel yb_countdownpanel)
        {
            // z_index is written under the z_order key, mirroring the reader above, which reads
            // z_index back from that key.
            XmlElement yb_countdownpanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_z_order, yb_countdownpanel.z_index.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_name, yb_countdownpanel.name);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_x, yb_countdownpanel.x.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_y, yb_countdownpanel.y.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_w, yb_countdownpanel.w.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_h, yb_countdownpanel.h.ToString());

            // The converted transparency written here is not read by
            // YB_Get_SDCard_YBCountDownPanel_By_XML_Element.
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_transparency, YB_Convert_Transparency(yb_countdownpanel.transparency));

            // add_enable, unit_enable and time_flag are string fields written as they are.
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_add_enable, yb_countdownpanel.add_enable);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_unit_enable, yb_countdownpanel.unit_enable);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_time_flag, yb_countdownpanel.time_flag);

            // Each time unit is written as a pair: its width as a number and its enable flag as a
            // string. dayunit_enable goes under the day_enable key, which is the same key the
            // reader uses.
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_day_width, yb_countdownpanel.day_width.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_day_enable, yb_countdownpanel.dayunit_enable);

            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_hour_width, yb_countdownpanel.hour_width.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_hourunit_enable, yb_countdownpanel.hourunit_enable);

            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_min_width, yb_countdownpanel.min_width.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_minunit_enable, yb_countdownpanel.minunit_enable);

            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_sec_width, yb_countdownpanel.sec_width.ToString());
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_secunit_enable, yb_countdownpanel.secunit_enable);

            // Target date and time are written as stored strings, with no parsing or format check.
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_target_date, yb_countdownpanel.target_date);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_target_time, yb_countdownpanel.target_time);

            // bgpng_file and matrix_file are stored under the bg_pic and matrix_path keys.
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_bg_pic, yb_countdownpanel.bgpng_file);
            yb_countdownpanel_element.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_matrix_path, yb_countdownpanel.matrix_file);
            // The empty text child makes the panel serialize with an explicit end tag.
            yb_countdownpanel_element.InnerText = "";
            return yb_countdownpanel_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的传感器面板
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_sensorpanel"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_SensorPanel_Element(XmlDocument yb_program_xml, YBSensorPanel yb_sensorpanel)
        {
            // Every sensor setting is written as a flat attribute; there are no child elements.
            XmlElement yb_sensorpanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_SensorPanel_sensorpanel);
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_name, yb_sensorpanel.name);
            // The GUID is taken from the csGuid string field as it is.
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_csguid, yb_sensorpanel.csGuid);
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_z_order, yb_sensorpanel.z_order.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_x, yb_sensorpanel.x.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_y, yb_sensorpanel.y.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_w, yb_sensorpanel.w.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_h, yb_sensorpanel.h.ToString());
            // Board address, address type, update frequency, device type and protocol version are
            // all converted with ToString, so their text follows each field's own type formatting.
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_boardAddr, yb_sensorpanel.boardAddr.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_sensorAddrType, yb_sensorpanel.sensorAddrType.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_updateFrequency, yb_sensorpanel.updateFrequency.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_deviceType, yb_sensorpanel.deviceType.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_protocolVer, yb_sensorpanel.protocolVer.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_unitType, yb_sensorpanel.unitType.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_showUnit, yb_sensorpanel.showUnit.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_significantDigits, yb_sensorpanel.significantDigits.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_physicalType, yb_sensorpanel.physicalType.ToString());
            // Correction, threshold mode and threshold are written with ToString.
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_correction, yb_sensorpanel.correction.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_thresh_mode, yb_sensorpanel.thresh_mode.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_thresh, yb_sensorpanel.thresh.ToString());
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_bg_pic, yb_sensorpanel.bg_pic);
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_matrix_path, yb_sensorpanel.matrix_path);
            // Unlike the other panels and media, transparency here is written with ToString
            // instead of YB_Convert_Transparency, so its attribute text can differ in format from
            // theirs.
            yb_sensorpanel_element.SetAttribute(YBProgramInfoXmlString.YB_SensorPanel_transparency, yb_sensorpanel.transparency.ToString());
            return yb_sensorpanel_element;
        }
        /// <summary>
        /// 创建SD卡小节目里面的字体面板
        /// </summary>
        /// <param name="yb_program_xml"></param>
        /// <param name="yb_fontpanel"></param>
        /// <returns></returns>
        private XmlElement YB_Create_SDCard_FontPanel_Element(XmlDocument yb_program_xml, YBFontPanel yb_fontpanel)
        {
            // Writes the same eleven keys that YB_Get_SDCard_YBFontPanel_By_XML_Element reads, so
            // its output can be parsed back by that reader.
            XmlElement yb_fontpanel_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_FontPanel_fontpanel);
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_z_index, yb_fontpanel.z_index.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_name, yb_fontpanel.name);
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_x, yb_fontpanel.x.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_y, yb_fontpanel.y.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_w, yb_fontpanel.w.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_h, yb_fontpanel.h.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_fontname, yb_fontpanel.fontname);
            // font_size and the three style flags are written with ToString. The reader parses
            // them as bytes, so values must stay within 0 to 255 for a round trip.
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_size, yb_fontpanel.font_size.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_bold, yb_fontpanel.font_bold.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_italic, yb_fontpanel.font_italic.ToString());
            yb_fontpanel_element.SetAttribute(YBProgramInfoXmlString.YB_FontPanel_font_underline, yb_fontpanel.font_underline.ToString());
            // The empty text child makes the font panel serialize with an explicit end tag.
            yb_fontpanel_element.InnerText = "";
            return yb_fontpanel_element;
        }
        #endregion
    }
}
