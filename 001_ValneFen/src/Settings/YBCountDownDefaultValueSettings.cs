/*
 * Holds defaults only and has no behaviour of its own: each public field is one stored value for a
 * new countdown area. Nothing here checks ranges, so values pass on exactly as stored.
 */
namespace ValneFen.Settings
{
    /// <summary>
    /// Seeds a new countdown area (appsoft_countdown_val_settings.xml). Flags are "0"/"1" strings, colours hex strings; the target date is set by the caller.
    /// </summary>
    public class YBCountDownDefaultValueSettings
    {
        /// <summary>
        /// A new area starts at offset 0,0 with a 128 by 32 size. These four fields are ints,
        /// unlike the string flags further down.
        /// </summary>
        public int x = 0;
        public int y = 0;
        public int w = 128;
        public int h = 32;
        public string bg_color = "0xff000000";
        public int transparency = 255;
        public string font_name = "宋体";
        public int font_size = 12;
        public string font_color = "0xffff0000";
        public string font_bold = "0";
        public string font_italic = "0";
        public string font_underline = "0";
        public string font_align = "2";
        public string text_multiline = "0";
        public int count_x = 0;
        public int count_y = 0;
        public string add_enable = "0";
        public string unit_enable = "1";
        public string time_flag = "0";
        /// <summary>
        /// Holds only a time of day in hh:mm:ss form; no date part is stored here.
        /// </summary>
        public string target_time = "18:00:00";
        public int day_width = 3;
        public string dayunit_enable = "1";
        public string dayunit_text = "Day";
        public int hour_width = 2;
        public string hourunit_enable = "1";
        public string hourunit_text = "Hour";
        public int min_width = 2;
        public string minunit_enable = "1";
        public string minunit_text = "Min";
        public int sec_width = 2;
        public string secunit_enable = "1";
        public string secunit_text = "Sec";
        public string custext_color = "0xffff0000";
        public string custext_content = "";
    }
}
