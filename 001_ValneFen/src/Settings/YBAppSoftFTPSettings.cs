namespace ValneFen.Settings
{
    /// <summary>
    /// FTP and command ports of the card (appsoft_ftp_val_settings.xml). Ports, user and password
    /// are those of a new screen (YBScreen); the address is the loopback one.
    /// </summary>
    public class YBAppSoftFTPSettings
    {
        public string FTP_svrIp = "127.0.0.1";
        public int FTP_port = 21;
        public string FTP_user = "guest";
        public string FTP_pwd = "guest";
        public int TCP_port = 5005;
        public int Udp_port = 5007;
        public int IP_mode = 0;
        public int FTP_reconn_count = 3;
    }
}
