/*
 * Models RCI command 14, which carries one on/off flag: GetMessageIntern appends IsOn after the
 * common header and ParseMessage reads it back from the same position.
 */
using Bravorio.Legacy.Common.RciLayer.Program;
using System.Linq;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    public class RciMessageDemo : RciCommand
    {
        public override ushort Command
        {
            get
            {
                return 14;
            }
            set
            {
            }
        }

        /// <summary>
        /// The only payload field; defaults to false.
        /// </summary>
        public bool IsOn { get; set; }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.Append(this.IsOn);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            IsOn = messageHelper.ReadBoolean();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" {0}: On={1}", base.ToString(), IsOn);
        }
    }
}
