/*
 * Practice-header log event that packs lane, sequence, product, ordinals, weapon and sight data,
 * firer identity and trailing fields into one message. Several pairs share a byte as high and low
 * nibbles. Legalisation and FirerNumber are merged into one decimal firer id. Writing and parsing
 * must keep the same order, and the last five fields are read with Try calls that receive the
 * current property value.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    /// <summary>
    /// The practice header class.
    /// </summary>
    public class RciPracticeHeader : RciCommandLogEvent
    {
        public ushort NumberOfExpectedPracticeHeaderExtensions { get; set; }

        public ushort LaneNumber { get; set; }

        public ushort SequenceNumber { get; set; }

        public ushort ProductIdentification { get; set; }

        public ushort ShootOrdinal { get; set; }

        public ushort PracticeOrdinal { get; set; }

        public ushort GroupOrdinal { get; set; }

        public ushort ShootNumber { get; set; }

        public ushort PracticeNumber { get; set; }

        public ushort WeaponType { get; set; }

        public ushort SightType { get; set; }

        public ushort FiringPosition { get; set; }

        public ushort Legalisation { get; set; }

        public uint FirerNumber { get; set; }

        public uint Specific { get; set; }

        public uint CustomerNeeds { get; set; }

        public ushort RelayId { get; set; }

        public ushort PracticeId { get; set; }

        public uint Reserve { get; set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendByte(NumberOfExpectedPracticeHeaderExtensions);
            messageHelper.AppendCardinal(LaneNumber);
            messageHelper.AppendCardinal(SequenceNumber);
            messageHelper.AppendCardinal(ProductIdentification);
            messageHelper.AppendByte(ShootOrdinal);
            // PracticeOrdinal goes in the high nibble and GroupOrdinal in the low one, so both
            // must be 0 to 15; for example 3 and 5 give 0x35.
            messageHelper.AppendByte((PracticeOrdinal << 4) | GroupOrdinal);
            messageHelper.AppendCardinal(ShootNumber);
            messageHelper.AppendCardinal(PracticeNumber);
            messageHelper.AppendByte(WeaponType);
            // Same nibble packing: SightType in the high half, FiringPosition in the low half,
            // each 0 to 15.
            messageHelper.AppendByte((SightType << 4) | FiringPosition);
            // Decimal merge: Legalisation 2 and FirerNumber 123456 give 2123456. FirerNumber must
            // stay below 1000000 to split back unchanged, and the result is cast to uint.
            uint firerId = (uint)(1000000L * Legalisation + FirerNumber);
            messageHelper.AppendLongcard(firerId);
            messageHelper.Append24Bit(Specific);
            messageHelper.Append24Bit(CustomerNeeds);
            messageHelper.AppendCardinal(RelayId);
            messageHelper.AppendCardinal(PracticeId);
            messageHelper.AppendLongcard(Reserve);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            NumberOfExpectedPracticeHeaderExtensions = messageHelper.ReadByte();
            LaneNumber = messageHelper.ReadCardinal();
            SequenceNumber = messageHelper.ReadCardinal();
            ProductIdentification = messageHelper.ReadCardinal();
            ShootOrdinal = messageHelper.ReadByte();
            // FetchByte supplies the packed byte for its high nibble, and ReadByte(0x0F) then
            // takes the low nibble; the pair mirrors the single byte written for both ordinals.
            PracticeOrdinal = (ushort)(messageHelper.FetchByte() >> 4);
            GroupOrdinal = messageHelper.ReadByte(0x0F);
            ShootNumber = messageHelper.ReadCardinal();
            PracticeNumber = messageHelper.ReadCardinal();
            WeaponType = messageHelper.ReadByte();
            SightType = (ushort)(messageHelper.FetchByte() >> 4);
            FiringPosition = messageHelper.ReadByte(0x0F);
            uint firerId = messageHelper.ReadLongcard();
            // Splits the firer id back: 2123456 gives Legalisation 2 and FirerNumber 123456.
            Legalisation = (ushort)(firerId / 1000000);
            FirerNumber = firerId % 1000000; 
            // Unlike the required fields above, the trailing fields use Try reads, each given the
            // property's current value.
            Specific = messageHelper.TryRead24Bit(Specific);
            CustomerNeeds = messageHelper.TryRead24Bit(CustomerNeeds);
            RelayId = messageHelper.TryReadCardinal(RelayId);
            PracticeId = messageHelper.TryReadCardinal(PracticeId);
            Reserve = messageHelper.TryReadLongcard(Reserve);
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
