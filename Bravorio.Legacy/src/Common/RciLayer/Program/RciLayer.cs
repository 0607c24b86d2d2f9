/*
 * Turns raw LON messages into typed RCI command objects, raises events for them, and sends
 * outgoing commands through a sender that is created on demand. Incoming bytes arrive either
 * through the connection's LonMessageReceived event or by calling ProcessMessage directly.
 * CreateRciCommand filters the message, reads its 14-bit command code and picks a command subtype.
 * CreateHelper then parses the message and raises the general events before the type-specific one.
 * The connection and the sender are shared state: replacing the connection stops the current
 * sender, and the next Send builds a new one on the new connection.
 */
using System;
using System.IO;
using System.Runtime;
using System.Text;
using Bravorio.Legacy.Common.LonAssembly;
using Bravorio.Legacy.Common.RciLayer.Commands;
using Bravorio.Legacy.Common.RciLayer.LogEvents;
using Bravorio.Legacy.Common.RciLayer.Log;
using Bravorio.Legacy.Common.RciLayer.ProgramVersion;
using Bravorio.Legacy.Common.RciLayer.Settings;

namespace Bravorio.Legacy.Common.RciLayer.Program
{
//------------------------------------------------------------------------------------------

public class RciLayer 
{
  #region Local consts

  /// <summary>
  /// Byte offsets into the raw LON message. cDataStart is also the minimum length CreateRciCommand
  /// accepts. cRciCommand_H and cRciCommand_L hold the command code with the high byte first.
  /// </summary>
  const int cExternalMessage = 0;
  const int cSubnet          = 6;
  const int cNode            = 7;
  const int cRciMessage      = 16;
  const int cRciCommand_H    = 17;
  const int cRciCommand_L    = 18;
  const int cDataStart       = 19;

  #endregion

  /// <summary>
  /// Used here only to report exceptions from writing the command log file.
  /// </summary>
  static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

  /// <summary>
  /// Type-specific event raiser passed to CreateHelper; a null handler means only the general
  /// events fire.
  /// </summary>
  delegate void RciCommandProcessor(RciCommand rciCommand);

  #region LogEnabled

  /// <summary>
  /// When true, ProcessMessage appends each decoded command to mLog and rewrites the log file under
  /// LogPath.
  /// </summary>
  public bool LogEnabled { get; set; }
  public string LogPath { get; set; }
  
  /// <summary>
  /// Collects the text of every logged command for the lifetime of this instance and is never
  /// cleared, so each file write holds all commands logged since construction.
  /// </summary>
  readonly StringBuilder mLog = new StringBuilder(); 

  #endregion

  #region Constructors

  //----------------------------------------------------------------------------------------
  public RciLayer(ILonConnection lonConnection)
  //----------------------------------------------------------------------------------------
  {  
    // Assigns through the property rather than the field so the receive handler is subscribed on
    // the new connection.
    LonConnection = lonConnection;

  }
  #endregion

  #region Connection handling

  /// <summary>
  /// Backing field; read and written only through the LonConnection property in this class.
  /// </summary>
  ILonConnection mLonConnection;

  //----------------------------------------------------------------------------------------
  public ILonConnection LonConnection
  //----------------------------------------------------------------------------------------
  {
    get
      {
      return mLonConnection;
      }

    set
      {
      // The getter still returns the old connection at this point, so this detaches the handler
      // from the connection being replaced; otherwise its messages would keep reaching this layer.
      if (LonConnection != null)
        {
        LonConnection.LonMessageReceived -= mLonConnection_LonMessageReceived;
        }

      mLonConnection = value;

      // After the assignment the getter returns the new value, so a null value leaves no
      // subscription at all.
      if (LonConnection != null)
        {
        LonConnection.LonMessageReceived += mLonConnection_LonMessageReceived;
        }

      // the next Send starts a sender on the new connection
      if (RciMessageSender != null)
        {
        // A sender is bound to the connection it was built with, so it is stopped and dropped
        // instead of reused.
        RciMessageSender.Stop();
        }

      // Going through the private setter also detaches this layer from the old sender's events.
      RciMessageSender = null;
      }
  }

