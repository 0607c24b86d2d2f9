using System;
using System.Globalization;
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
  /// <summary>
  /// Schuss.
  /// </summary>
  public class RciShot: RciCommandLogEvent
  {
    #region Properties

    public ScoreFormat ScoreFormat { get; set; }

    public ScoreFormat ScoreFormat2 { get; set; }

    public ushort Attributes { get; set; }

    /// <summary>
    /// Genauigkeit.
    /// </summary>
    public bool Accuracy0 { get { return (Attributes & 0x0001) != 0; } }

    /// <summary>
    /// 1 = Schuß liegt unterhalb des Tautropfen-Durchmessers der aktuellen Trefferbilddefinition. 
    /// </summary>
    public bool Accuracy1 { get { return (Attributes & 0x0002) != 0; } }

    /// <summary>
    /// 1 = Schuß liegt maximal 4 Mikrometer ( =1/100 Millimeter) vom vorhergehenden Schuß entfernt.
    /// </summary>
    public bool Accuracy2 { get { return (Attributes & 0x0004) != 0; } }

    /// <summary>
    /// 1 Schuß wurde gelöscht.
    /// </summary>
    public bool IsDeleted
    {
      get { return (Attributes & 0x0010) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0010;
        else
          Attributes &= 0xFFFF - 0x0010;
      }
    }

    /// <summary>
    /// Für Sighter oder Schuss (nach allfälliger manueller Änderung).
    /// </summary>
    public bool IsSighter
    {
      get { return (Attributes & 0x0020) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0020;
        else
          Attributes &= 0xFFFF - 0x0020;
      }
    }

    public bool IsMarked
    {
      get { return (Attributes & 0x0040) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0040;
        else
          Attributes &= 0xFFFF - 0x0040;
      }
    }

    public bool IsFastRun
    {
      get { return (Attributes & 0x0080) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0080;
        else
          Attributes &= 0xFFFF - 0x0080;
      }
    }

    /// <summary>
    /// Fehlschuß (nach allfälliger manueller Änderung).
    /// </summary>
    public bool IsMiss
    {
      get { return (Attributes & 0x0100) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0100;
        else
          Attributes &= 0xFFFF - 0x0100;
      }
    }

    /// <summary>
    /// Inner-Ten (mit Stern *).
    /// </summary>
    public bool IsInnerTen
    {
      get { return (Attributes & 0x0200) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0200;
        else
          Attributes &= 0xFFFF - 0x0200;
      }
    }

    /// <summary>
    /// 1 == Schuss liegt außerhalb der inneren 10er-Fläche (Fliegende Scheibe).
    /// </summary>
    public bool IsFrameHit
    {
      get { return (Attributes & 0x0400) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0400;
        else
          Attributes &= 0xFFFF - 0x0400;
      }
    }

    public bool IsDemo
    {
      get { return (Attributes & 0x0800) != 0; }
      set
      {
        if (value)
          Attributes |= 0x0800;
        else
          Attributes &= 0xFFFF - 0x0800;
      }
    }

    public bool IsOverTime
    {
      get { return (Attributes & 0x1000) != 0; }
      set
      {
        if (value)
          Attributes |= 0x1000;
        else
          Attributes &= 0xFFFF - 0x1000;
      }
    }

    public bool IsLeftSweep
    {
      get { return (Attributes & 0x2000) != 0; }
      set
      {
        if (value)
          Attributes |= 0x2000;
        else
          Attributes &= 0xFFFF - 0x2000;
      }
    }

    public bool IsCrossShot
    {
      get { return (Attributes & 0x4000) != 0; }
      set
      {
        if (value)
          Attributes |= 0x4000;
        else
          Attributes &= 0xFFFF - 0x4000;
      }
    }

    /// <summary>
    /// Ermittelte Wertung des Schusses (Geschossloch-Mitte).
    /// </summary>
    public double Score { get; set; }

    public double Score2 { get; set; }

    /// <summary>
    /// Laufende Numer des logischen Schützen.
    /// </summary>
    public ushort LogicalTargetIndex { get; set; }

    public ushort ShotNumber { get; set; }

    /// <summary>
    /// X-Koordinate des Schusses in Millimeter (+rechts,-links) relativ zu (Trefferbildmitte).
    /// </summary>
    public float CoordinateX { get; set; }

    /// <summary>
    /// Y-Koordinate des Schusses in Millimeter  (+oben,-unten) relativ zu (Trefferbildmitte). 
    /// </summary>
    public float CoordinateY { get; set; }

    /// <summary>
    /// Geschossgeschwindigkeit in Zentimeter/Sekunde (cm/s). 
    /// </summary>
    public ushort BulletSpeed { get; set; }

    /// <summary>
    /// Expositionszeit (Zeitdauer, in der die Scheibe auf dem Anzeigegerät zu sehen war) in Sekunden. 
    /// </summary>
    public ushort TargetExposure { get; set; }

    /// <summary>
    /// Anflugszeit in Sekunden.
    /// </summary>
    public ushort FlightTime { get; set; }

    /// <summary>
    /// Überzeit bis zum Schuss. 
    /// </summary>
    public TimeSpan OverTime { get; set; }

    /// <summary>
    /// Geschosskaliber in Millimeter.
    /// </summary>
    public ushort Caliber { get; set; }

    /// <summary>
    /// Code-Nummer der Scheibe
    /// </summary>
    public ushort TargetCode { get; set; }

    #endregion

    #region QueryResponse

    /// <summary>
    /// Gibt die Daten in der Reihenfolge des Netzprotokolls zurück, so wie,
    /// sie über den Stream gesendet werden sollten.
    /// </summary>
    /// <returns>Der MessageHelper mit den Daten.</returns>
    protected override MessageHelper GetMessageIntern()
    {
      MessageHelper helper = base.GetMessageIntern();

      helper.AppendByte((byte)((((byte)ScoreFormat) << 4) | (byte)ScoreFormat2));
      helper.AppendCardinal(Attributes);

      // Bei TenthRing wird die Score mit 10 multipliziert und bei HundrethRing mit 100
      // um doch als ganze Zahl (cardinal) zurückgeschrieben zu werden.
      ushort tenPowScore = 0;
      switch (ScoreFormat)
      {
        case ScoreFormat.EntireRings:
          tenPowScore = (ushort)this.Score;
          break;
        case ScoreFormat.TenthRing:
          tenPowScore = (ushort)(this.Score * 10);
          break;
        case ScoreFormat.HundrethRing:
          tenPowScore = (ushort)Math.Round(this.Score * 100);
          break;
      }
      helper.AppendCardinal(tenPowScore);

      tenPowScore = 0;
      switch (ScoreFormat2)
      {
        case ScoreFormat.EntireRings:
          tenPowScore = (ushort)this.Score2;
          break;
        case ScoreFormat.TenthRing:
          tenPowScore = (ushort)(this.Score2 * 10);
          break;
        case ScoreFormat.HundrethRing:
          tenPowScore = (ushort)Math.Round(this.Score2 * 100);
          break;
      }
      helper.AppendCardinal(tenPowScore);
      helper.AppendCardinal(LogicalTargetIndex);
      helper.AppendCardinal(ShotNumber);
      helper.AppendFloat(CoordinateX);
      helper.AppendFloat(CoordinateY);
      helper.AppendCardinal(BulletSpeed);
      helper.AppendByte((byte)TargetExposure);
      helper.AppendByte((byte)FlightTime);
      int milliSecondOverTime = (int)(OverTime.Ticks / 100000);
      helper.AppendCardinal(milliSecondOverTime);
      helper.AppendCardinal(Caliber);
      helper.AppendCardinal(TargetCode);
      return helper;
    }

    /// <summary>
    /// Parst die Daten in der Reihenfolge des Netzprotokolls.
    /// </summary>
    /// <param name="messageHelper">Die zu parsenden Daten.</param>
    protected override void ParseMessage(MessageHelper messageHelper)
    {
      base.ParseMessage(messageHelper);

      ScoreFormat = (ScoreFormat)(messageHelper.FetchByte() >> 4);
      ScoreFormat2 = (ScoreFormat)(messageHelper.ReadByte(0x0F));

      Attributes = messageHelper.ReadCardinal();
      Score = messageHelper.ReadCardinal();

      switch (ScoreFormat)
      {
        case ScoreFormat.TenthRing:
          Score /= 10;
          break;
        case ScoreFormat.HundrethRing:
          Score /= 100;
          break;
      }
      Score2 = messageHelper.ReadCardinal();
      switch (ScoreFormat2)
      {
        case ScoreFormat.TenthRing:
          Score2 /= 10;
          break;
        case ScoreFormat.HundrethRing:
          Score2 /= 100;
          break;
      }
      LogicalTargetIndex = messageHelper.ReadCardinal();
      ShotNumber = messageHelper.ReadCardinal();
      CoordinateX = messageHelper.ReadFloat();
      CoordinateY = messageHelper.ReadFloat();
      BulletSpeed = messageHelper.ReadCardinal();
      TargetExposure = messageHelper.ReadByte();
      FlightTime = messageHelper.ReadByte();
      int timeSpanTicks = messageHelper.ReadCardinal();
      OverTime = new TimeSpan(timeSpanTicks * 100000L);
      Caliber = messageHelper.TryReadCardinal(Caliber);
      TargetCode = messageHelper.TryReadCardinal(TargetCode);
    }

    /// <summary>
    ///  String-Darstellung.
    /// </summary>
    /// <returns>Der konvertierte String.</returns>
    public override string ToString()
    {
      string score = FormatScore(Score, ScoreFormat);
      if (IsInnerTen)
      {
        score += "*";
      }

      string shotNumber = IsSighter ? string.Format("{0}P", ShotNumber) : ShotNumber.ToString();

      return base.ToString() + GetType().Name + string.Format(" {0} {1} {2} X/Y ({3}/{4})", EventKind, shotNumber, score, CoordinateX, CoordinateY);
    }

    /// <summary>
    /// Formatiert einen double-Wert als String mit der überlieferten Anzahl
    /// Dezimalstellen. Die Mehrschichtigkeit basiert darauf, dass LS die
    /// Zahl ohne Format übermittelt.
    /// </summary>
    /// <param name="score">Der zu formatierende Kommawert.</param>
    /// <param name="scoreFormat">Das Format.</param>
    /// <returns>Der formatierte String.</returns>
    public static string FormatScore(double score, ScoreFormat scoreFormat)
    {
      return FormatScore(score, scoreFormat, 1);
    }

    /// <summary>
    /// Formatiert einen double-Wert als String mit der überlieferten Anzahl
    /// Dezimalstellen. Die Mehrschichtigkeit basiert darauf, dass LS die
    /// Zahl ohne Format übermittelt.
    /// </summary>
    /// <param name="score">Der zu formatierende Kommawert.</param>
    /// <param name="scoreFormat">Das Format.</param>
    /// <param name="numberOfIntegers">Anzahl ganze Ziffern in formatiertem Endergebnis.</param>
    /// <returns>Der formatierte String.</returns>
    public static string FormatScore(double score, ScoreFormat scoreFormat, int numberOfIntegers)
    {
      string returnValue = string.Empty;
      string formatString = string.Empty;

      switch (scoreFormat)
      {
        case ScoreFormat.EntireRings:
          formatString = "{0:0}";
          break;
        case ScoreFormat.TenthRing:
          formatString = "{0:0.0}";
          break;
        case ScoreFormat.HundrethRing:
          formatString = "{0:0.00}";
          break;
      }
      returnValue = string.Format(CultureInfo.InvariantCulture, formatString, score);

      return returnValue.PadLeft(numberOfIntegers);
    }

    #endregion
  }
}
