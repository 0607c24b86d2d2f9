/*
 * Carries the request to retransmit the whole log for a subnet, and its acknowledgement, which
 * reports a From and To range. Only an acknowledged message carries the two range cardinals, both
 * when writing and when parsing.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Log
{
    public class RciMessageRetransmittLogEntire : RciCommand
    {
        /// <summary>
        /// Sets the base Subnet so the request addresses that subnet.
        /// </summary>
        public RciMessageRetransmittLogEntire(byte subnet) 
        {
            Subnet = subnet;
        }

        public RciMessageRetransmittLogEntire()
        {
        }

        public override ushort Command
        {
            get { return 56; }
            set {  } // only get
        }

        public ushort From { get; set; }
        public ushort To { get; set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            if(Acknowledge)
            {
                messageHelper.AppendCardinal(From);
                messageHelper.AppendCardinal(To);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // The range is read only for acknowledgements, mirroring GetMessageIntern, and only
            // after the base fields have been consumed.
            if(Acknowledge)
            {
                From = messageHelper.ReadCardinal();
                To = messageHelper.ReadCardinal();
            }
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + " RetransmitEntireLog From:" + From + " To:" + To;
        }
    }
}
