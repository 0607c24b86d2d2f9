using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    /// <summary>
    /// Set the firer number (Firer-'s id) on the FiringLine. This function is needed to personalize
    /// a shooter on a lane. Mainly BRAVORIO focuses on Ranking hence it makes sense to set the firer number before firing
    /// 
    /// But nevertheless another more complex and powerful way to transport the firer number can be done by the 
    /// TargetNumber command. The advantage here is to transport multiple information through one single command.
    /// </summary>
    public class RciMessageFirerId : RciCommand
    {
        #region Constructors

        #endregion

        #region Public Properties

        public override ushort Command
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }

        public uint FirerId { get; set; }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            if (!Enquiry)
            {
                messageHelper.AppendLongcard(FirerId);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            FirerId = messageHelper.TryReadLongcard(FirerId);
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" FirerId={0} Subnet={1} Ack={2} Enquiry={3}", FirerId, Subnet, Acknowledge, Enquiry);
        }
        #endregion
    }
}
