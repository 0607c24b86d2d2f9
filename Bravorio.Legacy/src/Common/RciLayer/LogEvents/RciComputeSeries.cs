/*
 * Log event for a computed series, built from an existing log event, with its Command replaced by
 * the given code.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciComputeSeries : RciCommandLogEvent
    {
        public RciComputeSeries(RciCommandLogEvent rciCommandLogEvent, ushort command) : base(rciCommandLogEvent)
        {
            Command = command;
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
