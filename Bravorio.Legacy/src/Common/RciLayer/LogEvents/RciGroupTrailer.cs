/*
 * Group-trailer log event: a filler byte, then two cardinal scores, written and read in that order
 * after the base fields.
 */
namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    /// <summary>
    /// The group trailer class.
    /// </summary>
    public class RciGroupTrailer : RciCommandLogEvent
    {
        public ushort TotalScore { get; set; }

        public ushort TotalScore2 { get; set; }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendFillerByte();
            messageHelper.AppendCardinal(TotalScore);
            messageHelper.AppendCardinal(TotalScore2);
            return messageHelper;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // Skips the filler byte before the scores.
            messageHelper.ReadByte();
            TotalScore = messageHelper.ReadCardinal();
            TotalScore2 = messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
            // Labelled Subtotal and shows only TotalScore; TotalScore2 is not printed.
            return base.ToString() + GetType().Name + " Subtotal: " + TotalScore;
        }
    }
}