  //----------------------------------------------------------------------------------------
  void mLonConnection_LonMessageReceived(object sender, byte[] message)
  //----------------------------------------------------------------------------------------
  {
    // Runs on whatever thread the connection raises its event on; the returned command is
    // discarded because consumers receive it through the events.
    ProcessMessage(message);
  }

  #endregion

  #region ProcessMessage

  //----------------------------------------------------------------------------------------
  public RciCommand ProcessMessage(byte[] message)
  //----------------------------------------------------------------------------------------
  {
    // All events for this message have already been raised by the time this call returns, and
    // before any logging happens.
    RciCommand rciCommand = CreateRciCommand(message);

    // Commands that yield null (wrong header, too short, unhandled subtype) are neither logged nor
    // counted.
    if (LogEnabled && rciCommand != null)
      {
      mLog.AppendLine(rciCommand.ToString());

      // Expands %NAME% environment variable references in the configured path.
      string path = LogPath == null ? null : Environment.ExpandEnvironmentVariables(LogPath);

      try
        {
        // Writing failures are caught and logged so that logging never stops the command from
        // being returned; the whole accumulated log is rewritten on every logged command.
        if(!Directory.Exists(path)) Directory.CreateDirectory(path);
        File.WriteAllText(Path.Combine(path, "RciCommandLog.txt"), mLog.ToString());
        }
      catch(Exception e)
        {
        logger.ErrorFormat(e.ToString());
        }
      }

    return rciCommand;
  }

  //----------------------------------------------------------------------------------------
  static bool IsExternalMessage(byte[] message)
  //----------------------------------------------------------------------------------------
  {
    // Checks only that byte 0 equals 24; the length test here is weaker than the one in
    // CreateRciCommand, which calls this only after checking the length against cDataStart.
    return message.Length > 2 && message[cExternalMessage] == 24;
  }
  #endregion


  #region CreateRciCommand

  //----------------------------------------------------------------------------------------
  RciCommand CreateHelper(RciCommand rciCommand, byte[] message, RciCommandProcessor handler)
  //----------------------------------------------------------------------------------------
  {
    // Parsing comes first so every subscriber sees a filled-in command.
    rciCommand.ParseMessage(message);
    
    // Order of events is fixed: RciCommandReceived, then LogEventReceived and ShotReceived if the
    // runtime type matches, then the specific handler last.
    OnRciCommandReceived(rciCommand);

    RciCommandLogEvent logCommand = rciCommand as RciCommandLogEvent;

    if (logCommand != null)
      {
      OnLogEventReceived(logCommand);
      }

    RciShot shot = rciCommand as RciShot;

    if (shot != null)
      {
      OnShotReceived(shot);
      }

    // The default branch of CreateRciCommand passes null here, so unknown codes raise only the
    // general events.
    if (handler != null)
      {
      handler(rciCommand);
      }

    return rciCommand;
  }

