using System;
using System.Globalization;

namespace Bravorio.Legacy.Common.LonAssembly
{
    public delegate void LonMessageEventHandler(object sender, byte[] message);

    /// <summary>
    /// Whether a LON connection holds an open handle on its device.
    /// </summary>
    public enum Status
    {
        Closed,
        Open
    }

    /// <summary>
    /// One named LON device: opened and closed by its caller, sends raw frames and raises each
    /// received frame.
    /// </summary>
    public interface ILonConnection
    {
        string DeviceName { get; }

        Status Status { get; }

        void TryOpen(CultureInfo cultureInfo);

        void Send(byte[] message);

        void Close();

        event LonMessageEventHandler LonMessageReceived;

        event EventHandler StatusChanged;
    }
}
