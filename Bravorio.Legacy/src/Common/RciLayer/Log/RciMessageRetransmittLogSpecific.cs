/*
 * Carries the request to retransmit log entries from a given starting identifier for a subnet, and
 * its acknowledgement. Both directions write From first. An acknowledgement then writes To, and
 * any other message writes NbrOfActiveLanes. Parsing fills From and To only for acknowledgements;
 * for any other incoming message it reads only the base fields.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Log
{
    public class RciMessageRetransmittLogSpecific : RciCommand
    {
        public RciMessageRetransmittLogSpecific()
        {
        }

        /// <summary>
        /// Sets the base Subnet and the starting identifier for a request.
        /// </summary>
        public RciMessageRetransmittLogSpecific(byte subnet, ushort from)
        {
            Subnet = subnet;
            From = from;
        }

        public override ushort Command
        {
            get { return 55; }
            set { } // only get
        }

        public ushort From { get; set; }
        public ushort To { get; set; }
        public ushort NbrOfActiveLanes { get; private set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            // From leads in both variants, so the meaning of the second cardinal depends on
            // Acknowledge.
            messageHelper.AppendCardinal(From);

            if(Acknowledge)
            {
                messageHelper.AppendCardinal(To);
            }
            else
            {
                messageHelper.AppendCardinal(NbrOfActiveLanes);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            if (Acknowledge)
            {
                From = messageHelper.ReadCardinal();
                To = messageHelper.ReadCardinal();
            }
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + " RetransmittLog From " + From + " To " + To;
        }
    }
}
