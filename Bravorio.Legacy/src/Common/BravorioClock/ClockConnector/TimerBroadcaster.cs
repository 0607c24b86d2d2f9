/*
 * Sends each timer package as a UDP broadcast to every network reachable through an IP-enabled
 * adapter. The constructor queries WMI for adapter configurations once and keeps the result.
 * SendTimePackage serializes the package and works out each adapter's broadcast address from its
 * first address and subnet mask. It then sends the same bytes there through a fresh socket, and a
 * failure on one adapter is logged before the loop moves on.
 */
using log4net;
using Bravorio.Legacy.Common.BravorioClock.ClockConnector;
using Bravorio.Legacy.Common.BravorioClock.Controller;
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Bravorio.Legacy.Common.BravorioClock.ClockConnector
{
    public class TimerBroadcaster
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Adapter configurations from the constructor's WMI query; SendTimePackage enumerates them
        /// on every call.
        /// </summary>
        private ManagementObjectCollection MOC { get; set; }

        public int Port { get; private set; }

        public TimerBroadcaster(int port)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");

            if (searcher == null)
            {
                log.Error("No NetworkInfo could be selected");
                return;
            }

            MOC = searcher.Get();

            Port = port;

            log.Info("TimerBroadcaster set up.");
        }

        public void SendTimePackage(TimerPackage timerPackage)
        {
            byte[] content = timerPackage.GetTimerPackageContentAsByteArray();

            foreach (var result in MOC)
            {
                string[] addresses = (string[])result["IPAddress"];
                string[] subnets = (string[])result["IPSubnet"];

                // WMI gives both values as string arrays, and an adapter with an empty array in
                // either one is skipped.
                if (addresses.Count() > 0 && subnets.Count() > 0)
                {
                    try
                    {
                        // Assumption - only the first element of the array is needed
                        IPAddress broadcastAddress = GetBroadcastAddress(IPAddress.Parse(addresses[0]), IPAddress.Parse(subnets[0]));
                        SendBroadcastPacketToBroadcastIp(broadcastAddress, Port, content);

                        log.Debug(timerPackage.ToString());
                    }
                    catch (Exception ex)
                    {
                        // Parse errors, an address and mask of different lengths, and socket
                        // errors all end up here, so one bad adapter does not stop the rest.
                        log.Error(ex.ToString());
                    }
                }
            }
        }

        private IPAddress GetBroadcastAddress(IPAddress ipAddress, IPAddress subnetMask)
        {
            byte[] ipAdressBytes = ipAddress.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // An IPv4 address cannot be combined byte by byte with an IPv6-length mask, or the
            // reverse.
            if (ipAdressBytes.Length != subnetMaskBytes.Length) throw new ArgumentException("Both IP address and subnet mask should be of the same length");

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
            }

            return new IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Sends the array content passed as parameter as a UDP broadcast.
        /// </summary>
        /// <param name="broadcastIp">The broadcast address of the network to send to.</param>
        /// <param name="destinationPort">The UDP port to send to.</param>
        /// <param name="content">The bytes to send.</param>
        private void SendBroadcastPacketToBroadcastIp(IPAddress broadcastIp, int destinationPort, byte[] content)
        {
            Socket s = null;
            try
            {
                IPEndPoint ep = new IPEndPoint(broadcastIp, destinationPort);
                s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Without the Broadcast option, the socket refuses to send to a broadcast address.
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                s.SendTo(content, ep);
            }
            finally
            {
                // The socket is closed even when SendTo throws, and the exception still reaches
                // SendTimePackage's handler.
                if (s != null)
                    s.Close();
            }
        }
    }
}
