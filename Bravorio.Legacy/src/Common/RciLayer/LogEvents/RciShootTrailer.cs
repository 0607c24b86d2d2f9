/*
 * Shoot-trailer log event. After a filler byte it carries two total scores and a qualification,
 * each as a cardinal, in the same order for writing and parsing. It can be created empty or from
 * an existing log event through the base constructor.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    /// <summary>
    /// The shoot trailer class.
    /// </summary>
    public class RciShootTrailer : RciCommandLogEvent
    {
        public RciShootTrailer()
        {
        }

        public RciShootTrailer(RciCommandLogEvent rciCommandLogEvent)
            : base(rciCommandLogEvent)
        {
        }

        /// <summary>
        /// Gets or sets the total score.
        /// </summary>
        public ushort TotalScore { get; set; }

        /// <summary>
        /// Gets or sets the total score2.
        /// </summary>
        public ushort TotalScore2 { get; set; }

        /// <summary>
        /// Gets or sets the qualification.
        /// </summary>
        public int Qualification { get; set; }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = base.GetMessageIntern();
            // The filler keeps the three cardinals at the offsets ParseMessage expects after it
            // skips one byte.
            messageHelper.AppendFillerByte();
            messageHelper.AppendCardinal(TotalScore);
            messageHelper.AppendCardinal(TotalScore2);
            messageHelper.AppendCardinal(Qualification);
            return messageHelper;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // Discards the filler so the three cardinals line up with what GetMessageIntern wrote.
            messageHelper.ReadByte();
            TotalScore = messageHelper.ReadCardinal();
            TotalScore2 = messageHelper.ReadCardinal();
            Qualification = messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
            // Only TotalScore is printed; TotalScore2 and Qualification are left out.
            return base.ToString() + GetType().Name + " Total: " + TotalScore;
        }
    }
}
