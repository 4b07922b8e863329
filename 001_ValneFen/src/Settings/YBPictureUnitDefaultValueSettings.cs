namespace ValneFen.Settings
{
    /// <summary>
    /// Effects and stay time of a new picture unit (appsoft_pic_unit_val_settings.xml); effect 0 shows the picture at once.
    /// </summary>
    public class YBPictureUnitDefaultValueSettings
    {
        public int display_effects = 0;
        public int display_speed = 1;
        public int clear_effects = 0;
        public int clear_speed = 1;
        public int pixel_speed = 1;
        public ushort stay_time = 5;
        public int pic_show_mode = 0;
        public int trans_index = 0;
        public int blank_num = 0;
        public bool transparent = false;
    }
}
