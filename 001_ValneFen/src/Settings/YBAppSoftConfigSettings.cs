using ValneFen.Language;

namespace ValneFen.Settings
{
    /// <summary>
    /// Read and written by XmlSerializer (appsoft_config_settings.xml); a missing file is written
    /// from these defaults. CertificationUser false means no login dialog at start.
    /// </summary>
    public class YBAppSoftConfigSettings
    {
        public YB_Language_Type_Enum LanguageType = YB_Language_Type_Enum.English;
        public bool CertificationUser = false;
        public string ProjectName = "prj_1";
        public string SDCard_Root = "sd";
        public string Server_IP = "192.168.2.100";
        // The screens' default server port; Fm_NetServerConfig's port box takes 100-9999 only.
        public int Server_Port = 8000;
        public int UDisk_Mode = 0;
        public bool LockState = false;
        public bool Sensor_Temperature = false;
        public bool Sensor_Humidity = false;
        public bool Sensor_Noise = false;
    }
}
