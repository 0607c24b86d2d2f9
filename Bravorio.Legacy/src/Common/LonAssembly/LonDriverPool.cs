/*
 * Static registry of LON connections shared across the process. Device names come from the SNI
 * driver and from the XLon registry list. GetOrCreateConnection reuses a connection in
 * sConnections with the same name, or creates one whose type depends on the name's prefix.
 * RemoveConnection drops a connection from the list and closes it if it is open.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bravorio.Legacy.Common.LonAssembly.Sni;
using Bravorio.Legacy.Common.LonAssembly.XLon;

namespace Bravorio.Legacy.Common.LonAssembly
{
    public class LonDriverPool
    {
        /// <summary>
        /// Holds every connection created here; lookups compare DeviceName exactly.
        /// </summary>
        internal static List<ILonConnection> sConnections = new List<ILonConnection>();

        public static string[] GetAvailableDeviceNames()
        {
            List<string> lDeviceNames = new List<string>();
            lDeviceNames.AddRange(SniDriver.GetBravorioNetworkInterfaces());
            lDeviceNames.AddRange(XLonDriver.GetAvailableDeviceNames());

            // XLon names containing the literal \\.\LON are taken out of the combined list again,
            // so only the other XLon names remain.
            foreach(string lXlonDeviceName in XLonDriver.GetAvailableDeviceNames())
            {
                if(lXlonDeviceName.Contains("\\\\.\\LON"))
                {
                    lDeviceNames.Remove(lXlonDeviceName);
                }
            }
            return lDeviceNames.ToArray();
        }

        public static ILonConnection GetOrCreateConnection(string deviceName)
        {
            foreach (ILonConnection lConnection in sConnections)
            {
                if (lConnection.DeviceName == deviceName)
                    return lConnection;
            }
            return CreateConnection(deviceName);
        }

        private static ILonConnection CreateConnection(string deviceName)
        {
            ILonConnection lResult = null;

            // Names built by SniDriver.GetBravorioNetworkInterfaces carry this prefix; every other
            // name goes to the XLon driver.
            if (deviceName.StartsWith("BRAVORIO-NI_"))
            {
                lResult = new SniLonConnection(deviceName);
            }
            else
            {
                lResult = new XLonConnection(deviceName);
            }

            sConnections.Add(lResult);

            return lResult;
        }

        public static void RemoveConnection( ILonConnection connection )
        {
            sConnections.Remove( connection );
            if (connection.Status == Status.Open)
                connection.Close();
        }

        /// <summary>
        /// Each RemoveConnection call shrinks the list, so the loop ends once it is empty.
        /// </summary>
        public static void RemoveAllConnections()
        {
            while (sConnections.Count > 0)
            {
                RemoveConnection( sConnections[0] );
            }
        }

        /// <summary>
        /// Argument {3} is the newline, reused as the line separator.
        /// </summary>
        public static string GetVersion()
        {
            return String.Format("LonDriver Version '{0}' for:{3}- BravorioNetworkInterface: '{1}'{3}- XLonDongle: '{2}'{3}",
                Assembly.GetExecutingAssembly().GetName().Version,
                SniDriver.SNI_GetVersion(),
                XLonDriver.ldv_get_version(),
                Environment.NewLine);
        }
    }
}
