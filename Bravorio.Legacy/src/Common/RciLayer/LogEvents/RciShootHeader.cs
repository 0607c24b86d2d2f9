/*
 * Shoot-header log event with no payload of its own. Both message methods delegate straight to the
 * base, and the second constructor builds it from an existing log event.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciShootHeader : RciCommandLogEvent
    {
        public RciShootHeader()
        {
        }

        public RciShootHeader(RciCommandLogEvent rciCommandLogEvent)
            : base(rciCommandLogEvent)
        {
        }

        /// <summary>
        /// A pass-through; adding a field means extending this and ParseMessage in the same order.
        /// </summary>
        protected override Program.MessageHelper GetMessageIntern()
        {
            return base.GetMessageIntern();
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
