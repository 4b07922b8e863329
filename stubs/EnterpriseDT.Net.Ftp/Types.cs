// Stand-in for the edtFTPnet library (namespace EnterpriseDT.Net.Ftp): the listing entry, the
// enums, and the event data and delegates of FTPClient's events.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPTransferType { BINARY }

    /// <summary>PASV: the client opens data connections; ACTIVE: the server connects back (PORT).</summary>
    public enum FTPConnectMode { PASV, ACTIVE }

    public enum TransferDirection { UPLOAD, DOWNLOAD }

    /// <summary>One entry of a directory listing.</summary>
    public class FTPFile
    {
        internal FTPFile(string name, string path, bool dir, DateTime lastModified)
        {
            Name = name; Path = path; Dir = dir; LastModified = lastModified;
        }
        public string Name { get; private set; }
        /// <summary>The full remote path.</summary>
        public string Path { get; private set; }
        public bool Dir { get; private set; }
        public DateTime LastModified { get; private set; }
    }

    public class FTPMessageEventArgs : EventArgs
    {
        internal FTPMessageEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class FTPErrorEventArgs : EventArgs
    {
        internal FTPErrorEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; private set; }
    }

    public class TransferEventArgs : EventArgs
    {
        internal TransferEventArgs(string localFilePath, string remoteFilename, TransferDirection direction)
        {
            LocalFilePath = localFilePath; RemoteFilename = remoteFilename; Direction = direction;
        }
        public string LocalFilePath { get; private set; }
        public string RemoteFilename { get; private set; }
        public TransferDirection Direction { get; private set; }
    }

    public class BytesTransferredEventArgs : EventArgs
    {
        internal BytesTransferredEventArgs(long byteCount) { ByteCount = byteCount; }
        /// <summary>Bytes of the current file transferred so far.</summary>
        public long ByteCount { get; private set; }
    }

    public delegate void FTPMessageHandler(object sender, FTPMessageEventArgs e);
    public delegate void FTPErrorEventHandler(object sender, FTPErrorEventArgs e);
    public delegate void TransferHandler(object sender, TransferEventArgs e);
    public delegate void BytesTransferredHandler(object sender, BytesTransferredEventArgs e);
}
