/*
 * Group-header log event. After a filler byte it carries the group ordinal, fire kind, expected
 * round count and target figure index, one byte each. Parsing reads them back in the same order,
 * so the payload is five bytes after the base fields.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciGroupHeader : RciCommandLogEvent
    {
        public ushort GroupOrdinal { get; set; }
        public GroupFireKind FireKind { get; set; }
        public ushort ExpectedNumberOfRounds { get; set; }
        public ushort TargetFigureIndex { get; set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendFillerByte();
            // These ushort properties travel as single bytes, so only values 0 to 255 survive a
            // round trip.
            messageHelper.AppendByte(GroupOrdinal);
            messageHelper.Append((byte)FireKind);
            messageHelper.AppendByte(ExpectedNumberOfRounds);
            messageHelper.AppendByte(TargetFigureIndex);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            messageHelper.ReadByte();
            GroupOrdinal = messageHelper.ReadByte();
            // Any byte value casts to GroupFireKind, whether or not it has a named member.
            FireKind = (GroupFireKind)messageHelper.ReadByte();
            ExpectedNumberOfRounds = messageHelper.ReadByte();
            TargetFigureIndex = messageHelper.ReadByte();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" GroupOrdinal: {0}, FireKind: {1}, ExpectedNumberOfRounds: {2}, TargetFigureIndex: {3}",
                GroupOrdinal, FireKind, ExpectedNumberOfRounds, TargetFigureIndex);
        }
    }
}
