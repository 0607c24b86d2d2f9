/*
 * Program-version message for version numbers, with Function fixed to Version. The payload is
 * three single-byte characters for version, release and subrelease, then the PLD version and HIC
 * as cardinals.
 */
namespace Bravorio.Legacy.Common.RciLayer.ProgramVersion
{
    public class RciProgramVersionRelease : RciProgramVersionBase
    {
        public override ProgramVersionType Function
        {
            get { return ProgramVersionType.Version; }
            // The empty setter discards the value parsed by the base, so Function stays Version.
            set { }
        }

        public char Version { get; set; }

        public char Release { get; set; }

        public char Subrelease { get; set; }

        public ushort PldVersion { get; set; }

        public ushort HIC { get; set; }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendByte(Version);
            messageHelper.AppendByte(Release);
            messageHelper.AppendByte(Subrelease);
            messageHelper.AppendCardinal(PldVersion);
            messageHelper.AppendCardinal(HIC);
            return messageHelper;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Version = (char)messageHelper.ReadByte();
            Release = (char)messageHelper.ReadByte();
            Subrelease = (char)messageHelper.ReadByte();
            PldVersion = messageHelper.ReadCardinal();
            // HIC is read with TryReadCardinal and 0 as its argument, unlike the fields before it.
            HIC = messageHelper.TryReadCardinal(0);
        }

        public override string ToString()
        {
            // Example: '1', '2', 'a', PLD 7 and HIC 255 print 1.2a PLD=7 HIC=0xFF.
            return base.ToString() + GetType().Name + string.Format(" {0}.{1}{2} PLD={3} HIC=0x{4:X}", Version, Release, Subrelease, PldVersion, HIC);
        }
    }
}
