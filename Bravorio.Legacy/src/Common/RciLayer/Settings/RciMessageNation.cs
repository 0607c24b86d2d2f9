/*
 * Models RCI command 0x5A, which carries the shooter's nation code. A request built with the
 * subnet constructor has Enquiry set and sends no payload. Otherwise the nation is appended after
 * the common header, and parsing reads one string into Nation.
 */
using Bravorio.Legacy.Common.RciLayer.Program;
using System;
using System.Linq;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    /// <summary>
    /// sets the shooters nation on the lane (available since protocol version 1.05), use with every change of shooter!
    /// </summary>
    public class RciMessageNation : RciCommand
    {
        #region Constructors
        public RciMessageNation()
        {
        }

        public RciMessageNation(byte subnet)
        {
            Subnet = subnet;
            Enquiry = true;
        }
        #endregion

        #region Public Properties

        public string Nation { get; set; }

        public override ushort Command
        {
            get
            {
                return 0x5A;
            }
            set
            {
            }
        }

        private int NationLength
        {
            get
            {
                // A null Nation formats as an empty string, so the length is 0 rather than an
                // exception; "ABCDE" gives 4.
                return Math.Min(4, string.Format("{0}", Nation).Length);
            }
        }

        #endregion

        #region Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            if (!Enquiry)
            {
                // The call passes 4 as the field size, the same limit NationLength uses.
                messageHelper.Append(this.Nation, 4);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Nation = messageHelper.ReadString();
        }
        #endregion

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Nation '{0}' Subnet '{1}'", this.Nation, this.Subnet);
        }
    }
}
