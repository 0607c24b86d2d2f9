/*
 * Log event for a repeatable allowable malfunction, built from an existing log event plus a
 * command code.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciAllowableMalfunctionRepeate : RciCommandLogEvent
    {
        public RciAllowableMalfunctionRepeate(RciCommandLogEvent rciCommandLogEvent, ushort command)
            : base(rciCommandLogEvent)
        {
            // Assigned after the base constructor, so the given code wins over any value set
            // there.
            Command = command;
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
