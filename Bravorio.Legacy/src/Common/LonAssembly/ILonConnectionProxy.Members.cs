/*
 * The members of the connection proxy: it forwards to the connection it wraps and raises that
 * connection's events as its own.
 */
using System;
using System.Globalization;

namespace Bravorio.Legacy.Common.LonAssembly
{
    public partial class ILonConnectionProxy
    {
        public ILonConnectionProxy(ILonConnection connection)
        {
            Connection = connection;
            Connection.StatusChanged += (sender, e) => { if (StatusChanged != null) StatusChanged(this, e); };
            Connection.LonMessageReceived += (sender, message) => { if (LonMessageReceived != null) LonMessageReceived(this, message); };
        }

        public ILonConnection Connection { get; private set; }

        public string DeviceName
        {
            get { return Connection.DeviceName; }
        }

        public Status Status
        {
            get { return Connection.Status; }
        }

        public void TryOpen(CultureInfo cultureInfo)
        {
            Connection.TryOpen(cultureInfo);
        }

        public void Send(byte[] message)
        {
            Connection.Send(message);
        }

        public void Close()
        {
            Connection.Close();
        }
    }
}
