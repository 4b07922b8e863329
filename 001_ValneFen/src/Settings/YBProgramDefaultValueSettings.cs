namespace ValneFen.Settings
{
    /// <summary>
    /// Seeds a new program (appsoft_program_val_settings.xml): play mode 0 and empty play periods.
    /// </summary>
    public class YBProgramDefaultValueSettings
    {
        public int play_mode = 0;
        public uint play_time = 1;
        public int play_second = 10;
        public string period_ontime = "";
        public string period_offtime = "";
    }
}
