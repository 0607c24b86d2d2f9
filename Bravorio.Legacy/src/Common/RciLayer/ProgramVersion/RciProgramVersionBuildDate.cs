/*
 * Program-version message for the build date. Function is fixed to BuildDate, and the date travels
 * as a string after the function byte, written and read unconditionally.
 */
namespace Bravorio.Legacy.Common.RciLayer.ProgramVersion
{
    public class RciProgramVersionBuildDate : RciProgramVersionBase
    {
        public string BuildDate { get; set; }

        public override ProgramVersionType Function
        {
            get { return ProgramVersionType.BuildDate; }
            // Ignores every assignment, including the one made during base parsing, so Function
            // always reports BuildDate.
            set { }
        }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendString(BuildDate);
            return messageHelper;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            BuildDate = messageHelper.ReadString();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
