/*
 * Runs a TCP listener on a background thread that accepts clients on PortNumber, wraps each in a
 * ClientHandler, keeps them in a shared list and raises ClientConnected. The internal
 * RemoveClientHandler and OnMessageReceived raise ClientDisconnected and MessageReceived for a
 * given handler. Stop wakes the blocking accept by connecting to itself over loopback, waits for
 * the listener thread, then closes every handler. Broadcast sends one message to each listed
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bravorio.Legacy.Common.Connection
{
    public class ConnectionServer
    {
        #region Members

        protected TcpListener mTcpListener;
        protected Thread mListenerThread;
        /// <summary>
        /// Set by Stop before the listener is woken, so the accept loop discards the wake-up
        /// connection and exits.
        /// </summary>
        protected Boolean mShutdown;

        #endregion

        #region Properties

        public Int32 PortNumber { get; set; }

        public static String DefaultSeparator { get; set; }

        static ConnectionServer()
        {
            ConnectionServer.DefaultSeparator = String.Format("{0}", (Char) 0);
        }

        public String Separator { get; set; }

        #endregion

        public ConnectionServer()
        {
            this.Separator = ConnectionServer.DefaultSeparator;
        }

        #region Server

        /// <summary>
        /// Locked on itself when adding, removing, broadcasting and raising MessageReceived.
        /// </summary>
        private List<ClientHandler> mClientHandlers = new List<ClientHandler>();
        /// <summary>
        /// ToArray returns a copy, so the caller's array does not change as handlers come and go.
        /// </summary>
        public ClientHandler[] GetClientHandlers()
        {
            return this.mClientHandlers.ToArray();
        }
        private void ListenForClients()
        {
            // The listener is started on the listener thread, not in Start.
            this.mTcpListener.Start();

            while (!this.mShutdown && this.mTcpListener.Server.IsBound)
            {
                // Blocks until a client connects. Stop relies on its own loopback connection to
                // make this return.
                TcpClient tcpClient = this.mTcpListener.AcceptTcpClient();
                // shut down client if it has been requested to do this
                if (!this.mShutdown && this.mTcpListener.Server.IsBound)
                {
                    // The handler's Name is the remote endpoint text.
                    ClientHandler clientHandler = new ClientHandler
                    {
                        Name = tcpClient.Client.RemoteEndPoint.ToString(),
                        TcpClient = tcpClient,
                        ConnectionServer = this
                    };

                    // Registration, Start and ClientConnected all run under the lock, so a
                    // Broadcast cannot slip in between registration and the event.
                    lock (this.mClientHandlers)
                    {
                        this.mClientHandlers.Add(clientHandler);
                        clientHandler.Start();
                        this.OnClientConnected(clientHandler);
                    }
                }
                else
                {
                    // The wake-up connection from Stop, or any client arriving during shutdown, is
                    // closed at once.
                    tcpClient.Close();
                }
            }
        }

        /// <summary>
        /// Only a handler still in the list raises ClientDisconnected, so removing the same handler
        /// again raises nothing.
        /// </summary>
        internal void RemoveClientHandler(ClientHandler clientHandler)
        {
            if (this.mClientHandlers.Contains(clientHandler))
            {
                lock (this.mClientHandlers)
                {
                    this.mClientHandlers.Remove(clientHandler);
                }
                this.OnClientDisconnected(clientHandler);
            }
        }

        #endregion

        #region public events area

        public event EventHandler ClientConnected;
        private void OnClientConnected(ClientHandler clientHandler)
        {
            if (this.ClientConnected != null)
            {
                this.ClientConnected(this, new ConnectionEventArgs() { ClientHandler = clientHandler });
            }
        }

        public event EventHandler ClientDisconnected;
        private void OnClientDisconnected(ClientHandler clientHandler)
        {
            if (this.ClientDisconnected != null)
            {
                this.ClientDisconnected(this, new ConnectionEventArgs() { ClientHandler = clientHandler });
            }
        }

        public event EventHandler MessageReceived;
        /// <summary>
        /// Subscribers run while the handler list is locked, so a Broadcast on another thread waits
        /// until they return.
        /// </summary>
        internal void OnMessageReceived(ClientHandler clientHandler, String message)
        {
            if (this.MessageReceived != null)
            {
                lock (this.mClientHandlers)
                {
                    this.MessageReceived(this, new ConnectionEventArgs() { ClientHandler = clientHandler, Message = message });
                }
            }
        }

        #endregion

        #region Public area

        /// <summary>
        /// True only while no shutdown is requested and the listener thread is alive.
        /// </summary>
        public Boolean IsRunning
        {
            get
            {
                return !this.mShutdown && this.mListenerThread != null && this.mListenerThread.IsAlive;
            }
        }

        /// <summary>
        /// Start does nothing when already running. Otherwise it listens on all local addresses.
        /// </summary>
        public void Start()
        {
            if (this.IsRunning)
            {
                return;
            }

            this.mShutdown = false;
            this.mTcpListener = new TcpListener(IPAddress.Any, this.PortNumber);
            this.mListenerThread = new Thread(new ThreadStart(this.ListenForClients));
            this.mListenerThread.Name = String.Format("ListenForClients {0}", DateTime.Now);

            this.mListenerThread.Start();
        }

        public void Stop()
        {
            if (!this.IsRunning)
            {
                return;
            }
            this.mShutdown = true;

            // unblock listener by simulate a client request
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Parse("127.0.0.1"), this.PortNumber);
            TcpClient tcpClient = new TcpClient();
            tcpClient.Connect(ipEndPoint);

            this.mListenerThread.Join();
            tcpClient.Close();
            this.mTcpListener.Stop();
            this.mTcpListener = null;

            // Handlers are closed from a copy, so changes to mClientHandlers during Close do not
            // disturb the loop.
            List<ClientHandler> list = new List<ClientHandler>();
            list.AddRange(this.mClientHandlers);

            for (Int32 x = 0; x < list.Count; x++)
            {
                list[x].Close();
            }
            this.mClientHandlers.Clear();
        }
        /// <summary>
        /// Sends to each handler in list order while holding the lock, so no handler can be added
        /// or removed mid-loop.
        /// </summary>
        public void Broadcast(String message)
        {
            lock (this.mClientHandlers)
            {
                for (Int32 x = 0; x < this.mClientHandlers.Count; x++)
                {
                    this.mClientHandlers[x].Send(message);
                }
            }
        }
        #endregion
    }
}
