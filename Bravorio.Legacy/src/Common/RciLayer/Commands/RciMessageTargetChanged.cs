using System;
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Commands
{
  public class RciMessageTargetChanged : RciCommand
  {
    public override ushort Command
    {
      get { return 0x8A; }
      set { }
    }

    /// <summary>
    /// Target code for that group.
    /// </summary>
    public ushort TargetCode { get; set; }

    /// <summary>
    /// Fire kind of that group.
    /// </summary>
    public GroupFireKind FireKind { get; set; }

    /// <summary>
    /// Get the message parts.
    /// </summary>
    /// <returns></returns>
    protected override MessageHelper GetMessageIntern()
    {
      MessageHelper helper = base.GetMessageIntern();

      helper.AppendCardinal(TargetCode);
      helper.AppendCardinal((ushort)FireKind);

      return helper;
    }

    protected override void ParseMessage(MessageHelper messageHelper)
    {
      base.ParseMessage(messageHelper);

      TargetCode = messageHelper.ReadCardinal();
      FireKind = (GroupFireKind)messageHelper.ReadCardinal();
    }

    /// <summary>
    /// String-Darstellung
    /// </summary>
    /// <returns>Konvertierte Daten</returns>
    public override string ToString()
    {
      return base.ToString() + GetType().Name + string.Format(" TargetChanged:{0}-{1}", TargetCode, FireKind);
    }
  }
}
