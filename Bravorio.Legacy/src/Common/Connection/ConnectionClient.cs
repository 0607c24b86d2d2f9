/*
 * Maintains a TCP client that sends and receives text messages, each UTF-8 encoded and terminated
 * by Separator, a single NUL character unless changed. Open connects on the caller's thread
 * (AsyncOpen uses a new thread), starts a reader thread that splits incoming bytes into messages
 * for MessageReceived, and raises Connected or Disconnected. In AutoPing and AutoReconnect modes,
 * a ping thread sends a bare separator whenever nothing has been sent, received or pinged for
 * ReconnectCycleTime milliseconds. Send reopens the connection while isOpened is set but an
 * earlier failure has cleared isReady, and errors are reported through Disconnected rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Bravorio.Legacy.Common.Connection
{
    public class ConnectionClient
    {
        #region Members

        protected TcpClient mTcpClient;
        protected Thread mClientReaderThread;
        protected Thread mServerPingThread;
        /// <summary>
        /// Shared between the sending side and the reader thread. CloseTcp nulls it, which is why
        /// OnDataSent checks for null.
        /// </summary>
        protected NetworkStream mClientStream;

        #endregion

        #region Properties

        public int PortNumber { get; set; }

        public string Address { get; set; }

        public ClientMode Mode { get; set; }

        /// <summary>
        /// Idle time in milliseconds before the ping thread sends a ping. The setter clamps it to
        /// at least 100.
        /// </summary>
        private int mReconnectCycleTime = 10000;
        public int ReconnectCycleTime
        {
            get
            {
                return mReconnectCycleTime;
            }
            set
            {
                mReconnectCycleTime = Math.Max(100, value);
            }
        }
        #endregion
        private UTF8Encoding mEncoder;

        /// <summary>
        /// Created on first use and then reused for all encoding and decoding.
        /// </summary>
        private UTF8Encoding Encoder
        {
            get
            {
                if (mEncoder == null)
                {
                    mEncoder = new UTF8Encoding();
                }

                return mEncoder;
            }
        }

        /// <summary>
        /// Copied into Separator by each new instance, so changing it later does not affect
        /// existing clients.
        /// </summary>
        public static String DefaultSeparator { get; set; }

        static ConnectionClient()
        {
            DefaultSeparator = String.Format("{0}", (char) 0);
        }
        public ConnectionClient()
        {
            this.Separator = DefaultSeparator;
            // Created once and reused for every BeginWrite.
            this.mOnDataSentMethod = new AsyncCallback(OnDataSent);
        }

        public String Separator { get; set; }

        public DateTime TimeStampLastPing { get; set; }
        public DateTime TimeStampLastMessageSent { get; set; }
        public DateTime TimeStampLastMessageReceived { get; set; }

        /// <summary>
        /// isOpened means the connection is wanted and survives failures; only Close clears it.
        /// isReady means the socket is currently usable, and CloseTcp clears it.
        /// </summary>
        private Boolean isOpened { get; set; }
        public Boolean IsOpened { get { return this.isOpened; } }
        private Boolean isReady { get; set; }
        public Boolean IsReady { get { return this.isReady; } }

        #region Methods

        public void AsyncOpen()
        {
            // The thread is not tracked, so results arrive only through Connected or Disconnected.
            Thread thread = new Thread(new ThreadStart(this.Open));
            thread.Start();
        }

        /// <summary>
        /// Connect errors are caught: the socket is torn down and Disconnected carries the
        /// exception.
        /// </summary>
        public void Open()
        {
            try
            {
                this.OpenLocal();
                this.isReady = true;
                this.OnConnected();
            }
            catch (Exception exception)
            {
                this.CloseTcp();
                this.OnDisconnected(exception);
            }
        }
        private void OpenLocal()
        {
            // AutoReconnect marks the client opened before connecting, so after a failed first
            // connect Send still tries again. In the other modes, a first connect that fails
            // leaves Send doing nothing.
            if (this.Mode == ClientMode.AutoReconnect)
            {
                this.isOpened = true;
            }
            // At most one ping thread is started per client. Close clears this field, which makes
            // the running worker leave its loop.
            if (this.mServerPingThread == null)
            {
                if (this.Mode == ClientMode.AutoPing || this.Mode == ClientMode.AutoReconnect)
                {
                    this.mServerPingThread = new Thread(new ThreadStart(this.ServerPingWorker));
                    this.mServerPingThread.Name = String.Format("ServerPingWorker {0}", DateTime.Now);
                    this.TimeStampLastPing = DateTime.Now;
                    this.mServerPingThread.Start();
                }
            }

            if (this.mTcpClient == null)
            {
                this.mTcpClient = new TcpClient();
            }

            Boolean connect = false;
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse(this.Address), this.PortNumber);
            // A socket already connected to the same endpoint is reused, and a different endpoint
            // replaces the client. A null remote endpoint, as on a fresh TcpClient, leads to a
            // connect.
            EndPoint localEndPoint = this.mTcpClient.Client.RemoteEndPoint;
            if (localEndPoint != null)
            {
                if (localEndPoint.ToString() != ipEndPoint.ToString())
                {
                    this.mTcpClient.Close();
                    this.mTcpClient = new TcpClient();
                    connect = true;
                }
            }
            else
            {
                connect = true;
            }

            if (connect)
            {
                this.mTcpClient.Connect(ipEndPoint);
                // A new reader thread is started for each new connection.
                this.mClientReaderThread = new Thread(new ParameterizedThreadStart(ClientCommunicationHandler));
                this.mClientReaderThread.Name = String.Format("ClientCommunicationHandler {0}", DateTime.Now);
                this.mClientReaderThread.Start();
            }

            this.mClientStream = this.mTcpClient.GetStream();
            this.isOpened = true;
        }

        /// <summary>
        /// isOpened is cleared first so the reader thread skips its own Disconnected event, leaving
        /// this call to raise it once.
        /// </summary>
        public void Close()
        {
            this.isOpened = false;
            this.CloseTcp();
            if (this.mServerPingThread != null)
            {
                this.mServerPingThread = null;
            }
            this.OnDisconnected(null);
        }

        private void CloseTcp()
        {
            // isOpened is left unchanged, so a later Send or ping can reconnect.
            this.isReady = false;
            if (this.mTcpClient != null)
            {
                this.mTcpClient.Close();
                this.mTcpClient = null;
            }
            if (this.mClientStream != null)
            {
                this.mClientStream.Close();
                this.mClientStream = null;
            }
        }

        public void Send(String message)
        {
            // Messages are dropped silently while the client is not opened.
            if (this.isOpened)
            {
                try
                {
                    if (!this.isReady)
                    {
                        this.Open();
                    }

                    // Example: HELLO with the default separator becomes the five bytes of HELLO
                    // followed by one zero byte.
                    Byte[] writeBuf = Encoder.GetBytes(message + Separator);

                    // The write completes asynchronously in OnDataSent, so the sent timestamp
                    // marks when the write started, not when it finished.
                    this.mClientStream.BeginWrite(writeBuf, 0, writeBuf.Length, this.mOnDataSentMethod, writeBuf);
                    this.mClientStream.Flush();
                    this.TimeStampLastMessageSent = DateTime.Now;
                }
                catch (Exception exception)
                {
                    this.CloseTcp();
                    this.OnDisconnected(exception);
                }
            }
        }
        private AsyncCallback mOnDataSentMethod;

        /// <summary>
        /// Completes the write started in Send. A failed write tears down the socket and raises
        /// Disconnected.
        /// </summary>
        private void OnDataSent(IAsyncResult asyn)
        {
            try
            {
                if (this.mClientStream != null)
                {
                    this.mClientStream.EndWrite(asyn);
                }
            }
            catch (Exception exception)
            {
                this.CloseTcp();
                this.OnDisconnected(exception);
            }
        }

        /// <summary>
        /// Runs on its own thread for one connection. Partial text is kept in messageBuilder across
        /// reads, so a message spread over several reads is reassembled.
        /// </summary>
        private void ClientCommunicationHandler(Object client)
        {
            mClientStream = this.mTcpClient.GetStream();
            Byte[] bytes = new Byte[4096];
            Int32 bytesRead;
            StringBuilder messageBuilder = new StringBuilder();
            Exception exception = null;

            while (true)
            {
                bytesRead = 0;

                try
                {
                    // Blocks until data arrives. 4096 is only the read size, and messages may be
                    // longer.
                    bytesRead = this.mClientStream.Read(bytes, 0, 4096);
                }
                catch (Exception e)
                {
                    exception = e;
                    //a socket error has occured
                    break;
                }

                if (bytesRead == 0)
                {
                    //the client has disconnected from the server
                    break;
                }

                messageBuilder.Append(Encoder.GetString(bytes, 0, bytesRead));

                // With an empty separator, each read is delivered as one message, however the
                // bytes were chunked.
                if (String.IsNullOrEmpty(this.Separator))
                {
                    String message = messageBuilder.ToString();
                    messageBuilder = new StringBuilder();
                    this.OnMessageReceived(message);
                }
                else
                {
                    // Extracts every complete message and keeps the tail after the last separator.
                    // Example: the buffer A\0B\0C delivers A and B and keeps C for the next read.
                    Int32 index = -1;
                    do
                    {
                        String data = messageBuilder.ToString();
                        index = data.IndexOf(this.Separator);
                        if (index >= 0)
                        {
                            this.OnMessageReceived(data.Substring(0, index));
                            messageBuilder.Remove(0, index + this.Separator.Length);
                        }
                    } while (index >= 0);
                }
            }

            // Reached when the peer closes the connection (0 bytes read) or a read fails.
            this.CloseTcp();

            if (this.isOpened)
            {
                this.OnDisconnected(exception);
            }
        }

        /// <summary>
        /// Sleeps until ReconnectCycleTime has passed since the latest of the last ping, send and
        /// receive, then pings. Example: with a cycle of 10000 ms and last activity 3000 ms ago, it
        /// sleeps 7000 ms and checks again.
        /// </summary>
        private void ServerPingWorker()
        {
            Thread content = this.mServerPingThread;
            while (object.ReferenceEquals(content, this.mServerPingThread))
            {
                DateTime lastPingTimestamp = this.TimeStampLastPing > this.TimeStampLastMessageSent ? this.TimeStampLastPing : this.TimeStampLastMessageSent;
                lastPingTimestamp = lastPingTimestamp > this.TimeStampLastMessageReceived
                    ? lastPingTimestamp
                    : this.TimeStampLastMessageReceived;
                var timeToSleep = this.ReconnectCycleTime - (Int32)DateTime.Now.Subtract(lastPingTimestamp).TotalMilliseconds;

                if (timeToSleep <= 0)
                {
                    // Goes through Send, so a dropped connection with isOpened still set is
                    // reopened here. The ping's text is the separator, so two separators are
                    // written.
                    this.Send(this.Separator);
                    this.TimeStampLastPing = DateTime.Now;
                }
                else
                {
                    Thread.Sleep(timeToSleep);
                }
            }
        }
        #endregion

        #region public events area

        public event EventHandler MessageReceived;
        private void OnMessageReceived(String message)
        {
            // Every received message, empty ones included, resets the idle time the ping thread
            // measures.
            this.TimeStampLastMessageReceived = DateTime.Now;
            if (this.MessageReceived != null)
            {
                this.MessageReceived(this, new ConnectionEventArgs() { Message = message });
            }
        }

        public event EventHandler Connected;
        private void OnConnected()
        {
            if (this.Connected != null)
            {
                // Connected is raised with null event args.
                this.Connected(this, null);
            }
        }

        public event EventHandler Disconnected;
        private void OnDisconnected(Exception exception)
        {
            // Exception is null after Close or when the peer ended the connection.
            if (this.Disconnected != null)
            {
                this.Disconnected(this, new ConnectionEventArgs() { Exception = exception });
            }
        }

        #endregion

        #region Overrides area

        /// <summary>
        /// Shows the real remote endpoint while connected, otherwise the configured address and
        /// port.
        /// </summary>
        public override String ToString()
        {
            if (this.mTcpClient != null && this.mTcpClient.Client.RemoteEndPoint != null)
            {
                return mTcpClient.Client.RemoteEndPoint.ToString();
            }

            return String.Format("{0}:{1}", this.Address, this.PortNumber);
        }

        #endregion

        #region Flags

        /// <summary>
        /// Default starts no ping thread. AutoPing and AutoReconnect both start one, and
        /// AutoReconnect also marks the client opened before the first connect.
        /// </summary>
        public enum ClientMode : int
        {
            Default = 0,
            AutoPing = 1,
            AutoReconnect = 2
        }

        #endregion
    }
}
