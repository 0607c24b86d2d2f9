/*
 * Sends and reads a one-byte status as command 0x32: GetMessageIntern appends it after the base
 * parts, and ParseMessage reads it back from that same position.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Commands
{
  public class RciMessageStatus: RciCommand
  {
    public enum MessageStatus
    {
      Ready = 0,
      Stop = 1,
      Offline = 2,
      Discuss = 3,
      Attention = 4,
      Pause = 5,
      Show = 6,
      Recovery = 7
    }

    public MessageStatus Status { get; set; }

    public override ushort Command
    {
      get { return 0x32; }
      set { }
    }

    protected override MessageHelper GetMessageIntern()
    {
      MessageHelper helper = base.GetMessageIntern();
      // The cast sends the enum as a single byte; ParseMessage casts any byte back, including
      // values that MessageStatus does not name.
      helper.Append((byte)Status);
      return helper;
    }

    protected override void ParseMessage(MessageHelper messageHelper)
    {
      base.ParseMessage(messageHelper);
      this.Status = (MessageStatus)messageHelper.ReadByte();
    }

    public override string ToString()
    {
      return base.ToString() + GetType().Name + string.Format(" Status:{0}", Status);
    }
  }
}
