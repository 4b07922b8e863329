// Stand-in for the edtFTPnet library's FTPClient (namespace EnterpriseDT.Net.Ftp): an FTP client
// on one control connection, handing the protocol work on to FluentFTP's FtpClient.
using System;
using System.IO;
using System.Net;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
    /// <summary>
    /// Connects on Login. Transfers and commands raise CommandSent, then ReplyReceived with the
    /// server's final reply (e.g. "226 Transfer complete."), or CommandError with the exception
    /// before it is thrown. Listings and Exists are queries and raise no events.
    /// </summary>
    public class FTPClient
    {
        private readonly FtpClient _client;
        private FTPConnectMode _connectMode = FTPConnectMode.PASV;
        private bool _autoPassiveIPSubstitution;
        private bool _resume;

        public FTPClient(string remoteHost) : this(remoteHost, 21) { }

        public FTPClient(string remoteHost, int controlPort)
        {
            _client = new FtpClient(remoteHost, controlPort);
            SetDataConnectionType();
        }

        public event BytesTransferredHandler BytesTransferred;
        public event TransferHandler TransferStartedEx;
        public event TransferHandler TransferCompleteEx;
        public event FTPMessageHandler ReplyReceived;
        public event FTPMessageHandler CommandSent;
        public event FTPErrorEventHandler CommandError;

        public bool IsConnected { get { return _client.IsConnected; } }

        /// <summary>Files are always sent as they are (binary), the only type the program sets.</summary>
        public FTPTransferType TransferType { get; set; }

        public FTPConnectMode ConnectMode
        {
            get { return _connectMode; }
            set { _connectMode = value; SetDataConnectionType(); }
        }

        /// <summary>In passive mode, connect data channels to the control connection's host instead of the address in the PASV reply.</summary>
        public bool AutoPassiveIPSubstitution
        {
            get { return _autoPassiveIPSubstitution; }
            set { _autoPassiveIPSubstitution = value; SetDataConnectionType(); }
        }

        /// <summary>Read timeout of the control and data connections, in milliseconds.</summary>
        public int Timeout
        {
            get { return _client.Config.ReadTimeout; }
            set { _client.Config.ReadTimeout = _client.Config.DataConnectionReadTimeout = value; }
        }

        private void SetDataConnectionType()
        {
            _client.Config.DataConnectionType = _connectMode == FTPConnectMode.ACTIVE ? FtpDataConnectionType.PORT
                : _autoPassiveIPSubstitution ? FtpDataConnectionType.PASVEX : FtpDataConnectionType.PASV;
        }

        public void Login(string user, string password)
        {
            _client.Credentials = new NetworkCredential(user, password);
            _client.Connect();
        }

        public void Quit() { _client.Disconnect(); }

        /// <summary>Closes the connection without waiting for the server's goodbye.</summary>
        public void QuitImmediately() { _client.Dispose(); }

        /// <summary>The next Put continues the remote file from its current size.</summary>
        public void Resume() { _resume = true; }

        public void CancelResume() { _resume = false; }

        public bool Exists(string remoteFile) { return _client.FileExists(remoteFile); }

        /// <summary>The entries of remoteDirectory (NLST), each as a path under it, as the card's server answers (callers compare and delete them as paths).</summary>
        public string[] Dir(string remoteDirectory)
        {
            string prefix = remoteDirectory == "" ? "" : remoteDirectory.TrimEnd('/') + "/";
            return Array.ConvertAll(_client.GetNameListing(remoteDirectory), name => name.Contains("/") ? name : prefix + name);
        }

        public FTPFile[] DirDetails(string remoteDirectory)
        {
            FtpListItem[] items = _client.GetListing(remoteDirectory);
            FTPFile[] files = new FTPFile[items.Length];
            for (int i = 0; i < items.Length; i++)
                files[i] = new FTPFile(items[i].Name, items[i].FullName, items[i].Type == FtpObjectType.Directory, items[i].Modified);
            return files;
        }

        public void Put(string localPath, string remoteFile) { Put(localPath, remoteFile, false); }

        /// <summary>Uploads localPath; append adds it to the end of remoteFile, after Resume only the part the remote file lacks.</summary>
        public void Put(string localPath, string remoteFile, bool append)
        {
            FtpRemoteExists mode = _resume ? FtpRemoteExists.Resume : append ? FtpRemoteExists.AddToEnd : FtpRemoteExists.Overwrite;
            _resume = false;
            Transfer(localPath, remoteFile, TransferDirection.UPLOAD, (mode == FtpRemoteExists.Overwrite ? "STOR " : "APPE ") + remoteFile,
                () => _client.UploadFile(localPath, remoteFile, mode, false, FtpVerify.None, Progress));
        }

        /// <summary>Downloads remoteFile to localPath, or into it under the remote name when localPath is a folder.</summary>
        public void Get(string localPath, string remoteFile)
        {
            if (Directory.Exists(localPath))
                localPath = Path.Combine(localPath, remoteFile.Substring(remoteFile.LastIndexOf('/') + 1));
            Transfer(localPath, remoteFile, TransferDirection.DOWNLOAD, "RETR " + remoteFile,
                () => _client.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite, FtpVerify.None, Progress));
        }

        public void Delete(string remoteFile) { Command("DELE " + remoteFile); }
        public void MkDir(string dir) { Command("MKD " + dir); }
        public void RmDir(string dir) { Command("RMD " + dir); }
        public void ChDir(string dir) { Run("CWD " + dir, () => _client.SetWorkingDirectory(dir)); }

        public void Rename(string from, string to)
        {
            Command("RNFR " + from);
            Command("RNTO " + to);
        }

        private void Progress(FtpProgress p)
        {
            if (BytesTransferred != null) BytesTransferred(this, new BytesTransferredEventArgs(p.TransferredBytes));
        }

        private void Transfer(string localPath, string remoteFile, TransferDirection direction, string command, Func<FtpStatus> transfer)
        {
            if (TransferStartedEx != null) TransferStartedEx(this, new TransferEventArgs(localPath, remoteFile, direction));
            Run(command, () =>
            {
                if (transfer() == FtpStatus.Failed) throw new FtpException(command + " failed");
            });
            if (TransferCompleteEx != null) TransferCompleteEx(this, new TransferEventArgs(localPath, remoteFile, direction));
        }

        private void Command(string command)
        {
            Run(command, () =>
            {
                FtpReply reply = _client.Execute(command);
                if (!reply.Success) throw new FtpCommandException(reply);
            });
        }

        private void Run(string command, Action action)
        {
            if (CommandSent != null) CommandSent(this, new FTPMessageEventArgs(command));
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (CommandError != null) CommandError(this, new FTPErrorEventArgs(ex));
                throw;
            }
            if (ReplyReceived != null) ReplyReceived(this, new FTPMessageEventArgs(_client.LastReply.Code + " " + _client.LastReply.Message));
        }
    }
}
