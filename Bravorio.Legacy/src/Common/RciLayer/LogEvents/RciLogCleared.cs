/*
 * Log event marking a cleared log, built from an existing log event, with its Command replaced by
 * the given code.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciLogCleared : RciCommandLogEvent
    {
        public RciLogCleared(RciCommandLogEvent rciCommandLogEvent, ushort command) : base(rciCommandLogEvent)
        {
            Command = command;
        }
        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
