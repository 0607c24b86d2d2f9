/*
 * Runs one TCP client connection on two threads. A reader thread decodes incoming bytes as UTF-8,
 * splits the text at the server's Separator and passes each message to
 * ConnectionServer.OnMessageReceived. A spooler thread drains a locked queue of outgoing strings.
 * Send and SendMessages write directly when the queue is empty and queue otherwise. Close sets the
 * mShutDown flag that both loops test, closes the stream and client, and unregisters the handler
 * from the server.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Text;

namespace Bravorio.Legacy.Common.Connection
{
    public class ClientHandler
    {
        DateTime mLastTransmission = DateTime.MinValue;

        private NetworkStream mClientStream;

        private Thread mClientReaderThread;

        private UTF8Encoding mEncoder;

        private bool mShutDown = false;
        /// <summary>
        /// Sendethread
        /// </summary>
        private Thread mSenderThread;

        /// <summary>
        /// Outgoing backlog, and also the lock around every NativeSend call from Send, SendMessages
        /// and MessageSpooler.
        /// </summary>
        private List<string> mMessageQueue = new List<string>();
        /// <summary>
        /// Pause in milliseconds after each queued message is written, so a backlog drains at no
        /// more than one message per 15 ms plus write time.
        /// </summary>
        private const int sDeadTime = 15;
        public string Name { get; set; }

        public ConnectionServer ConnectionServer { get; set; }

        public TcpClient TcpClient { get; set; }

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

        public void Start()
        {
            mClientReaderThread = new Thread(new ParameterizedThreadStart(ClientCommunicationHandler));

            mClientReaderThread.Name = String.Format("ClientHandler {0} ", DateTime.Now);

            mClientReaderThread.Start();

            mSenderThread = new Thread(new ThreadStart(MessageSpooler));

            mSenderThread.Name = string.Format("MessageSpooler {0}", DateTime.Now);

            mSenderThread.Start();
        }

        private void ClientCommunicationHandler(object client)
        {
            mClientStream = TcpClient.GetStream();

            string Separator = ConnectionServer.Separator;

            // Each Read takes at most 4096 bytes; a longer message spans several reads and is
            // reassembled in messageStream.
            byte[] message = new byte[4096];
            int bytesRead;

            StringBuilder messageStream = new StringBuilder();

            while (!mShutDown)
            {
                bytesRead = 0;
                try
                {
                    //blocks until a client sends a message
                    bytesRead = mClientStream.Read(message, 0, 4096);
                }
                catch
                {
                    //a socket error has occured
                    break;
                }

                if (bytesRead == 0)
                {
                    //the client has disconnected from the server
                    break;
                }

                messageStream.Append(Encoder.GetString(message, 0, bytesRead));
                
                // Without a separator each read becomes one message, so message boundaries follow
                // how the bytes happened to arrive.
                if (string.IsNullOrEmpty(Separator))
                {
                    ConnectionServer.OnMessageReceived(this, messageStream.ToString());
                    messageStream = new StringBuilder();
                }
                else
                {
                    // Raises every complete message and keeps the trailing fragment: with
                    // separator ';' and buffered text 'a;b;c', the loop raises 'a', then 'b',
                    // removes each with its separator, and leaves 'c' for the next read.
                    int idx = -1; 
                    do
                    {
                        string msgStream = messageStream.ToString(); 

                       idx = msgStream.IndexOf(Separator);
                        if (idx >= 0)
                        {
                            ConnectionServer.OnMessageReceived(this, msgStream.Substring(0, idx));
                            messageStream.Remove(0, idx + Separator.Length);
                        }
                    } while (idx >= 0); 
                }
            }
            Close();
        }

        private void MessageSpooler()
        {
            while (!mShutDown)
            {
                string message = null;
                // The lock spans both dequeuing and writing, so a concurrent Send cannot write
                // ahead of a message already taken from the queue.
                lock (mMessageQueue)
                {
                    if (mMessageQueue.Count > 0)
                    {
                        message = mMessageQueue[0];
                        mMessageQueue.RemoveAt(0);
                        try
                        {
                            // A write exception breaks the loop and ends the spooler thread; the
                            // message already removed from the queue is not put back.
                            NativeSend(message);
                        }
                        catch
                        {
                            //a socket error has occured
                            break;
                        }
                    }
                }

                // Short pause after a send, half-second poll when idle: several messages queued by
                // SendMessages during an idle poll can wait up to 500 ms.
                if (message != null)//we got a message
                {                    
                    System.Threading.Thread.Sleep(sDeadTime);
                }
                else //nothing to send, wait 0.5 seconds
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        internal void Close()
        {
            mShutDown = true;
            mClientStream.Close();
            TcpClient.Close();
            ConnectionServer.RemoveClientHandler(this);
        }

        private void NativeSend(string message)
        {
            // Every outgoing message gets the Separator appended, matching how the reader splits
            // incoming text.
            byte[] buffer = Encoder.GetBytes(message + ConnectionServer.Separator);
            mClientStream.Write(buffer, 0, buffer.Length);
            mClientStream.Flush();
        }

        public void Send(string message)
        {
            lock (mMessageQueue)
            {
                // A direct write only on an empty queue keeps order: with a backlog the new
                // message goes behind it.
                if (mMessageQueue.Count == 0)//queue is empty
                {
                    NativeSend(message);
                    return;
                }
                mMessageQueue.Add(message);
            }
        }

        public void SendMessages(string[] messages)
        {
            lock (mMessageQueue)
            {
                // Only a single message on an empty queue is written at once; several messages are
                // always queued, so they go out 15 ms apart; an empty array on an empty queue does
                // nothing.
                if (mMessageQueue.Count == 0 && messages.Length == 1)//queue is empty
                {
                    NativeSend(messages[0]);
                    return;
                }
                if (messages.Length > 0)
                {
                    mMessageQueue.AddRange(messages);
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
