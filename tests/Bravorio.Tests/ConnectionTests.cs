/*
 * Runs a ConnectionServer and a ConnectionClient over the loopback and checks that messages pass
 * both ways and that a broadcast reaches the client. FreePort, which the FTP tests also use, lets
 * the system pick a port. The connection events arrive on other threads, so the test waits on
 * ManualResetEvents that its handlers set.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Bravorio.Legacy.Common.Connection;
using Xunit;

namespace Bravorio.Tests
{
    public class ConnectionTests
    {
        /// <summary>A TCP port on the loopback that is free now.</summary>
        internal static int FreePort()
        {
            // Port 0 asks the system for any free port. The listener is stopped again so the
            // caller can bind that port, which is only known to be free at this moment.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void ServerAndClientExchangeMessages()
        {
            var server = new ConnectionServer { PortNumber = FreePort() };
            var client = new ConnectionClient { Address = "127.0.0.1", PortNumber = server.PortNumber };
            var atServer = new List<string>();
            var atClient = new List<string>();
            var serverGotBoth = new ManualResetEvent(false);
            var clientGotReply = new ManualResetEvent(false);
            var connected = new ManualResetEvent(false);
            server.ClientConnected += (s, e) => connected.Set();
            // Messages may arrive on a connection thread, so the list is locked. The reply is sent
            // only once both messages are in, so the client sees exactly one reply, "got 2".
            server.MessageReceived += (s, e) =>
            {
                var args = (ConnectionEventArgs)e;
                lock (atServer)
                {
                    atServer.Add(args.Message);
                    if (atServer.Count == 2)
                    {
                        args.ClientHandler.Send("got " + atServer.Count);
                        serverGotBoth.Set();
                    }
                }
            };
            client.MessageReceived += (s, e) =>
            {
                atClient.Add(((ConnectionEventArgs)e).Message);
                clientGotReply.Set();
            };

            server.Start();
            try
            {
                // Up to 200 tries 50 ms apart, about ten seconds, until the client reports
                // IsReady.
                for (int i = 0; i < 200 && !client.IsReady; i++)
                {
                    client.Open();      // the listener thread may not listen yet
                    if (!client.IsReady) Thread.Sleep(50);
                }
                Assert.True(connected.WaitOne(10000));
                client.Send("first");
                client.Send("second message");
                Assert.True(serverGotBoth.WaitOne(10000));
                Assert.True(clientGotReply.WaitOne(10000));
                Assert.Equal(new[] { "first", "second message" }, atServer);
                Assert.Equal(new[] { "got 2" }, atClient);

                server.Broadcast("to all");
                // Polls up to 500 times 20 ms for the broadcast, since no wait handle is set for
                // the client's second message.
                for (int i = 0; i < 500 && atClient.Count < 2; i++) Thread.Sleep(20);
                Assert.Equal(new[] { "got 2", "to all" }, atClient);
            }
            finally
            {
                // The finally block runs even when an assertion fails, so the client is closed and
                // the server stopped in every case.
                client.Close();
                server.Stop();
            }
        }
    }
}
