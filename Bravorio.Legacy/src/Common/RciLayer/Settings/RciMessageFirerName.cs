using Bravorio.Legacy.Common.RciLayer.Program;
using System;
using System.Linq;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    /// <summary>
    /// Set the firer number (Firer-'s Name) on the FiringLine. This function is needed to personalize
    /// a shooter on a lane. Mainly BRAVORIO focuses on Ranking hence it makes sense to set the firer number before firing
    /// 
    /// But nevertheless another more complex and powerful way to transport the firer number can be done by the 
    /// TargetNumber command. The advantage here is to transport multiple information through one single command.
    /// </summary>
    public class RciMessageFirerName : RciCommand
    {
        #region Constructors

        #endregion

        #region Public Properties

        public override ushort Command
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public string Name { get; set; }

        private int NameLength
        {
            get
            {
                return Math.Min(15, string.Format("{0}", Name).Length);
            }
        }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            if (!Enquiry)
            {
                messageHelper.Append(Name);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Name = messageHelper.ReadString();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" FirerName={0} Subnet={1} Ack={2} Enquiry={3}", Name, Subnet, Acknowledge, Enquiry);
        }

        #endregion
    }
}
