/*
 * Holds the settings for the five-target spectator view as seven named, typed parameters in the
 * inherited ParamList, and each typed property reads or writes its parameter by the same string
 * key. CopyData takes a separate SimpleFiveTargetEventConfigGroup snapshot for editing. AssignData
 * writes such a snapshot back and raises OnConfigChanged when the editor control reports a change.
 * Only the four-argument constructor creates an editor control.
 */
using System.Drawing;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  /// <summary>
  /// FiveTargetEvent configuration group
  /// </summary>
  public class FiveTargetEventConfigGroup : BaseConfigGroup
  {
    #region Fields

    /// <summary>
    /// Set only by the four-argument constructor and stays null otherwise.
    /// </summary>
    private FiveTargetEventGroupEditorControl mGroupEditorControl;

    #endregion

    #region Constructors

    public FiveTargetEventConfigGroup()
    {
      InitParamList();
      // AssignData reads EditorControl.HasChanged, so a group that is edited through AssignData
      // needs the other constructor.
      mGroupEditorControl = null;
    }

    /// <summary>
    /// Constructures object with values for editor control name caption, icon
    /// </summary>
    /// <param name="name">Name of the configuration group</param>
    /// <param name="caption">Caption of config group</param>
    /// <param name="icon">Icon of the config group</param>
    /// <param name="sortPosition">Position in sorted list</param>
    public FiveTargetEventConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
      : base(name, caption, icon == null ? Properties.Resources.Targets : icon, sortPosition)
    {
      InitParamList();
      // Uses the inherited Icon property, not the icon argument, which may be null; the base call
      // puts the Targets resource in place of a null icon.
      mGroupEditorControl = new FiveTargetEventGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
    }

    #region Helper methods

    /// <summary>
    /// Initialize the parameter list
    /// </summary>
    private void InitParamList()
    {
      // These keys must match the strings the properties use, e.g. EnableFiveTargetEventView reads
      // "EnableView", so renaming only one side breaks that property.
      ParamList.Add(new ConfigParameter<bool>("EnableView", false));
      ParamList.Add(new ConfigParameter<bool>("ShowShots", false));
      // Defaults come from ScoreBoardConstants.FiveTargetEvent: radius 300, zoom 1500, Red,
      // hit/miss mode off and hit level 10.
      ParamList.Add(new ConfigParameter<uint>("HitZoneRadius", ScoreBoardConstants.FiveTargetEvent.cDefaultHitZoneRadius));
      ParamList.Add(new ConfigParameter<uint>("ZoomFactor", ScoreBoardConstants.FiveTargetEvent.cDefaultZoomFactor));
      ParamList.Add(new ConfigParameter<System.Drawing.Color>("ActiveShooterColor", ScoreBoardConstants.FiveTargetEvent.cDefaultActiveShooterColor));
      ParamList.Add(new ConfigParameter<bool>("EnableHitMissMode", ScoreBoardConstants.FiveTargetEvent.cDefaultEnableHitMissMode));
      ParamList.Add(new ConfigParameter<double>("ScoreLevelForHit", ScoreBoardConstants.FiveTargetEvent.cDefaultScoreLevelForHit));
    }

    #endregion

    #endregion

    #region Properties

    /// <summary>
    /// Use FiveTargetEvent-view
    /// </summary>
    public bool EnableFiveTargetEventView
    {
      get
      {
        return (bool)this["EnableView"].Value;
      }
      set
      {
        this["EnableView"].Value = value;
      }
    }

    /// <summary>
    /// Show hit animation
    /// </summary>
    public bool ShowShots
    {
      get
      {
        return (bool)this["ShowShots"].Value;
      }
      set
      {
        this["ShowShots"].Value = value;
      }
    }

    /// <summary>
    /// Hit zone radius
    /// </summary>
    public uint HitZoneRadius
    {
      get
      {
        // Unboxing needs the exact stored type, so the stored value must be a uint; the uint
        // setter and default keep it that way.
        return (uint)this["HitZoneRadius"].Value;
      }
      set
      {
        this["HitZoneRadius"].Value = value;
      }
    }

    /// <summary>
    /// Zoom factor for animation
    /// </summary>
    public uint ZoomFactor
    {
      get
      {
        return (uint)this["ZoomFactor"].Value;
      }
      set
      {
        this["ZoomFactor"].Value = value;
      }
    }

    /// <summary>
    /// Color of active shooter
    /// </summary>
    public System.Drawing.Color ActiveShooterColor
    {
      get
      {
        return (System.Drawing.Color)this["ActiveShooterColor"].Value;
      }
      set
      {
        this["ActiveShooterColor"].Value = value;
      }
    }

    /// <summary>
    /// Enable hit/miss mode
    /// </summary>
    public bool EnableHitMissMode
    {
      get
      {
        return (bool)this["EnableHitMissMode"].Value;
      }
      set
      {
        this["EnableHitMissMode"].Value = value;
      }
    }

    /// <summary>
    /// Min. score level for displaying a hit (below level: miss)
    /// </summary>
    public double ScoreLevelForHit
    {
      get
      {
        return (double)this["ScoreLevelForHit"].Value;
      }
      set
      {
        this["ScoreLevelForHit"].Value = value;
      }
    }
    #endregion

    #region Methods

    #region Overrides for BaseConfigGroup

    /// <summary>
    /// Null for groups made with the parameterless constructor.
    /// </summary>
    public override IConfigEditor EditorControl
    {
      get
      {
        return mGroupEditorControl;
      }
    }

    public override object CopyData()
    {
      // Copies the seven values into a separate object, so changes to the copy reach this group
      // only through AssignData.
      return new SimpleFiveTargetEventConfigGroup
      {
        EnableFiveTargetEventView = this.EnableFiveTargetEventView,
        ShowShots = this.ShowShots,
        HitZoneRadius = this.HitZoneRadius,
        ZoomFactor = this.ZoomFactor,
        ActiveShooterColor = this.ActiveShooterColor,
        EnableHitMissMode = this.EnableHitMissMode,
        ScoreLevelForHit = this.ScoreLevelForHit
      };
    }

    public override void AssignData(object editValue)
    {
      // An editValue of any other type throws InvalidCastException here, and a null one throws on
      // the first property read below.
      SimpleFiveTargetEventConfigGroup tmpScoreBoard = (SimpleFiveTargetEventConfigGroup)editValue;

      this.EnableFiveTargetEventView = tmpScoreBoard.EnableFiveTargetEventView;
      this.ShowShots = tmpScoreBoard.ShowShots;
      this.HitZoneRadius = tmpScoreBoard.HitZoneRadius;
      this.ZoomFactor = tmpScoreBoard.ZoomFactor;
      this.ActiveShooterColor = tmpScoreBoard.ActiveShooterColor;
      this.EnableHitMissMode = tmpScoreBoard.EnableHitMissMode;
      this.ScoreLevelForHit = tmpScoreBoard.ScoreLevelForHit;

      // Only the editor's HasChanged flag decides whether to notify, not whether any value
      // differs; the flag is cleared before OnConfigChanged is raised.
      if (this.EditorControl.HasChanged)
      {
        this.EditorControl.HasChanged = false;
        OnConfigChanged();
      }
    }
    #endregion

    #endregion
  }
}
