namespace ValneFen.Settings
{
    /// <summary>
    /// Position, size and transparency of a new video area (appsoft_video_val_settings.xml).
    /// </summary>
    public class YBVideoPanelDefaultValueSettings
    {
        public int x = 0;
        public int y = 0;
        public int w = 64;
        public int h = 32;
        public int transparency = 255;
    }
}
