namespace ValneFen.Settings
{
    /// <summary>
    /// Hand and mark styles of a new dial area (appsoft_clockpanel_val_settings.xml). Shapes are combo box indexes, colours hex strings.
    /// </summary>
    public class YBClockPanelDefaultValueSettings
    {
        public int rightangle_shape = 0;
        public byte rightangle_width = 2;
        public string rightangle_color = "0xffff0000";
        public int integral_shape = 0;
        public byte integral_width = 2;
        public string integral_color = "0xff00ff00";
        public int minute_shape = 0;
        public byte minute_width = 1;
        public string minute_color = "0xffffff00";
    }
}