 //----------------------------------------------------------------------------------------
 RciCommand CreateRciCommand(byte[] message)
 //----------------------------------------------------------------------------------------
  {
  // Anything shorter than cDataStart bytes, with the wrong first byte, or without 62 at
  // cRciMessage is rejected with null and raises no events.
  if (message.Length < cDataStart || !IsExternalMessage(message) || message[cRciMessage] != 62)
    {
    return null;
    }

  // The two bytes are joined high byte first and masked to their low 14 bits. For example, bytes
  // 0x40 and 0x41 give 0x4041, and masking yields 0x0041 = 65, which selects RciMessageIdle.
  ushort rciCommand = (ushort) (((message[cRciCommand_H] << 8) | message[cRciCommand_L]) & 16383);

  RciCommand newCommand = null;

  // Each recognized code creates one subtype; codes with no case fall to default and still produce
  // a plain RciCommand.
  switch (rciCommand)
    {
    case 64:
      newCommand = CreateHelper(new RciMessageClearDisplay(), message, OnClearDisplayReceived);
      break;

    case 65:
      newCommand = CreateHelper(new RciMessageIdle(), message, OnIdleReceived);
      break;

    case 126:
      newCommand = CreateHelper(new RciMessagePrint(), message, OnRciMessagePrintReceived);
      break;

    case 50:
      newCommand = CreateHelper(new RciMessageStatus(), message, OnStatusReceived);
      break;

    case 138:
      newCommand = CreateHelper(new RciMessageTargetChanged(), message, OnTargetChangeReceived);
      break;

    case 95:
      // Uses the base RciCommand like the default branch, but still raises PcHardcopyReceived.
      newCommand = CreateHelper(new RciCommand(), message, OnPcHardcopyReceived);
      break;

    case 53:
      newCommand = CreateHelper(new RciMessageLogStatus(), message, OnLogStatusChangedReceived);
      break;

    case 56:
      newCommand = CreateHelper(new RciMessageRetransmittLogEntire(), message, OnRetransmittLogEntire);
      break;

    case 55:
      newCommand = CreateHelper(new RciMessageRetransmittLogSpecific(), message, OnRetransmittLogSpecific);
      break;

    case 60:
      // Byte 25 holds the log entry kind, so shorter messages are dropped here and return null.
      if (message.Length <= 25)
        {
        break;
        }

      RciCommandLogEvent.LogEntryEventKind kind = (RciCommandLogEvent.LogEntryEventKind)message[25];

      switch (kind)
        {
        // These eight kinds break without creating anything, so the method returns null and raises
        // no events for them.
        case RciCommandLogEvent.LogEntryEventKind.ImpactsMarkIonly:             break;
        case RciCommandLogEvent.LogEntryEventKind.CrossShotMarkerMarkIonly:     break;
        case RciCommandLogEvent.LogEntryEventKind.PrintingInfoMarkIonly:        break;
        case RciCommandLogEvent.LogEntryEventKind.FirerId:                      break;
        case RciCommandLogEvent.LogEntryEventKind.AceBestShot:                  break;
        case RciCommandLogEvent.LogEntryEventKind.AceOwnShot:                   break;
        case RciCommandLogEvent.LogEntryEventKind.AceCrossShot:                 break;
        case RciCommandLogEvent.LogEntryEventKind.AceIllegalShot:               break;
        // Shot kinds all build RciShot, so CreateHelper raises ShotReceived before the
        // kind-specific shot event.
        case RciCommandLogEvent.LogEntryEventKind.BestShotInSequenceSeriesOnly: newCommand = CreateHelper(new RciShot(), message, OnBestShotReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.OwnShot:                      newCommand = CreateHelper(new RciShot(), message, OnOwnShotReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.CrossShot:                    newCommand = CreateHelper(new RciShot(), message, OnCrossShotReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.IllegalShot:                  newCommand = CreateHelper(new RciShot(), message, OnIllegalShotReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.AdvanceShot:                  newCommand = CreateHelper(new RciShot(), message, OnAdvancedShotReceived); break;

        // Diagnostic entries do not go through CreateHelper: DiagnosticEntryReceived fires first
        // with the entry, and the general events follow, raised per diagnostic code.
        case RciCommandLogEvent.LogEntryEventKind.DiagnosticLogEntry:
          RciDiagnosticEntry dnc = new RciDiagnosticEntry();
          dnc.ParseMessage(message);
          OnDiagnosticEntryReceived(dnc);
          newCommand = dnc;

          switch (dnc.Code)
            {
            // For recognized codes a wrapper object built from the entry is sent to
            // RciCommandReceived and LogEventReceived instead of the entry, but the entry itself
            // is what this method returns.
            case RciDiagnosticEntry.DiagCode.ShootHeader:
              RciShootHeader header = new RciShootHeader(dnc);
              OnRciCommandReceived(header);
              OnLogEventReceived(header);
              OnShootHeaderReceived(header);
              break;

            case RciDiagnosticEntry.DiagCode.ShootFooter:
              RciShootTrailer trailer = new RciShootTrailer(dnc);
              OnRciCommandReceived(trailer);
              OnLogEventReceived(trailer);
              OnShootTrailerReceived(trailer);
              break;

            case RciDiagnosticEntry.DiagCode.LogClearedByOperator:
              // This wrapper and the two after it also receive the 14-bit command code computed
              // above.
              RciLogCleared logCleared = new RciLogCleared(dnc, rciCommand);
              OnRciCommandReceived(logCleared);
              OnLogEventReceived(logCleared);
              OnClearLogReceived(logCleared);
              break;

            case RciDiagnosticEntry.DiagCode.AllowableMalfunctionRepeate:
              RciAllowableMalfunctionRepeate repeate = new RciAllowableMalfunctionRepeate(dnc, rciCommand);
              OnRciCommandReceived(repeate);
              OnLogEventReceived(repeate);
              OnAllowableMalfunctionRepeateChangedReceived(repeate);
              break;

            case RciDiagnosticEntry.DiagCode.ComputeSeries:
              RciComputeSeries computeSeries = new RciComputeSeries(dnc, rciCommand);
              OnRciCommandReceived(computeSeries);
              OnLogEventReceived(computeSeries);
              OnComputeSeriesReceived(computeSeries);
              break;

            // Codes without a wrapper raise the general events with the diagnostic entry itself.
            default:
              OnRciCommandReceived(dnc);
              OnLogEventReceived(dnc);
              break;
            }
          break;

        // Header and trailer kinds parse their own subtype; any kind not listed in this switch
        // leaves newCommand null.
        case RciCommandLogEvent.LogEntryEventKind.ShootHeader:         newCommand = CreateHelper(new RciShootHeader(), message, OnShootHeaderReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.ShootTrailer:        newCommand = CreateHelper(new RciShootTrailer(), message, OnShootTrailerReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.PracticeHeader:      newCommand = CreateHelper(new RciPracticeHeader(), message, OnPracticeHeaderReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.PracticeTrailerTotal:newCommand = CreateHelper(new RciPracticeTrailer(), message, OnPracticeTrailerReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.GroupHeader:         newCommand = CreateHelper(new RciGroupHeader(), message, OnGroupHeaderReceived); break;
        case RciCommandLogEvent.LogEntryEventKind.GroupTrailerSubtotal:newCommand = CreateHelper(new RciGroupTrailer(), message, OnGroupTrailerReceived); break;
        }

      // The outer break is needed because the inner switch's breaks only leave the inner switch.
      break;

    //---------------------------
    // Settings
    //--------------------------- 

    case 14:
      newCommand = CreateHelper(new RciMessageDemo(), message, OnDemoChanged);
      break;

    case 1:
      newCommand = CreateHelper(new RciMessageFirerId(), message, OnFirerIdChanged);
      break;

    case 0:
      newCommand = CreateHelper(new RciMessageFirerName(), message, OnFirerNameChanged);
      break;

    case 113:
      // Byte 21 holds the setting type, so messages that are too short return null.
      if (message.Length <= 21)
        {
        break;
        }

      // Setting types not listed here return null; the four handlers each raise SettingReceived
      // before their typed event.
      switch ((RciMessageGetSetSetting.SettingType) message[21])
        {
        case RciMessageGetSetSetting.SettingType.Boolean:  newCommand = CreateHelper(new RciMessageGetSetSettingBoolean(),  message, OnBooleanSettingReceived); break;
        case RciMessageGetSetSetting.SettingType.Cardinal: newCommand = CreateHelper(new RciMessageGetSetSettingCardinal(), message, OnCardinalSettingReceived); break;
        case RciMessageGetSetSetting.SettingType.Longcard: newCommand = CreateHelper(new RciMessageGetSetSettingLongcard(), message, OnLongcardSettingReceived); break;
        case RciMessageGetSetSetting.SettingType.String:   newCommand = CreateHelper(new RciMessageGetSetSettingString(),   message, OnStringSettingReceived); break;
        }
      break;

    case 90:
      newCommand = CreateHelper(new RciMessageNation(), message, OnNationChanged);
      break;

    case 139:
      newCommand = CreateHelper(new RciProgramName(), message, OnProgramNameChanged);
      break;

    case 91:
      // The first check allows a message of exactly cDataStart bytes, which has no byte at index
      // cDataStart, so this guard is needed before reading it.
      if (message.Length <= cDataStart)
        {
        break;
        }

      // Version types other than the three listed return null with no events.
      switch ((ProgramVersionType) message[cDataStart])
        {
        case ProgramVersionType.Version:   newCommand = CreateHelper(new RciProgramVersionRelease(),   message, OnProgramVersionReleaseReceived); break;
        case ProgramVersionType.Name:      newCommand = CreateHelper(new RciProgramVersionName(),      message, OnProgramVersionNameReceived); break;
        case ProgramVersionType.BuildDate: newCommand = CreateHelper(new RciProgramVersionBuildDate(), message, OnProgramVersionBuildDateReceived); break;
        }
      break;

    default:
      // Unknown codes still yield a parsed command and still raise RciCommandReceived.
      newCommand = CreateHelper(new RciCommand(), message, null);
      break;
    }
  // Null here means the message was rejected or its subtype byte selected no command.
  return newCommand;
  }

  #endregion

  #region Events

  /// <summary>
  /// These events are declared as plain EventHandler but always pass RciCommandEventArgs, so
  /// subscribers must cast the args to reach the command; each raiser does nothing when there are
  /// no subscribers.
  /// </summary>
  public event EventHandler ClearDisplayReceived;
  void OnClearDisplayReceived(RciCommand rciCommand)
    {
    if (ClearDisplayReceived != null) ClearDisplayReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler IdleReceived;
  void OnIdleReceived(RciCommand rciCommand)
    {
    if (IdleReceived != null) IdleReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler RciMessagePrintReceived;
  void OnRciMessagePrintReceived(RciCommand rciCommand)
    {
    if (RciMessagePrintReceived != null) RciMessagePrintReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler StatusReceived;
  void OnStatusReceived(RciCommand rciCommand)
    {
    if (StatusReceived != null) StatusReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler TargetChangeReceived;
  void OnTargetChangeReceived(RciCommand rciCommand)
    {
    if (TargetChangeReceived != null) TargetChangeReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler PcHardcopyReceived;
  void OnPcHardcopyReceived(RciCommand rciCommand)
    {
    if (PcHardcopyReceived != null) PcHardcopyReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler LogStatusChangedReceived;
  void OnLogStatusChangedReceived(RciCommand rciCommand)
    {
    if (LogStatusChangedReceived != null) LogStatusChangedReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler RetransmittLogEntireReceived;
  void OnRetransmittLogEntire(RciCommand rciCommand)
    {
    if (RetransmittLogEntireReceived != null) RetransmittLogEntireReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler RetransmittLogSpecificReceived;
  void OnRetransmittLogSpecific(RciCommand rciCommand)
    {
    if (RetransmittLogSpecificReceived != null) RetransmittLogSpecificReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler LogEventReceived;
  /// <summary>
  /// Raised from CreateHelper for any command that is an RciCommandLogEvent, and directly from the
  /// diagnostic branch for wrappers and entries.
  /// </summary>
  void OnLogEventReceived(RciCommandLogEvent rciCommand)
    {
    if (LogEventReceived != null) LogEventReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ShotReceived;
  void OnShotReceived(RciShot rciCommand)
    {
    if (ShotReceived != null) ShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler OwnShotReceived;
  void OnOwnShotReceived(RciCommand rciCommand)
    {
    if (OwnShotReceived != null) OwnShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler IllegalShotReceived;
  void OnIllegalShotReceived(RciCommand rciCommand)
    {
    if (IllegalShotReceived != null) IllegalShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler CrossShotReceived;
  void OnCrossShotReceived(RciCommand rciCommand)
    {
    if (CrossShotReceived != null) CrossShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler AdvancedShotReceived;
  void OnAdvancedShotReceived(RciCommand rciCommand)
    {
    if (AdvancedShotReceived != null) AdvancedShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler BestShotReceived;
  void OnBestShotReceived(RciCommand rciCommand)
    {
    if (BestShotReceived != null) BestShotReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ShootHeaderReceived;
  void OnShootHeaderReceived(RciCommand rciCommand)
    {
    if (ShootHeaderReceived != null) ShootHeaderReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ShootTrailerReceived;
  void OnShootTrailerReceived(RciCommand rciCommand)
    {
    if (ShootTrailerReceived != null) ShootTrailerReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler PracticeHeaderReceived;
  void OnPracticeHeaderReceived(RciCommand rciCommand)
    {
    if (PracticeHeaderReceived != null) PracticeHeaderReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler PracticeTrailerReceived;
  void OnPracticeTrailerReceived(RciCommand rciCommand)
    {
    if (PracticeTrailerReceived != null) PracticeTrailerReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler GroupHeaderReceived;
  void OnGroupHeaderReceived(RciCommand rciCommand)
    {
    if (GroupHeaderReceived != null) GroupHeaderReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler GroupTrailerReceived;
  void OnGroupTrailerReceived(RciCommand rciCommand)
    {
    if (GroupTrailerReceived != null) GroupTrailerReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler DiagnosticEntryReceived;
  void OnDiagnosticEntryReceived(RciCommand rciCommand)
    {
    if (DiagnosticEntryReceived != null) DiagnosticEntryReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ClearLogReceived;
  void OnClearLogReceived(RciCommand rciCommand)
    {
    if (ClearLogReceived != null) ClearLogReceived(this, new RciCommandEventArgs(rciCommand));
    }
 
  public event EventHandler DemoChanged;
  void OnDemoChanged(RciCommand rciCommand)
    {
    if (DemoChanged != null) DemoChanged(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler FirerIdChanged;
  void OnFirerIdChanged(RciCommand rciCommand)
    {
    if (FirerIdChanged != null) FirerIdChanged(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler FirerNameChanged;
  void OnFirerNameChanged(RciCommand rciCommand)
    {
    if (FirerNameChanged != null) FirerNameChanged(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler AllowableMalfunctionRepeateReceived;
  void OnAllowableMalfunctionRepeateChangedReceived(RciCommand rciCommand)
    {
    if (AllowableMalfunctionRepeateReceived != null) AllowableMalfunctionRepeateReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ComputeSeriesReceived;
  void OnComputeSeriesReceived(RciCommand rciCommand)
    {
    if (ComputeSeriesReceived != null) ComputeSeriesReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler SettingReceived;
  /// <summary>
  /// Not mapped to any code itself; it is raised by each of the four typed setting raisers below,
  /// so one subscription covers all setting types.
  /// </summary>
  void OnSettingReceived(RciCommand rciCommand)
    {
    if (SettingReceived != null) SettingReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler BooleanSettingReceived;
  void OnBooleanSettingReceived(RciCommand rciCommand)
    {
    // The generic setting event fires before the typed one, so its subscribers run first.
    OnSettingReceived(rciCommand);
    if (BooleanSettingReceived != null) BooleanSettingReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler CardinalSettingReceived;
  void OnCardinalSettingReceived(RciCommand rciCommand)
    {
    OnSettingReceived(rciCommand);
    if (CardinalSettingReceived != null) CardinalSettingReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler LongcardSettingReceived;
  void OnLongcardSettingReceived(RciCommand rciCommand)
    {
    OnSettingReceived(rciCommand);
    if (LongcardSettingReceived != null) LongcardSettingReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler StringSettingReceived;
  void OnStringSettingReceived(RciCommand rciCommand)
    {
    OnSettingReceived(rciCommand);
    if (StringSettingReceived != null) StringSettingReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler NationChanged;
  void OnNationChanged(RciCommand rciCommand)
    {
    if (NationChanged != null) NationChanged(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ProgramNameChanged;
  void OnProgramNameChanged(RciCommand rciCommand)
    {
    if (ProgramNameChanged != null) ProgramNameChanged(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ProgramVersionReleaseReceived;
  void OnProgramVersionReleaseReceived(RciCommand rciCommand)
    {
    if (ProgramVersionReleaseReceived != null) ProgramVersionReleaseReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ProgramVersionNameReceived;
  void OnProgramVersionNameReceived(RciCommand rciCommand)
    {
    if (ProgramVersionNameReceived != null) ProgramVersionNameReceived(this, new RciCommandEventArgs(rciCommand));
    }

  public event EventHandler ProgramVersionBuildDateReceived;
  void OnProgramVersionBuildDateReceived(RciCommand rciCommand)
    {
    if (ProgramVersionBuildDateReceived != null) ProgramVersionBuildDateReceived(this, new RciCommandEventArgs(rciCommand));
    }
  
  //Alle RCI Befehle
  public event EventHandler<RciCommandEventArgs> RciCommandReceived;
  /// <summary>
  /// Unlike the other events this one is typed with RciCommandEventArgs. It fires once per created
  /// command, and for diagnostic entries it carries the wrapper or the entry itself.
  /// </summary>
  void OnRciCommandReceived(RciCommand rciCommand)
    {
    if (RciCommandReceived != null) RciCommandReceived(this, new RciCommandEventArgs(rciCommand));
    }

#endregion

  #region RciMessageSender

  public event EventHandler SenderMessageQueueChanged;
  private void OnSenderMessageQueueChanged()
    {
    // Carries no payload; subscribers read PendingSenderMessages to get the current queue size.
    if (SenderMessageQueueChanged != null) SenderMessageQueueChanged(this, EventArgs.Empty);
    }

  /// <summary>
  /// Created lazily by Send and reset to null whenever LonConnection is assigned.
  /// </summary>
  RciMessageSender mRciMessageSender;

  private RciMessageSender RciMessageSender
    {
    get
      {
      return mRciMessageSender;
      }

    set
      {
      // Assigning the same instance again returns early, so its handlers are never subscribed
      // twice.
      if (mRciMessageSender == value)
        {
        return;
        }

      if (mRciMessageSender != null)
          {
          mRciMessageSender.MessageQueueChanged -= MessageSender_MessageQueueChanged;
          mRciMessageSender.RciCommandSent -= mRciMessageSender_MessageSent;
          }

      mRciMessageSender = value;

      if (mRciMessageSender != null)
        {
        mRciMessageSender.MessageQueueChanged += MessageSender_MessageQueueChanged;
        mRciMessageSender.RciCommandSent += mRciMessageSender_MessageSent;
        }
      }
    }

  void mRciMessageSender_MessageSent(object sender, EventArgs e)
    {
    // The cast requires the sender to raise RciCommandSent with RciCommandEventArgs; any other
    // EventArgs type throws InvalidCastException here.
    OnRciCommandSent((RciCommandEventArgs)e);
    }

  void MessageSender_MessageQueueChanged(object sender, EventArgs e)
    {
    OnSenderMessageQueueChanged();
    }

  public int PendingSenderMessages
    {
    get
      {
      // Reports 0 when no sender exists yet or after a connection change has dropped it.
      return mRciMessageSender == null ? 0 : mRciMessageSender.PendingMessages;
      }
    }

  public void Send(RciCommand rciCommand)
    {
    // The connection is checked before the command, so Send(null) without a connection still
    // throws.
    if (LonConnection == null) throw new Exception("No LON connection setup!");
    if (rciCommand == null) return;
    if (RciMessageSender == null)
      {
      // The sender is built for the connection current at this moment and started once; later
      // calls reuse it until the connection changes.
      RciMessageSender = new RciMessageSender(LonConnection);
      RciMessageSender.Start();
      }

    // Queuing is left to the sender; queue changes come back through
    // MessageSender_MessageQueueChanged and sent commands through mRciMessageSender_MessageSent.
    RciMessageSender.Send(rciCommand);

    }

  public event EventHandler RciCommandSent;
  /// <summary>
  /// Forwards the sender's args object unchanged, with this layer as the event source.
  /// </summary>
  void OnRciCommandSent(RciCommandEventArgs args)
    {
    if (RciCommandSent != null) RciCommandSent(this, args);
    }

  #endregion
  }
}
