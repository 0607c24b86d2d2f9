using System;
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.Commands
{
  public class RciMessageIdle: RciCommand
  {
    #region Properties

    public override ushort Command
    {
      get { return 0x41; }
      set { }
    }

    /// <summary>
    /// Reihenfolgenummer des nächsten zu meldenden Ereignisses. 
    /// </summary>
    public ushort NextEventOrdinal { get; set; }

    public ushort CurrentShoot { get; set; }

    /// <summary>
    /// Aktuelle Übungsnummer. 
    /// </summary>
    public ushort CurrentPractice { get; set; }

    /// <summary>
    /// Fortlaufende Nummer der letzten Programmkopf-Meldung. 
    /// </summary>
    public ushort LastShootHeaderSequenceNumber { get; set; }

    /// <summary>
    /// Code-Nr. der Scheibe auf der geschossen wird, falls Scheibe wechselt.
    /// </summary>
    public ushort TargetCode { get; set; }

    /// <summary>
    /// Currently scheduled fire kind.
    /// </summary>
    public GroupFireKind FireKind { get; set; }

    #endregion

    /// <summary>
    /// Returns the message in a form, which can be sent vie network stream.
    /// </summary>
    /// <returns>MessageHelper</returns>
    protected override MessageHelper GetMessageIntern()
    {
      MessageHelper helper = base.GetMessageIntern();

      // Bei IMProtV1 gibt es nur ein Query, dessen Response gesetzte Properties hat.
      if (!Enquiry)
      {
        helper.AppendCardinal(NextEventOrdinal);
        helper.AppendCardinal(CurrentShoot);
        helper.AppendCardinal(CurrentPractice);
        helper.AppendCardinal(LastShootHeaderSequenceNumber);
        helper.AppendCardinal(TargetCode);
        helper.AppendCardinal((ushort)FireKind);
      }

      return helper;
    }

    /// <summary>
    /// Parst die Daten in der Reihenfolge des Netzprotokolls.
    /// </summary>
    /// <param name="messageHelper">Message helper for parsing message parts in right sequence.</param>
    protected override void ParseMessage(MessageHelper messageHelper)
    {
      base.ParseMessage(messageHelper);

      NextEventOrdinal = messageHelper.ReadCardinal();
      CurrentShoot = messageHelper.ReadCardinal();
      CurrentPractice = messageHelper.ReadCardinal();
      LastShootHeaderSequenceNumber = messageHelper.TryReadCardinal(ushort.MaxValue);
      TargetCode = messageHelper.TryReadCardinal(0);
      FireKind = (GroupFireKind)messageHelper.TryReadCardinal(0);
    }

    /// <summary>
    /// String-Darstellung
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return base.ToString() + GetType().Name + string.Format(" Next={0} Shoot={1} Practice={2} LastHeader={3} TargetCode={4} FireKind={5}", NextEventOrdinal, CurrentShoot, CurrentPractice, LastShootHeaderSequenceNumber, TargetCode, FireKind);
    }
  }
}
