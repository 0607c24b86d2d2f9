/*
 * Program-version message for the program name, with Function fixed to Name. An enquiry sends only
 * the function byte; otherwise the name follows as a string. Parsing always reads the string after
 * the function byte.
 */
using System;

namespace Bravorio.Legacy.Common.RciLayer.ProgramVersion
{
    public class RciProgramVersionName : RciProgramVersionBase
    {
        public string ProgramName { get; set; }

        public override ProgramVersionType Function
        {
            get { return ProgramVersionType.Name; }
            set { }
        }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = base.GetMessageIntern();
            // Only non-enquiry messages carry the name.
            if (!Enquiry)
            {
                messageHelper.AppendStringFormat("{0}", ProgramName);
            }
            return messageHelper;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            ProgramName = messageHelper.ReadString();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + String.Format(" {0:g}", ProgramName);
        }
    }
}
