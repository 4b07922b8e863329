// Stand-in for the FTP client library of namespace FtpClient used by Fm_Ftp.cs: the connection
// settings it sets and the progress event it subscribes to. Fm_Ftp starts no transfer through
// it, so nothing here talks to a server and displayUpload is never raised.
namespace FtpClient
{
    /// <summary>Progress of an upload: the file's size and the bytes sent so far.</summary>
    public delegate void DisplayUploadDelegate(long totalFileSize, long nowFileSize);

    public class Ftp
    {
        public string FtpServer { get; set; }
        public string FtpUserName { get; set; }
        public string FtpPassword { get; set; }
        public bool FtpModeUsePassive { get; set; }
#pragma warning disable 67
        public event DisplayUploadDelegate displayUpload;
#pragma warning restore 67
    }

    public class FtpClass
    {
    }
}
