/*
 * Common base for program-version messages. After the base fields it writes and reads one byte
 * naming which version item is meant. Derived classes fix Function by overriding it with a setter
 * that ignores assignments, so parsing still consumes the byte while the fixed value stays.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.ProgramVersion
{
    public class RciProgramVersionBase : RciCommand
    {
        public override ushort Command
        {
            // Fixed command code 91 shared by every program-version message; the empty setter
            // ignores assignments.
            get { return 91; }
            set { }
        }

        public virtual ProgramVersionType Function { get; set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.Append((byte)Function);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Function = (ProgramVersionType)messageHelper.ReadByte();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
