/*
 * Carries the log-status message: how many log events and practices are stored, with the first and
 * last identifier of each. An enquiry sends only the base header. A reply appends six cardinals in
 * a fixed order: events count, first and last, then practices count, first and last. Parsing reads
 * the same six back in that order after the base fields.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Log
{
    public class RciMessageLogStatus : RciCommand
    {
        public ushort NumberOfEvents { get; set; }

        public ushort FirstEventId { get; set; }

        public ushort LastEventId { get; set; }

        public ushort NumberOfPractices { get; set; }

        public ushort FirstPractice { get; set; }

        public ushort LastPractice { get; set; }

        /// <summary>
        /// Fixed command code 53; the empty setter ignores any assignment.
        /// </summary>
        public override ushort Command
        {
            get { return 53; }
            set { }
        }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            // Enquiries go out with no payload; the order of the six appends must match
            // ParseMessage field for field.
            if(!Enquiry)
            {
                messageHelper.AppendCardinal(NumberOfEvents);
                messageHelper.AppendCardinal(FirstEventId);
                messageHelper.AppendCardinal(LastEventId);
                messageHelper.AppendCardinal(NumberOfPractices);
                messageHelper.AppendCardinal(FirstPractice);
                messageHelper.AppendCardinal(LastPractice);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            NumberOfEvents = messageHelper.ReadCardinal();
            FirstEventId = messageHelper.ReadCardinal();
            LastEventId = messageHelper.ReadCardinal();
            NumberOfPractices = messageHelper.ReadCardinal();
            FirstPractice = messageHelper.ReadCardinal();
            LastPractice = messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
           // Example: events 10 to 19 with a count of 10 prints LogEvents(10-19=10), and practices
           // are shown the same way.
           return base.ToString() + GetType().Name 
               + string.Format(" LogStatus: LogEvents({0}-{1}={2}) Practice({3}-{4}={5}", 
               FirstEventId, LastEventId, NumberOfEvents, FirstPractice, LastPractice, NumberOfPractices);
        }
    }
}
