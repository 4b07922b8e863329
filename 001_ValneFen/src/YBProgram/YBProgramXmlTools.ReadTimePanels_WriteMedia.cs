/*
 * Reads the attributes of panel XML elements into time, countdown, calendar, sensor and
 * single-line text panel objects. It also builds picture, video and audio XML elements from media
 * objects, adding one child element per unit. Every value is looked up by a key constant from
 * YBProgramInfoXmlString, and numeric values are converted with Convert. A missing attribute, or a
 * number that is unparsable or out of range, therefore makes a read throw instead of returning a
 * partly filled object. The writers create their elements through the caller's XmlDocument and
 * return them unattached, so the caller has to append each one to a parent.
 */
using System;
using System.Xml;
using System.Windows;
using System.Drawing.Design;
using System.Windows.Forms;
using System.IO.Ports;

namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// 根据传入的XMl节点信息获取时间框参数对象
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBTimePanel YB_Get_Soft_YBTimePanel_By_XML_Element(XmlElement yb_element)
        {
            // Each field is filled straight from an attribute of the element. Attributes[key]
            // yields null when the key is absent, so .Value then throws NullReferenceException and
            // no panel is returned. Flag, color and format settings are kept as the raw attribute
            // string, with no parsing or checking here.
            YBTimePanel ret_yb_time_panel = new YBTimePanel();
            ret_yb_time_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_name].Value;
            // Convert.ToUInt16 accepts only 0 to 65535. A value such as "-1" or "70000" throws
            // OverflowException, and a non-numeric one throws FormatException, so z_index, x, y, w
            // and h in the file must be non-negative whole numbers.
            ret_yb_time_panel.z_index = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_z_index].Value);
            ret_yb_time_panel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_x].Value);
            ret_yb_time_panel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_y].Value);
            ret_yb_time_panel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_w].Value);
            ret_yb_time_panel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_h].Value);
            ret_yb_time_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_name].Value;
            // The font index goes through Convert.ToInt32, so unlike the position and size fields
            // above it may be negative.
            ret_yb_time_panel.font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_name_index].Value);
            // font_size is UInt16 here and in the calendar panel, but a byte in the countdown and
            // text panels, so the same size value can load in one panel type and fail in another.
            ret_yb_time_panel.font_size = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_size].Value);
            ret_yb_time_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_bold].Value;
            ret_yb_time_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_italic].Value;
            ret_yb_time_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_underline].Value;
            ret_yb_time_panel.font_align = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_font_align].Value;
            ret_yb_time_panel.text_multiline = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_text_multiline].Value;
            ret_yb_time_panel.custext_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_custext_color].Value;
            ret_yb_time_panel.custext_context = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_custext_context].Value;
            ret_yb_time_panel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_custext_enable].Value;
            ret_yb_time_panel.date_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_date_color].Value;
            ret_yb_time_panel.date_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_date_enable].Value;
            ret_yb_time_panel.date_format = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_date_format].Value;
            ret_yb_time_panel.time_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_time_color].Value;
            ret_yb_time_panel.time_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_time_enable].Value;
            ret_yb_time_panel.time_format = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_time_format].Value;
            ret_yb_time_panel.week_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_week_color].Value;
            ret_yb_time_panel.week_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_week_enable].Value;
            ret_yb_time_panel.week_format = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_week_format].Value;
            ret_yb_time_panel.timediff_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_flag].Value;
            // The offset hour and minute are parsed as bytes (0 to 255), so "-8" throws
            // OverflowException and these values cannot carry a sign. timediff_flag, read as a
            // string just above, is the only other offset field.
            ret_yb_time_panel.timediff_hour = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_hour].Value);
            ret_yb_time_panel.timediff_min = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_timediff_min].Value);
            ret_yb_time_panel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_bg_color].Value;
            // transparency is parsed as Int32 without any range check, so any integer, including
            // negatives, is accepted.
            ret_yb_time_panel.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_transparency].Value);

            //获取Soft-time
            ret_yb_time_panel.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_Name].Value;
            // If this attribute is absent the method throws here, after all the display settings
            // above have already been parsed. The partly filled object is then discarded.
            ret_yb_time_panel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_TimePanel_CsGuid].Value;

            // t_index advances in step with the foreach, so each unit keeps the document position
            // of its child element.
            int t_index = 0;
            XmlElement t_element;
            // ChildNodes counts every child node, not only elements, and the units array is sized
            // from that count. For an element with three unit children the array has length 3 and
            // t_index ends at 3; with no children the panel gets an empty array, not null.
            XmlNodeList childNodes = yb_element.ChildNodes;
            int  childNodesCount = childNodes.Count;

            YBTimePanel_Unit[] time_units = new YBTimePanel_Unit[childNodesCount];

	        foreach(XmlNode childNode in childNodes) {
		        // The cast assumes each child is an element. A comment node, or a whitespace node
		        // kept in a document loaded with PreserveWhitespace, throws InvalidCastException
		        // here.
		        t_element = (XmlElement)childNode;
                time_units[t_index] = new YBTimePanel_Unit();
                // Unit geometry, alignment, type, color, mode and table are all stored as raw
                // strings with no numeric conversion. A malformed number therefore passes through
                // this method unchanged, and only a missing attribute makes it fail.
                time_units[t_index].x = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_x].Value;        
                time_units[t_index].y = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_y].Value;
                time_units[t_index].w = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_w].Value;
                time_units[t_index].h = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_h].Value;
                time_units[t_index].align_h = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_align_h].Value;
                time_units[t_index].align_v = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_align_v].Value;
                time_units[t_index].type = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_type].Value;
                time_units[t_index].color = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_color].Value;
                time_units[t_index].mode = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_mode].Value;
                time_units[t_index].table = t_element.Attributes[YBProgramInfoXmlString.YB_TimePanel_Unit_table].Value;
                t_index++;
            }
            // The array is assigned even when it is empty, so a panel produced here always has a
            // non-null time_units.
            ret_yb_time_panel.time_units = time_units;
            return ret_yb_time_panel;
        }
        /// <summary>
        /// 根据传入的XMl节点信息获取倒计时框参数对象
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBCountDownPanel YB_Get_Soft_YBCountDownPanel_By_XML_Element(XmlElement yb_element)
        {
            // There are no child elements to read here. Every field comes from an attribute of the
            // element itself, and any missing attribute throws.
            YBCountDownPanel yb_countdown_panel = new YBCountDownPanel();
            // count_x and count_y are parsed as Int32, so they may be negative. The panel's x, y,
            // w and h further down use UInt16 and reject negatives.
            yb_countdown_panel.count_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_count_x].Value);
            yb_countdown_panel.count_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_count_y].Value);
            yb_countdown_panel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_bg_color].Value;
            // transparency is an Int32 with no range check, the same as in the time panel.
            yb_countdown_panel.transparency =Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_transparency].Value);
            yb_countdown_panel.add_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_add_enable].Value;
            yb_countdown_panel.font_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_color].Value;
            yb_countdown_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_name].Value;
            yb_countdown_panel.font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_name_index].Value);
            yb_countdown_panel.custext_color = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_color].Value;
            // custext_content is filled from the key named custext_context, and dayunit_enable
            // below from the key named day_enable. Anyone renaming keys or fields must keep these
            // pairings.
            yb_countdown_panel.custext_content = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_context].Value;
            yb_countdown_panel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_enable].Value;
            yb_countdown_panel.custext_x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_x].Value);
            yb_countdown_panel.custext_y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_custext_y].Value);
            // Each unit width (day, hour, minute, second) is a byte, so a width above 255 in the
            // file throws OverflowException.
            yb_countdown_panel.day_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_day_width].Value);
            yb_countdown_panel.dayunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_day_enable].Value;
            yb_countdown_panel.dayunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_dayunit_text].Value;
            yb_countdown_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_bold].Value;
            yb_countdown_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_italic].Value;
            // Here font_size is a byte, while the time and calendar panels read it as UInt16. A
            // size of 300 loads there but throws OverflowException here.
            yb_countdown_panel.font_size = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_size].Value);
            yb_countdown_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_underline].Value;
            yb_countdown_panel.font_align = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_font_align].Value;
            yb_countdown_panel.text_multiline = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_text_multiline].Value;
            // h, w, x and y are read out of alphabetical-ish key order, but each is converted
            // independently, so the order of these lines does not affect the result.
            yb_countdown_panel.h =Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_h].Value);
            yb_countdown_panel.hour_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hour_width].Value);
            yb_countdown_panel.hourunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hourunit_enable].Value;
            yb_countdown_panel.hourunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_hourunit_text].Value;
            yb_countdown_panel.min_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_min_width].Value);
            yb_countdown_panel.minunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_minunit_enable].Value;
            yb_countdown_panel.minunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_minunit_text].Value;
            yb_countdown_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_name].Value;
            yb_countdown_panel.sec_width = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_sec_width].Value);
            yb_countdown_panel.secunit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_secunit_enable].Value;
            yb_countdown_panel.secunit_text = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_secunit_text].Value;
            // Target date, target time and time_flag stay as strings, and their format is not
            // checked in this method.
            yb_countdown_panel.target_date = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_target_date].Value;
            yb_countdown_panel.target_time = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_target_time].Value;
            yb_countdown_panel.time_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_time_flag].Value;
            yb_countdown_panel.unit_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_unit_enable].Value;
            yb_countdown_panel.w =Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_w].Value);
            yb_countdown_panel.x =Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_x].Value);
            yb_countdown_panel.y =Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_y].Value);
            // The z_index field is filled from the key named z_order.
            yb_countdown_panel.z_index=Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_CountDownPanel_z_order].Value);
            // The soft name and csGuid are read last. Because the attributes are read one after
            // another, a missing one still aborts the whole read.
            yb_countdown_panel.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name].Value;
            yb_countdown_panel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_CountDownPanel_CsGuid].Value;
            return yb_countdown_panel;
        }
        /// <summary>
        /// 根据传入的XMl节点信息获取萬年历框参数对象
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBLuarPanel YB_Get_Soft_YBLuarPanel_By_XML_Element(XmlElement yb_element)
        {
            // Reads the same layout and text settings as the time panel, plus an enable value and
            // a color for the heavenly, luar and solar parts. No child elements are processed.
            YBLuarPanel yb_luar_panel = new YBLuarPanel();
            yb_luar_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_name].Value;
            // The z_order field is read from the key named z_index, the reverse of the countdown
            // panel's pairing.
            yb_luar_panel.z_order = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_z_index].Value);
            yb_luar_panel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_x].Value);
            yb_luar_panel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_y].Value);
            yb_luar_panel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_w].Value);
            yb_luar_panel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_h].Value);
            yb_luar_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_name].Value;
            yb_luar_panel.font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_name_index].Value);
            yb_luar_panel.font_size = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_size].Value);
            yb_luar_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_bold].Value;
            yb_luar_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_italic].Value;
            yb_luar_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_underline].Value;
            yb_luar_panel.font_align = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_font_align].Value;
            // text_multiline and the font style values stay strings, exactly as in the time panel
            // reader.
            yb_luar_panel.text_multiline = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_text_multiline].Value;
            yb_luar_panel.custext_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_custext_color].Value;
            yb_luar_panel.custext_context = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_custext_context].Value;
            yb_luar_panel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_custext_enable].Value;
            yb_luar_panel.date_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_date_color].Value;
            yb_luar_panel.date_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_date_enable].Value;
            yb_luar_panel.date_format = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_date_format].Value;
            yb_luar_panel.time_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_time_color].Value;
            yb_luar_panel.time_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_time_enable].Value;
            yb_luar_panel.time_format = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_time_format].Value;
            yb_luar_panel.timediff_flag = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_timediff_flag].Value;
            // As in the time panel, the offset parts are bytes and cannot be negative; the sign,
            // if any, is only in the timediff_flag string.
            yb_luar_panel.timediff_hour = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_timediff_hour].Value);
            yb_luar_panel.timediff_min = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_timediff_min].Value);
            yb_luar_panel.bg_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_bg_color].Value;
            yb_luar_panel.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_transparency].Value);
            // These three enable values are parsed as Int32, whereas the date, time and
            // custom-text enable values above stay strings. These attributes must therefore hold
            // an integer string, or the read throws FormatException.
            yb_luar_panel.heavenly_enable = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_heavenly_enable].Value);
            yb_luar_panel.heavenly_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_heavenly_color].Value;
            yb_luar_panel.luar_enable = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_luar_enable].Value);
            yb_luar_panel.luar_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_luar_color].Value;
            yb_luar_panel.solar_enable = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_solar_enable].Value);
            yb_luar_panel.solar_color = yb_element.Attributes[YBProgramInfoXmlString.YB_LuarPanel_solar_color].Value;

            //获取Soft-time
            yb_luar_panel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_LuarPanel_CsGuid].Value;

            // Only csGuid is taken from the soft attributes here, so an element without a soft
            // name attribute still loads.
            return yb_luar_panel;
        }
        /// <summary>
        /// 根据传入的XMl节点信息获取传感器框参数对象
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBSensorPanel YB_Get_Soft_YBSensorPanel_By_XML_Element(XmlElement yb_element)
        {
            // Numeric sensor settings are read as Int32, so negative values parse, unlike the
            // UInt16 geometry of the time, countdown and calendar panels.
            YBSensorPanel yb_sensor_panel = new YBSensorPanel();
            yb_sensor_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_name].Value;
            // csGuid is read second, before the geometry, and its key is a SensorPanel constant
            // rather than a Soft_ key.
            yb_sensor_panel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_csguid].Value;
            yb_sensor_panel.z_order = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_z_order].Value);
            yb_sensor_panel.x = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_x].Value);
            yb_sensor_panel.y = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_y].Value);
            yb_sensor_panel.w = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_w].Value);
            yb_sensor_panel.h = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_h].Value);
            yb_sensor_panel.font_name = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_name].Value;
            yb_sensor_panel.font_name_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_name_index].Value);
            yb_sensor_panel.font_size = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_size].Value);
            yb_sensor_panel.font_bold = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_bold].Value;
            yb_sensor_panel.font_italic = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_italic].Value;
            yb_sensor_panel.font_underline = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_font_underline].Value;
            // normalcolor and thresholdcolor are filled from the keys named normal_color and
            // alarm_color.
            yb_sensor_panel.normalcolor = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_normal_color].Value;
            yb_sensor_panel.thresholdcolor = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_alarm_color].Value;
            // boardAddr and sensorAddrType stay strings, while their index fields next to them are
            // parsed as Int32.
            yb_sensor_panel.boardAddr = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_boardAddr].Value;
            yb_sensor_panel.boardAddrIndex = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_boardAddrIndex].Value);
            yb_sensor_panel.sensorAddrType = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_sensorAddrType].Value;
            yb_sensor_panel.sensorAddrIndex = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_sensorAddrIndex].Value);
            yb_sensor_panel.sensorTypeIndex = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_sensorTypeIndex].Value);
            yb_sensor_panel.updateFrequency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_updateFrequency].Value);
            yb_sensor_panel.deviceType = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_deviceType].Value;
            yb_sensor_panel.protocolVer = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_protocolVer].Value;
            yb_sensor_panel.unitType = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_unitType].Value);
            yb_sensor_panel.showUnit = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_showUnit].Value);
            yb_sensor_panel.significantDigits = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_significantDigits].Value);
            yb_sensor_panel.physicalType = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_physicalType].Value);
            yb_sensor_panel.value_width = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_value_width].Value);
            // Convert.ToSingle parses with the current culture. A correction written as "0.5"
            // reads as 0.5 where the decimal separator is a dot, but where it is a comma it may
            // throw or yield a different number.
            yb_sensor_panel.correction = Convert.ToSingle(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_correction].Value);
            yb_sensor_panel.thresh_mode = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_thresh_mode].Value);
            // thresh is Int32 even though correction is a float, so a threshold with a fractional
            // part such as "2.5" throws FormatException.
            yb_sensor_panel.thresh = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_thresh].Value);
            // bg_pic and matrix_path are stored as given; nothing here checks that the paths
            // exist.
            yb_sensor_panel.bg_pic = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_bg_pic].Value;
            yb_sensor_panel.matrix_path = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_matrix_path].Value;
            yb_sensor_panel.transparency = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_transparency].Value);
            // The attribute must first parse as Int32. The number is then passed to
            // YBLedFormPubMethod.YB_Convert_Int32_To_SensorPanelType, and its result becomes the
            // panel type.
            yb_sensor_panel.sensorPanelType =YBLedFormPubMethod. YB_Convert_Int32_To_SensorPanelType(Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_sensorPanelType].Value));
            yb_sensor_panel.custext_enable = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_custext_enable].Value;
            yb_sensor_panel.custext_context = yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_custext_context].Value;
            // unit_index and unit_scale are the last reads. Any failure before them leaves the
            // method without returning a panel.
            yb_sensor_panel.unit_index = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_unit_index].Value);
            yb_sensor_panel.unit_scale = Convert.ToInt32(yb_element.Attributes[YBProgramInfoXmlString.YB_SensorPanel_unit_scale].Value);
            return yb_sensor_panel;
        }
        /// <summary>
        /// 根据传入的XMl节点信息获取单行字体框参数对象
        /// </summary>
        /// <param name="yb_element"></param>
        /// <returns></returns>
        private YBFontPanel YB_Get_Soft_YBFontPanel_By_XML_Element(XmlElement yb_element)
        {
            // Unlike the other panels, bold, italic and underline are parsed as bytes. These
            // attributes must be numeric strings from 0 to 255, and a word value throws
            // FormatException.
            YBFontPanel yb_text_panel = new YBFontPanel();
            yb_text_panel.font_bold = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_bold].Value);
            yb_text_panel.font_italic = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_italic].Value);
            yb_text_panel.font_size = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_size].Value);
            yb_text_panel.font_underline = Convert.ToByte(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_font_underline].Value);
            yb_text_panel.fontname = yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_fontname].Value;
            // Geometry and z_index use UInt16, so negative or oversized values throw, as in the
            // time panel.
            yb_text_panel.h = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_h].Value);
            yb_text_panel.name = yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_name].Value;
            yb_text_panel.w = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_w].Value);
            yb_text_panel.x = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_x].Value);
            yb_text_panel.y = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_y].Value);
            yb_text_panel.z_index = Convert.ToUInt16(yb_element.Attributes[YBProgramInfoXmlString.YB_FontPanel_z_index].Value);

            //获取Soft-text
            yb_text_panel.soft_name = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_Name].Value;
            // Only layout, font and soft attributes are read. No color, text content or child
            // units are set on this panel here.
            yb_text_panel.csGuid = yb_element.Attributes[YBProgramInfoXmlString.YB_Soft_FontPanel_CsGuid].Value;
            return yb_text_panel;
        }

        /// <summary>
        /// 创建Picture XMl节点元素
        /// </summary>
        /// <param name="yb_program_xml">XMl文档对象</param>
        /// <param name="yb_picture">参数对象</param>
        /// <returns></returns>
        private XmlElement YB_Create_Soft_Picture_Element(XmlDocument yb_program_xml, YBPicture yb_picture)
        {
            // The element is created by the given document, so it belongs to that document, but it
            // is returned detached. The caller must append it to a parent for it to appear in the
            // saved XML.
            int temp_pic_unit_count = 0;
            XmlElement temp_pic_element;

            temp_pic_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Picture_Picture);
            // Numeric fields are written with ToString(), while path and mode are written as they
            // stand.
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_z_order, yb_picture.z_order.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_x, yb_picture.x.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_y, yb_picture.y.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_w, yb_picture.w.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_h, yb_picture.h.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_path, yb_picture.path);
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_time, yb_picture.time.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_mode, yb_picture.mode);
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_type, yb_picture.type.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_window_type, yb_picture.window_type.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_transparency, yb_picture.transparency.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_stretchimagestyle, yb_picture.stretchimagestyle.ToString());
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Picture_area_overlap_flag, yb_picture.area_overlap_flag.ToString());

            //创建Soft_Picture信息
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Picture_Name, yb_picture.soft_name);
            // The soft name and csGuid are written as attributes of the same element, alongside
            // the display attributes.
            temp_pic_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Picture_CsGuid, yb_picture.csGuid);
          

            // When pic_unit is null the element is returned without children. An empty array gives
            // the same result, because the loop runs zero times.
            if (yb_picture.pic_unit != null)
            {
                temp_pic_unit_count = yb_picture.pic_unit.Length;
                // temp_pic_unit_element only holds references during the loop. The children are
                // attached with AppendChild in array order, so for two units the element ends with
                // the pic_unit[0] child followed by the pic_unit[1] child.
                XmlElement[] temp_pic_unit_element = new XmlElement[temp_pic_unit_count];
                YBPicture_Unit temp_yb_picture_unit;
                for (int i = 0; i < temp_pic_unit_count; i++)
                {
                    temp_yb_picture_unit = yb_picture.pic_unit[i];
                    temp_pic_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Pic_Unit_pic_unit);

                    //创建Soft_image_unit信息
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Pic_Unit_CsGuid, temp_yb_picture_unit.csGuid);

                    // csGuid is set before the other unit attributes, so SetAttribute places it
                    // first in the element's attribute list.
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_file, temp_yb_picture_unit.file);
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_stay_time, temp_yb_picture_unit.stay_time.ToString());
                    // The order attribute comes from the unit's own order value and is independent
                    // of the child's position, which follows the array index.
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_order, temp_yb_picture_unit.order.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_display_effects, temp_yb_picture_unit.display_effects.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_display_speed, temp_yb_picture_unit.display_speed.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_clear_effects, temp_yb_picture_unit.clear_effects.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_clear_speed, temp_yb_picture_unit.clear_speed.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_pixel_speed, temp_yb_picture_unit.pixel_speed.ToString());
                    temp_pic_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Pic_Unit_transparent, temp_yb_picture_unit.transparent.ToString());
                    // Each unit element is appended after the previous one, which keeps the child
                    // order equal to the array order.
                    temp_pic_element.AppendChild(temp_pic_unit_element[i]);
                }
            }

            return temp_pic_element;
        }

        /// <summary>
        /// 创建Video XMl节点元素
        /// </summary>
        /// <param name="yb_program_xml">XMl文档对象</param>
        /// <param name="yb_video">参数对象</param>
        /// <returns></returns>
        private XmlElement YB_Create_Soft_Video_Element(XmlDocument yb_program_xml, YBVideo yb_video)
        {
            // The count stays 0 when there are no units; it is only used to size the array and
            // bound the loop.
            int temp_video_unit_count = 0;
            XmlElement temp_video_element;

            // Video elements carry geometry, path, z_order and transparency, but no time, mode or
            // type attributes, unlike pictures.
            temp_video_element=yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Video_video);
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_x, yb_video.x.ToString());
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_y, yb_video.y.ToString());
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_w, yb_video.w.ToString());
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_h, yb_video.h.ToString());
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_path, yb_video.path);
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_z_order, yb_video.z_order.ToString());
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Video_transparency, yb_video.transparency.ToString());

            //创建Soft_Video信息
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Video_Name, yb_video.soft_name);
            // The soft attributes go on the video element itself, after the display attributes.
            temp_video_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Video_CsGuid, yb_video.csGuid);

            // A null video_unit leaves the element without children. Otherwise each unit becomes
            // one child element, in array order.
            if (yb_video.video_unit !=null)
            {                        
               temp_video_unit_count = yb_video.video_unit.Length;
               XmlElement[] temp_video_unit_element = new XmlElement[temp_video_unit_count];
               YBVideo_Unit temp_video_unit;                   
               for (int i = 0; i <temp_video_unit_count; i++)
               {
                   temp_video_unit = yb_video.video_unit[i];
                   temp_video_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Video_Unit_video_unit);
                   //创建Soft_Video_Unit信息
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Video_Unit_CsGuid, temp_video_unit.csGuid);
                   
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_file, temp_video_unit.file);
                   // play_time, order, volume and scale_mode are written with ToString(); the file
                   // path is written as it stands.
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_play_time, temp_video_unit.play_time.ToString());
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_order, temp_video_unit.order.ToString());
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_volume, temp_video_unit.volume.ToString());
                   temp_video_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Video_Unit_scale_mode, temp_video_unit.scale_mode.ToString());
                   // The element array only mirrors the children; the document tree is built by
                   // these AppendChild calls.
                   temp_video_element.AppendChild(temp_video_unit_element[i]);
               }
            }
            return temp_video_element;
        }

        /// <summary>
        /// 创建Audio XMl节点元素
        /// </summary>
        /// <param name="yb_program_xml">XMl文档对象</param>
        /// <param name="yb_audio">参数对象</param>
        /// <returns></returns>
        private XmlElement YB_Create_Soft_Audio_Element(XmlDocument yb_program_xml, YBAudio yb_audio)
        {
            int temp_audio_unit_count = 0;
            XmlElement temp_audio_element;

            // Audio elements have no position, size or z-order attributes. They carry index, name,
            // path, mode, time and volume instead.
            temp_audio_element = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Audio_audio);
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_index, yb_audio.index.ToString());
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_name, yb_audio.name);
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_path, yb_audio.path);
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_mode, yb_audio.mode);
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_time, yb_audio.time.ToString());
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Audio_volume, yb_audio.volume.ToString());

            //创建Soft_Audio信息
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Audio_Name, yb_audio.soft_name);
            // The soft name and csGuid are set after the audio settings, on the same element.
            temp_audio_element.SetAttribute(YBProgramInfoXmlString.YB_Soft_Audio_CsGuid, yb_audio.csGuid);

            // A null audio_unit gives an audio element with no children. For three units there are
            // three audio_unit children, in array order.
            if (yb_audio.audio_unit != null)
            {
                temp_audio_unit_count = yb_audio.audio_unit.Length;
                XmlElement[] temp_audio_unit_element = new XmlElement[temp_audio_unit_count];
                YBAudio_Unit temp_audio_unit;
                for (int i = 0; i < temp_audio_unit_count; i++)
                {
                    temp_audio_unit = yb_audio.audio_unit[i];
                    temp_audio_unit_element[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_Audio_Unit_audio_unit);
                    //创建Soft_Audio_Unit信息
                    temp_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Soft_Audio_Unit_CsGuid, temp_audio_unit.csGuid);
                    
                    // Each unit stores its file, time, order and volume; there are no effect or
                    // speed attributes, unlike picture units.
                    temp_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_file, temp_audio_unit.file);
                    temp_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_time, temp_audio_unit.time.ToString());
                    temp_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_order, temp_audio_unit.order.ToString());
                    temp_audio_unit_element[i].SetAttribute(YBProgramInfoXmlString.YB_Audio_Unit_unit_vol, temp_audio_unit.unit_vol.ToString());
                    // Units are appended in array order, so the saved child order follows
                    // audio_unit, not the order value written above.
                    temp_audio_element.AppendChild(temp_audio_unit_element[i]);
                }
            }
            return temp_audio_element;
        }
    }
}
