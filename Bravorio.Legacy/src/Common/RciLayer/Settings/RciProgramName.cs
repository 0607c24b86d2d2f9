using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    /// <summary>
    /// A shoot type that has been uniquely specified by the RKL logic
    /// Do not enter short-cuts such as: short-cut keys, abbreviations or codes
    /// (for example only though: 50_m_Rifle_170502_20071016)
    /// </summary>
    public class RciProgramName : RciCommand
    {
        #region Constructors
        public RciProgramName()
        {
        }

        public RciProgramName(byte subnet)
        {
            Subnet = subnet;
            Enquiry = true;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// was Parameter Name, changed in V1.04
        /// </summary>
        public string ShootName { get; set; }

        /// <summary>
        /// Ext Parameter Name, new in protocol V1.04
        /// </summary>
        public string PracticeName { get; set; }

        public override ushort Command
        {
            get
            {
                return 139;
            }
            set
            {
            }
        }

        #endregion

        #region Methods
        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            if (!Enquiry)
            {
                //V1.04. Length is set in message automacally
                messageHelper.AppendStringFormat("{0}", ShootName);
                messageHelper.AppendStringFormat("{0}", PracticeName);
            }
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            //V1.04. Length is in message

            this.ShootName = messageHelper.ReadString();
            this.PracticeName = messageHelper.ReadString();

        }
        #endregion

        public override string ToString()
        {
            return base.ToString() + GetType().Name;
        }
    }
}
