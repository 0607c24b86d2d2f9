using System.Collections.Generic;
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Commands
{
  public class RciMessagePrint: RciCommand
  {
    #region Properties

    private Dictionary<char, char> mArrows;
    private Dictionary<char, char> Arrows
    {
      get
      {
        if (mArrows == null)
        {
          mArrows = new Dictionary<char, char>();
          mArrows.Add('\xaa', '↓');
          mArrows.Add('\xab', '└');
          mArrows.Add('\xac', '←');
          mArrows.Add('\xad', '┌');
          mArrows.Add('\xa6', '↑');
          mArrows.Add('\xa7', '┐');
          mArrows.Add('\xa8', '→');
          mArrows.Add('\xa9', '┘');
        }
        return mArrows;
      }
    }

    public override ushort Command
    {
      get { return 0x7E; }
      set { }
    }

    public PrintType PrintType { get; set; }

    public string Text { get; set; }

    #endregion

    /// <summary>
    /// Returns the message in a form, which can be sent vie network stream.
    /// </summary>
    /// <returns>MessageHelper</returns>
    protected override MessageHelper GetMessageIntern()
    {
      MessageHelper helper = base.GetMessageIntern();

      helper.AppendByte(0); // Zeile oder Buchstabe
      helper.Append((byte)PrintType);
      helper.AppendString(this.Text);

      return helper;
    }

    /// <summary>
    /// Parst die Daten in der Reihenfolge des Netzprotokolls.
    /// </summary>
    /// <param name="messageHelper">Message helper for parsing message parts in right sequence.</param>
    protected override void ParseMessage(MessageHelper messageHelper)
    {
      base.ParseMessage(messageHelper);

      messageHelper.ReadByte();
      this.PrintType = (PrintType)messageHelper.ReadByte();
      this.Text = messageHelper.ReadString(Arrows);
    }

    /// <summary>
    /// String-Darstellung
    /// </summary>
    /// <returns>Konvertierte Daten</returns>
    public override string ToString()
    {
      return base.ToString() + GetType().Name + " " + this.Text.Replace(System.Environment.NewLine, "(LF)");
    }
  }
}
