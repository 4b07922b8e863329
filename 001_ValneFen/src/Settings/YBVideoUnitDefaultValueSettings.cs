namespace ValneFen.Settings
{
    /// <summary>
    /// Play time, scale mode and volume of a new video unit (appsoft_video_unit_val_settings.xml).
    /// </summary>
    public class YBVideoUnitDefaultValueSettings
    {
        public ushort play_time = 0;
        public int scale_mode = 0;
        public byte volume = 50;
    }
}
