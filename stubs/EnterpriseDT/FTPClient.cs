/*
 * Stand-in for the FTP client of EnterpriseDT (namespace EnterpriseDT.Net.Ftp), which no registry
 * serves: only the members FtpPutQueue calls. It hands the work on to the FluentFTP package, so
 * connecting, changing and making folders and uploading really happen. RemoteHost may carry a port
 * as "host:port"; without one the FTP port 21 is used.
 */
using System;
using FluentFTP;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode
    {
        ACTIVE,
        PASV
    }

    public enum FTPTransferType
    {
        ASCII,
        BINARY
    }

    public class FTPClient
    {
        private FtpClient mClient;

        public string RemoteHost { get; set; }

        public FTPConnectMode ConnectMode { get; set; }

        public FTPTransferType TransferType { get; set; }

        public bool IsConnected
        {
            get { return mClient != null && mClient.IsConnected; }
        }

        public bool Connected
        {
            get { return IsConnected; }
        }

        /// <summary>
        /// Prepares the connection to RemoteHost; the server is reached by Login, which sends the
        /// user and password.
        /// </summary>
        public void Connect()
        {
            QuitImmediately();
            string host = RemoteHost;
            int port = 21;
            int colon = host.LastIndexOf(':');
            if (colon > 0)
            {
                port = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }
            mClient = new FtpClient(host, port);
            mClient.Config.DataConnectionType = ConnectMode == FTPConnectMode.PASV ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
        }

        public void Login(string user, string password)
        {
            mClient.Credentials = new System.Net.NetworkCredential(user, password);
            mClient.Connect();
        }

        /// <summary>
        /// Throws when the folder does not exist.
        /// </summary>
        public void ChDir(string dir)
        {
            mClient.SetWorkingDirectory(dir);
        }

        public void MkDir(string dir)
        {
            if (!mClient.CreateDirectory(dir))
            {
                throw new InvalidOperationException(string.Format("Could not create '{0}'", dir));
            }
        }

        public void Put(byte[] bytes, string remoteFile)
        {
            mClient.Config.UploadDataType = TransferType == FTPTransferType.ASCII ? FtpDataType.ASCII : FtpDataType.Binary;
            if (mClient.UploadBytes(bytes, remoteFile, FtpRemoteExists.Overwrite, false) != FtpStatus.Success)
            {
                throw new InvalidOperationException(string.Format("Could not put '{0}'", remoteFile));
            }
        }

        public void QuitImmediately()
        {
            if (mClient != null)
            {
                mClient.Dispose();
                mClient = null;
            }
        }
    }
}
