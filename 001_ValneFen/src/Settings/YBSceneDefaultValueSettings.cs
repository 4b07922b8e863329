namespace ValneFen.Settings
{
    /// <summary>
    /// Seeds a new scene (appsoft_scene_val_settings.xml); same values as a new YBScene.
    /// </summary>
    public class YBSceneDefaultValueSettings
    {
        public string play_mode = "0";
        public string play_time = "10";
    }
}
