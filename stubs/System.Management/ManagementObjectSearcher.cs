// Stand-in for the System.Management (WMI) members TimerBroadcaster calls. WMI is a Windows host service
// and Mono's System.Management throws NotImplementedException. This stand-in answers the query
// "Win32_NetworkAdapterConfiguration" with this machine's loopback adapter only (127.0.0.1, mask 255.0.0.0),
// so the broadcaster sends to 127.255.255.255 and no datagram leaves 127.0.0.0/8.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            if (queryString.IndexOf("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase) < 0)
                throw new NotSupportedException("Only Win32_NetworkAdapterConfiguration is answered: " + queryString);

            var loopback = new ManagementBaseObject();
            loopback.Properties["IPAddress"] = new[] { IPAddress.Loopback.ToString() };
            loopback.Properties["IPSubnet"] = new[] { "255.0.0.0" };
            return new ManagementObjectCollection(new List<ManagementBaseObject> { loopback });
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>
    {
        private readonly List<ManagementBaseObject> objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
