/*
 * Holds the field-only defaults for a new sensor area: position and size, font, board and sensor
 * addresses, display format, colours, refresh rate and threshold. No field is checked, so every
 * value passes on as stored.
 */
namespace ValneFen.Settings
{
    /// <summary>
    /// Seeds a new sensor area (appsoft_sensor_val_settings.xml): temperature, one decimal, unit at 50 % of the font size.
    /// </summary>
    public class YBSensorPanelDefaultValueSettings
    {
        public int x = 0;
        public int y = 0;
        public int w = 64;
        public int h = 16;
        public int transparency = 255;
        public string font_name = "宋体";
        public int font_size = 12;
        public string font_bold = "0";
        public string font_italic = "0";
        public string font_underline = "0";
        public string custext_enable = "0";
        public string custext_context = "";
        public string boardAddr = "0";
        /// <summary>
        /// Board and sensor addresses are each stored twice, as a string value and as an index, and
        /// both start at 0.
        /// </summary>
        public int boardAddresIndex = 0;
        public string sensorAddrType = "0";
        public int sensorAddrIndex = 0;
        public int sensorTypeIndex = 0;
        public int significantDigits = 1;
        public int unitType = 0;
        public int unit_index = 0;
        public int unit_scale = 50;
        public int value_width = 8;
        public string normalcolor = "0xffff0000";
        public string thresholdcolor = "0xffffff00";
        public int updateFrequency = 1;
        public string deviceType = "0";
        public string protocolVer = "0";
        /// <summary>
        /// Threshold mode and value both start at 0, next to the separate normal and threshold
        /// colours.
        /// </summary>
        public int thresh_mode = 0;
        public int thresh = 0;
    }
}
