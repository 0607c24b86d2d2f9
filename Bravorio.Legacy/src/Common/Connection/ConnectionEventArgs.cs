/*
 * Event payload for client and server: handler, message text or disconnect exception.
 */
using System;

namespace Bravorio.Legacy.Common.Connection
{
    public class ConnectionEventArgs : EventArgs
    {
        public ClientHandler ClientHandler { get; internal set; }
        public String Message { get; set; }
        public Exception Exception { get; set; }
    }
}
