/*
 * Converts four kinds of display-panel objects (clock, time, countdown and Luar panels) into
 * XmlElement nodes. Each method asks the XmlDocument it receives to create a named element. It
 * copies the panel's fields onto that element as attributes, taking every attribute name from
 * YBProgramInfoXmlString. The clock and time builders also append one child element per unit in
 * the panel's unit array. Nothing is stored between calls, and the returned element is not yet
 * attached to the document, so the caller must append it where it belongs.
 */
using System.Xml;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Resources;
namespace ValneFen.YBProgram
{
    public partial class YBProgramXmlTools
    {
        /// <summary>
        /// Builds the clock panel element in a fixed order: the panel attributes first, then the
        /// unit children. Numeric fields go through ToString(), which uses the current culture,
        /// while string fields are written as they are. A null yb_clockpane throws
        /// NullReferenceException on the first attribute read, before any unit is handled. The
        /// element is created by yb_program_xml, so it belongs to that document and can be appended
        /// only inside it.
        /// </summary>
        private XmlElement YB_Create_Soft_ClockPanel_Element(XmlDocument yb_program_xml, YBClockPanel yb_clockpane)
        {
            // Stays 0 when clock_units is null, so in that case no loop runs and no unit children
            // are added.
            int unit_num = 0;
            // Created only when units exist. It keeps each new unit element by index while that
            // element is filled and appended.
            XmlElement[] yb_clockpanel_unit=null;
            YBClockPanel_Unit yb_clock_unit = null;
            // Every SetAttribute below adds a new attribute to this element, and the attributes
            // keep the order of the calls when serialized. If the same attribute name were set
            // twice, the later value would replace the earlier one.
            XmlElement yb_clockpanel_xml_node = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_ClockPanel_clockpanel);
            // The panel's z_order is written under the clock panel's z_order key. The other panel
            // builders read a field called z_index for their own key.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_z_order, yb_clockpane.z_order.ToString());
            // The plain name goes here, and soft_name goes under a separate key further down, so
            // the clock element carries both.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_name, yb_clockpane.name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_x, yb_clockpane.x.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_y, yb_clockpane.y.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_w, yb_clockpane.w.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_h, yb_clockpane.h.ToString());
            // The background picture and background colour are stored as separate attributes. This
            // method does not check or choose between them.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_bgpic, yb_clockpane.bg_pic);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_clockstyle, yb_clockpane.clockstyle.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_background_color, yb_clockpane.bg_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_transparency, yb_clockpane.transparency.ToString());
            // The font name is stored as text next to its index. Both are written, so whatever
            // reads this element can use either one.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_clock_fontname, yb_clockpane.font_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_clock_fontname_index, yb_clockpane.font_name_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_font_size, yb_clockpane.font_size.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_font_bold, yb_clockpane.font_bold);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_font_italic, yb_clockpane.font_italic);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_font_underline, yb_clockpane.font_underline);
            // Each group of marks on the dial (the right-angle, integral and minute marks) is
            // written as three attributes: shape, width and colour. Shape and width go through
            // ToString(), and colour is copied as a string.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_rightangle_shape, yb_clockpane.rightangle_shape.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_rightangle_width, yb_clockpane.rightangle_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_rightangle_color, yb_clockpane.rightangle_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_integral_shape, yb_clockpane.integral_shape.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_integral_width, yb_clockpane.integral_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_integral_color, yb_clockpane.integral_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minute_shape, yb_clockpane.minute_shape.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minute_width, yb_clockpane.minute_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minute_color, yb_clockpane.minute_color);
            // The stored hand length is divided by 10 as a double before formatting. For example,
            // a value of 55 becomes 5.5 and is written as "5.5", or as "5,5" under a culture that
            // uses a comma as the decimal separator. The same scaling is applied to the minute and
            // second hands below.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_length, (yb_clockpane.hourhand_length / 10d).ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_width, yb_clockpane.hourhand_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_hourhand_color, yb_clockpane.hourhand_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_length, (yb_clockpane.minhand_length / 10d).ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_width, yb_clockpane.minhand_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_minhand_color, yb_clockpane.minhand_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_length, (yb_clockpane.secondhand_length / 10d).ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_width, yb_clockpane.secondhand_width.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_secondhand_color, yb_clockpane.secondhand_color);
            // The enable flag is written as a string, exactly as the panel holds it. The custom
            // text's position and font fields follow it, and they are written whether the flag is
            // on or off.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_enable, yb_clockpane.custext_enable);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_x, yb_clockpane.custext_x.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_y, yb_clockpane.custext_y.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_fontname, yb_clockpane.custext_font_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_fontsize, yb_clockpane.custext_font_size.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_font_bold, yb_clockpane.custext_font_bold);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_font_italic, yb_clockpane.custext_font_italic);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_font_underline, yb_clockpane.custext_font_underline);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_fontcolor, yb_clockpane.custext_fontcolor);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_custext_context, yb_clockpane.custext_context);
            // The time-difference flag and its hour and minute offsets are written together. This
            // method applies no offset to anything; it only records the values.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_flag, yb_clockpane.timediff_flag);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_hour, yb_clockpane.timediff_hour.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_timediff_min, yb_clockpane.timediff_min.ToString());
            // soft_name and csGuid are written under the keys for this kind of panel. The time
            // panel writes its soft_name under its ordinary name key instead.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_ClockPanel_Name, yb_clockpane.soft_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_ClockPanel_CsGuid, yb_clockpane.csGuid);
            // The date and week settings each take a format string and a format index, so both
            // forms are kept side by side.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_enable, yb_clockpane.ymd_enable);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_format, yb_clockpane.ymd_format);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_format_index, yb_clockpane.ymd_format_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_color, yb_clockpane.ymd_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_x, yb_clockpane.ymd_x.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_date_y, yb_clockpane.ymd_y.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_enable, yb_clockpane.week_enable);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_format, yb_clockpane.week_format);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_format_index, yb_clockpane.week_format_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_color, yb_clockpane.week_color);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_x, yb_clockpane.week_x.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_y, yb_clockpane.week_y.ToString());
            // From here on, the text, date and week font styles are passed through ToString().
            // This differs from the clock font styles above, which were already strings and were
            // assigned directly.
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_name, yb_clockpane.text_font_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_name_index, yb_clockpane.text_font_name_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_size, yb_clockpane.text_font_size.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_bold, yb_clockpane.text_font_bold.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_italic, yb_clockpane.text_font_italic.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_text_font_underline, yb_clockpane.text_font_underline.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_name, yb_clockpane.ymd_font_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_name_index, yb_clockpane.ymd_font_name_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_size, yb_clockpane.ymd_font_size.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_bold, yb_clockpane.ymd_font_bold.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_italic, yb_clockpane.ymd_font_italic.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_ymd_font_underline, yb_clockpane.ymd_font_underline.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_name, yb_clockpane.week_font_name);
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_name_index, yb_clockpane.week_font_name_index.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_size, yb_clockpane.week_font_size.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_bold, yb_clockpane.week_font_bold.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_italic, yb_clockpane.week_font_italic.ToString());
            yb_clockpanel_xml_node.SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_week_font_underline, yb_clockpane.week_font_underline.ToString());
            
            // With a null unit array the element is returned with attributes only. An empty array
            // gives the same result, because the loop body never runs.
            if(yb_clockpane.clock_units!=null)
            {
			unit_num=yb_clockpane.clock_units.Length;
			// The array length equals the unit count, so index i lines up with clock_units[i].
			yb_clockpanel_unit = new XmlElement[unit_num];
            // Units are handled in array order, and AppendChild adds each one after the previous
            // one. The XML children therefore keep the same order as clock_units.
            for(int i=0; i<unit_num;i++)
            {
            	// A null entry in clock_units throws NullReferenceException on the next field
            	// read. Any units appended before it stay attached to the element.
            	yb_clock_unit = yb_clockpane.clock_units[i];
            	// Each unit element is created from the same document, so it can be appended to
            	// the panel element.
            	yb_clockpanel_unit[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_ClockPanel_Unit_unit);
            	// The unit fields go in without ToString(), which means they are already held as
            	// strings, so this method applies no number formatting to them.
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_x, yb_clock_unit.x);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_y, yb_clock_unit.y);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_w, yb_clock_unit.w);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_h, yb_clock_unit.h);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_align_h, yb_clock_unit.align_h);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_align_v, yb_clock_unit.align_v);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_type, yb_clock_unit.type);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_color, yb_clock_unit.color);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_mode, yb_clock_unit.mode);
            	yb_clockpanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_ClockPanel_Unit_table, yb_clock_unit.table);
            	// Appending within the loop means each unit is attached as soon as it has all ten
            	// attributes.
            	yb_clockpanel_xml_node.AppendChild(yb_clockpanel_unit[i]);
            }
            }
            // The caller receives the finished subtree: the panel attributes plus zero or more
            // unit children.
            return yb_clockpanel_xml_node;
        }
        
        /// <summary>
        /// Builds the time panel element with the same two-stage pattern as the clock builder:
        /// first the panel attributes, then one child element per entry in time_units. The same
        /// rules apply to ordering, to null or empty unit arrays, to null entries, and to
        /// culture-dependent formatting of numeric fields.
        /// </summary>
        private XmlElement YB_Create_Soft_TimePanel_Element(XmlDocument yb_program_xml, YBTimePanel yb_timepanel)
        {
        	// Remains 0 unless time_units is non-null.
        	int unit_num = 0;
            XmlElement[] yb_timepanel_unit=null;
            YBTimePanel_Unit yb_time_unit = null;
            
            // The attributes below come in groups: geometry, font, date, time, week, custom text,
            // time difference, and finally appearance and identity.
            XmlElement yb_timepanel_node = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_TimePanel_timepanel);
            // soft_name, not a plain name field, is written under the time panel's name key.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_name, yb_timepanel.soft_name);
            // The time panel reads z_index, whereas the clock panel read z_order.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_z_index, yb_timepanel.z_index.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_x, yb_timepanel.x.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_y, yb_timepanel.y.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_w, yb_timepanel.w.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_h, yb_timepanel.h.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_name, yb_timepanel.font_name);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_name_index, yb_timepanel.font_name_index.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_size, yb_timepanel.font_size.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_bold, yb_timepanel.font_bold);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_italic, yb_timepanel.font_italic);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_underline, yb_timepanel.font_underline);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_font_align, yb_timepanel.font_align);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_text_multiline, yb_timepanel.text_multiline);
            
            // Date, time and week each take an enable flag, a colour and a format string. All
            // three are copied as strings with no checking.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_date_enable, yb_timepanel.date_enable);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_date_color, yb_timepanel.date_color);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_date_format, yb_timepanel.date_format);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_time_enable, yb_timepanel.time_enable);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_time_color, yb_timepanel.time_color);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_time_format, yb_timepanel.time_format);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_week_enable, yb_timepanel.week_enable);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_week_color, yb_timepanel.week_color);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_week_format, yb_timepanel.week_format);
            // The custom text takes only an enable flag, a colour and its content here. Unlike the
            // clock and countdown panels, the time panel writes no custom-text position.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_custext_enable, yb_timepanel.custext_enable);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_custext_color, yb_timepanel.custext_color);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_custext_context, yb_timepanel.custext_context);
            // These are written with the same keys and structure as the clock panel's
            // time-difference attributes.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_flag, yb_timepanel.timediff_flag);
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_hour, yb_timepanel.timediff_hour.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_timediff_min, yb_timepanel.timediff_min.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_transparency, yb_timepanel.transparency.ToString());
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_TimePanel_bg_color, yb_timepanel.bg_color);
            // The guid goes under the key for time panels. There is no separate soft-name key,
            // because soft_name has already been written as the name.
            yb_timepanel_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_TimePanel_CsGuid, yb_timepanel.csGuid);
            
            // A null time_units array leaves the element with attributes only.
            if(yb_timepanel.time_units!=null)
            {
			unit_num = yb_timepanel.time_units.Length;
			yb_timepanel_unit = new XmlElement[unit_num];
            // The loop keeps the unit order, so children appear in the same order as time_units.
            for(int i=0; i<unit_num;i++)
            {
            	yb_time_unit = yb_timepanel.time_units[i];
            	// Each unit is created under the time-panel unit tag, which is separate from the
            	// clock-unit tag, with the same ten fields.
            	yb_timepanel_unit[i] = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_TimePanel_Unit_unit);
            	// These values are already strings, so they are copied as they are, just like the
            	// clock units.
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_x, yb_time_unit.x);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_y, yb_time_unit.y);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_w, yb_time_unit.w);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_h, yb_time_unit.h);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_align_h, yb_time_unit.align_h);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_align_v, yb_time_unit.align_v);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_type, yb_time_unit.type);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_color, yb_time_unit.color);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_mode, yb_time_unit.mode);
            	yb_timepanel_unit[i].SetAttribute(YBProgramInfoXmlString.YB_TimePanel_Unit_table, yb_time_unit.table);
            	// The unit is appended right after it has been filled, so an exception on a later
            	// unit leaves the earlier ones attached.
            	yb_timepanel_node.AppendChild(yb_timepanel_unit[i]);
            }
            }
            // The returned element is still not attached to any parent in the document.
            return yb_timepanel_node;
        }
        
        /// <summary>
        /// Builds the countdown panel element from attributes only. Unlike the clock and time
        /// builders, it takes no unit array, so the element never has children.
        /// </summary>
        private XmlElement YB_Create_Soft_CountDownPanel_Element(XmlDocument yb_program_xml, YBCountDownPanel yb_countdownpanel)
        {
            // The attributes follow this order: geometry and appearance, then count position and
            // font, then per-unit settings, then the target moment, then custom text and identity.
            XmlElement yb_countdownpanel_node = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_CountDownPanel_countdownpanel);
            
            // z_index from the panel is written under the countdown's z_order key.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_z_order, yb_countdownpanel.z_index.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_name, yb_countdownpanel.name);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_x, yb_countdownpanel.x.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_y, yb_countdownpanel.y.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_w, yb_countdownpanel.w.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_h, yb_countdownpanel.h.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_bg_color, yb_countdownpanel.bg_color);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_transparency, yb_countdownpanel.transparency.ToString());
            
            // The count's own position is written separately from the panel's x and y.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_count_x, yb_countdownpanel.count_x.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_count_y, yb_countdownpanel.count_y.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_name, yb_countdownpanel.font_name);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_name_index, yb_countdownpanel.font_name_index.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_color, yb_countdownpanel.font_color);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_size, yb_countdownpanel.font_size.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_bold, yb_countdownpanel.font_bold);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_italic, yb_countdownpanel.font_italic);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_underline, yb_countdownpanel.font_underline);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_font_align, yb_countdownpanel.font_align);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_text_multiline, yb_countdownpanel.text_multiline);
            // These two flags and time_flag are copied as strings. This method does not combine
            // them or act on them.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_add_enable, yb_countdownpanel.add_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_unit_enable, yb_countdownpanel.unit_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_time_flag, yb_countdownpanel.time_flag);
            // Day, hour, minute and second each have three attributes: a numeric width that goes
            // through ToString(), an enable flag, and label text. For the day group, the enable
            // flag comes from dayunit_enable.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_day_width, yb_countdownpanel.day_width.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_day_enable, yb_countdownpanel.dayunit_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_dayunit_text, yb_countdownpanel.dayunit_text);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_hour_width, yb_countdownpanel.hour_width.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_hourunit_enable, yb_countdownpanel.hourunit_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_hourunit_text, yb_countdownpanel.hourunit_text);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_min_width, yb_countdownpanel.min_width.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_minunit_enable, yb_countdownpanel.minunit_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_minunit_text, yb_countdownpanel.minunit_text);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_sec_width, yb_countdownpanel.sec_width.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_secunit_enable, yb_countdownpanel.secunit_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_secunit_text, yb_countdownpanel.secunit_text);
            // The target date and time are copied as the strings the panel holds. No parsing or
            // checking happens here, so their format is whatever the panel object holds.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_target_date, yb_countdownpanel.target_date);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_target_time, yb_countdownpanel.target_time);

            // Only the custom text's position goes through ToString(). Its enable flag, colour and
            // content are strings.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_custext_enable, yb_countdownpanel.custext_enable);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_custext_x, yb_countdownpanel.custext_x.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_custext_y, yb_countdownpanel.custext_y.ToString());
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_custext_color, yb_countdownpanel.custext_color);
            // The panel's custext_content field is written under the custext_context key.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_CountDownPanel_custext_context, yb_countdownpanel.custext_content);
            // The countdown writes both its plain name (above) and soft_name, as the clock panel
            // does.
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_CountDownPanel_Name, yb_countdownpanel.soft_name);
            yb_countdownpanel_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_CountDownPanel_CsGuid, yb_countdownpanel.csGuid);
            
            // Attributes only, with no child elements.
            return yb_countdownpanel_node;
        }
        
        /// <summary>
        /// Builds the Luar panel element from attributes only. It has the same layout as the time
        /// panel (geometry, font, date, time, custom text, time difference, appearance) plus three
        /// Luar-specific groups, and it has no child elements.
        /// </summary>
        private XmlElement YB_Create_Soft_LuarPanel_Element(XmlDocument yb_program_xml, YBLuarPanel yb_luarpanel)
        {
            // No unit array is read here, so the element has no children.
            XmlElement yb_luarpanel_node = yb_program_xml.CreateElement(YBProgramInfoXmlString.YB_LuarPanel_luarpanel);
            // The Luar panel writes its plain name and never writes soft_name. Its only identity
            // attribute besides the name is the guid at the end.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_name, yb_luarpanel.name);
            // z_order from the panel is written under the Luar panel's z_index key.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_z_index, yb_luarpanel.z_order.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_x, yb_luarpanel.x.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_y, yb_luarpanel.y.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_w, yb_luarpanel.w.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_h, yb_luarpanel.h.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_name, yb_luarpanel.font_name);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_name_index, yb_luarpanel.font_name_index.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_size, yb_luarpanel.font_size.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_bold, yb_luarpanel.font_bold);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_italic, yb_luarpanel.font_italic);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_underline, yb_luarpanel.font_underline);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_font_align, yb_luarpanel.font_align);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_text_multiline, yb_luarpanel.text_multiline);
            // Date and time each take an enable flag, a colour and a format, copied as strings.
            // There is no week group in this panel.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_date_enable, yb_luarpanel.date_enable);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_date_color, yb_luarpanel.date_color);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_date_format, yb_luarpanel.date_format);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_time_enable, yb_luarpanel.time_enable);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_time_color, yb_luarpanel.time_color);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_time_format, yb_luarpanel.time_format);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_custext_enable, yb_luarpanel.custext_enable);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_custext_color, yb_luarpanel.custext_color);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_custext_context, yb_luarpanel.custext_context);
            // These time-difference attributes use the same layout as in the clock and time
            // builders.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_timediff_flag, yb_luarpanel.timediff_flag);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_timediff_hour, yb_luarpanel.timediff_hour.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_timediff_min, yb_luarpanel.timediff_min.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_transparency, yb_luarpanel.transparency.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_bg_color, yb_luarpanel.bg_color);
            // Each of the heavenly, luar and solar groups writes its enable value through
            // ToString() next to a colour string. The text form of the enable value depends on the
            // type of that field.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_heavenly_enable, yb_luarpanel.heavenly_enable.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_heavenly_color, yb_luarpanel.heavenly_color);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_luar_enable, yb_luarpanel.luar_enable.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_luar_color, yb_luarpanel.luar_color);
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_solar_enable, yb_luarpanel.solar_enable.ToString());
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_LuarPanel_solar_color, yb_luarpanel.solar_color);
            // The guid is the last attribute, so it comes last when the element is serialized.
            yb_luarpanel_node.SetAttribute(YBProgramInfoXmlString.YB_Soft_LuarPanel_CsGuid, yb_luarpanel.csGuid);
            
            // The caller must attach this element, just like the other three builders' results.
            return yb_luarpanel_node;
        }


    }
}
