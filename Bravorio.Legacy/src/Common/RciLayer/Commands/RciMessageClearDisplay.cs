/*
 * Defines command 0x40, which carries no payload of its own; its setter ignores assigned values.
 */
namespace Bravorio.Legacy.Common.RciLayer.Commands
{
  public class RciMessageClearDisplay : RciCommand
  {
    public override ushort Command
    {
      get { return 0x40; }
      set { }
    }
    public override string ToString()
    {
      return base.ToString() + GetType().Name;
    }
  }
}
