/*
 * Practice-trailer log event: a filler byte, then two cardinal total scores. The two ScoreFormat
 * properties are not part of the message and only steer the display strings. They must be set
 * locally before TotalScoreDisplay or TotalScore2Display is read.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    /// <summary>
    /// The practice trailer class.
    /// </summary>
    public class RciPracticeTrailer : RciCommandLogEvent
    {
        public ushort TotalScore { get; set; }

        public ushort TotalScore2 { get; set; }

        public ScoreFormat FormatScore { get; set; } 

        public ScoreFormat FormatScore2 { get; set; }

        /// <summary>
        /// Formatting is delegated to RciShot.FormatScore with the matching format property.
        /// </summary>
        public string TotalScoreDisplay
        {
            get { return RciShot.FormatScore(TotalScore, FormatScore); }
        }

        public string TotalScore2Display
        {
            get { return RciShot.FormatScore(TotalScore2, FormatScore2); }
        }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendFillerByte();
            messageHelper.AppendCardinal(TotalScore);
            messageHelper.AppendCardinal(TotalScore2);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // Skips the filler byte so the two cardinals line up with GetMessageIntern.
            messageHelper.ReadByte();
            TotalScore = messageHelper.ReadCardinal();
            TotalScore2 = messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + " Total: " + TotalScore;
        }
    }
}
