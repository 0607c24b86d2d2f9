/*
 * Declares the status-change and received-message events for the connection proxy.
 */
using System;

namespace Bravorio.Legacy.Common.LonAssembly
{
    public partial class ILonConnectionProxy : ILonConnection
    {
        public event EventHandler StatusChanged;

        public event LonMessageEventHandler LonMessageReceived;
    }
}
