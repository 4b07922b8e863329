/*
 * Holds the field-only defaults for a new lunar calendar area. Its position, font, offset, date
 * and time fields match YBTimePanelDefaultValueSettings value for value. It adds custext_enable,
 * and the heavenly, lunar and solar lines replace the week line.
 */
namespace ValneFen.Settings
{
    /// <summary>
    /// Seeds a new lunar calendar area (appsoft_lunar_val_settings.xml), as the time area plus the lunar lines.
    /// </summary>
    public class YBLunarPanelDefaultValueSettings
    {
        public int x = 0;
        public int y = 0;
        public int w = 128;
        public int h = 64;
        public string bg_color = "0xff000000";
        public int transparency = 255;
        public string font_name = "宋体";
        public int font_size = 12;
        public string font_bold = "0";
        public string font_italic = "0";
        public string font_underline = "0";
        /// <summary>
        /// Both offset parts are 0, so the stored offset is zero even if the flag is turned on.
        /// </summary>
        public string timediff_flag = "0";
        public int timediff_hour = 0;
        public int timediff_min = 0;
        public string text_multiline = "1";
        public string font_align = "2";
        public string custext_enable = "0";
        public string custext_context = "";
        public string custext_color = "0xffff0000";
        public string date_enable = "1";
        public string date_color = "0xffff0000";
        public int date_format_index = 0;
        public string time_enable = "1";
        public string time_color = "0xffff0000";
        public int time_format_index = 0;
        /// <summary>
        /// These three enables are ints, not "0"/"1" strings like the other flags; their colours
        /// stay strings.
        /// </summary>
        public int heavenly_enable = 1;
        public string heavenly_color = "0xffff0000";
        public int luar_enable = 1;
        public string luar_color = "0xffff0000";
        public int solar_enable = 1;
        public string solar_color = "0xffff0000";
    }
}
