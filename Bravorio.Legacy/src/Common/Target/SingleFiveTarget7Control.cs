/*
 * Hosts a `SingleFiveTarget7` drawing object inside a WinForms user control. It adds three scroll
 * bars: horizontal and vertical pan, and a zoom bar. When created, it loads five named config
 * groups from `ConfigService`, listens for their changes and pushes the shot appearance and event
 * settings into the target. Pan and zoom values run from the scroll bars through the `Dx`, `Dy`
 * and `Zoom` setters into the target, which then raise `ScrollBarsChanged`. A nesting counter set
 * by `BeginUpdate`/`EndUpdate` holds back painting, refreshes and that event until the outermost
 * update ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule;

namespace Bravorio.Legacy.Common.Target
{
  /// <summary>
  /// Überwachungsscheibe Control.
  /// </summary>
  public class SingleFiveTarget7Control : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Each group is either the shared instance from `ConfigService` or, when that lookup fails, a
    /// default instance that is never subscribed to.
    /// </summary>
    private ZoomConfigGroup mZoomConfigGroup;
    private ShotConfigGroup mShotConfigGroupSightingShots;
    private ShotConfigGroup mShotConfigGroupCompetitionShots;
    private LastShotConfigGroup mShotConfigGroupLastShot;
    private FiveTargetEventConfigGroup mFiveTargetEventConfigGroup;
    /// <summary>
    /// Nesting depth of `BeginUpdate` calls. While above zero, painting, resize refreshes,
    /// `Enabled` refreshes and `ScrollBarsChanged` are all skipped.
    /// </summary>
    private int mIsUpdating;
    /// <summary>
    /// Last group handed to the `ShotGroup` setter, used only to detect a change; the getter reads
    /// the target instead.
    /// </summary>
    private IShotGroup mShotGroup;

    protected override void OnCreateControl()
    {
      base.OnCreateControl();
      // Settings are fetched here and not in the constructor, so `UpdateSettings` (which needs
      // `Created`) can apply them at once at the end.
      mZoomConfigGroup = ConfigService.Instance.GetConfigGroup("Zoom")
        as ZoomConfigGroup;
      if (mZoomConfigGroup == null)
      {
        mZoomConfigGroup = new ZoomConfigGroup();
      }
      else
      {
        mZoomConfigGroup.ConfigChanged += mZoomConfigGroup_ConfigChanged;
      }
      mShotConfigGroupCompetitionShots = ConfigService.Instance.GetConfigGroup("CompetitionShots")
        as ShotConfigGroup;
      if (mShotConfigGroupCompetitionShots == null)
      {
        mShotConfigGroupCompetitionShots = new ShotConfigGroup();
      }
      else
      {
        mShotConfigGroupCompetitionShots.ConfigChanged += mShotConfigGroupCompetitionShots_ConfigChanged;
      }
      mShotConfigGroupSightingShots = ConfigService.Instance.GetConfigGroup("SightingShots")
        as ShotConfigGroup;
      if (mShotConfigGroupSightingShots == null)
      {
        mShotConfigGroupSightingShots = new ShotConfigGroup();
      }
      else
      {
        mShotConfigGroupSightingShots.ConfigChanged += mShotConfigGroupSightingShots_ConfigChanged;
      }
      mShotConfigGroupLastShot = ConfigService.Instance.GetConfigGroup("LastShot")
        as LastShotConfigGroup;
      if (mShotConfigGroupLastShot == null)
      {
        mShotConfigGroupLastShot = new LastShotConfigGroup();
      }
      else
      {
        mShotConfigGroupLastShot.ConfigChanged += mShotConfigGroupLastShot_ConfigChanged;
      }
      mFiveTargetEventConfigGroup = ConfigService.Instance.GetConfigGroup("FiveTargetEvent")
        as FiveTargetEventConfigGroup;
      if (mFiveTargetEventConfigGroup == null)
      {
        mFiveTargetEventConfigGroup = new FiveTargetEventConfigGroup();
      }
      else
      {
        mFiveTargetEventConfigGroup.ConfigChanged += mFiveTargetEventConfigGroup_ConfigChanged;
      }
      UpdateSettings();
    }

    /// <summary>
    /// Calls may nest; every call should be matched by one `EndUpdate` before drawing resumes.
    /// </summary>
    public void BeginUpdate()
    {
      ++mIsUpdating;
    }

    public void EndUpdate()
    {
      // Decrements, then clamps at zero, so an extra `EndUpdate` leaves the counter at 0 and still
      // refreshes. With two nested begins, the first end gives 1 (no refresh) and the second gives
      // 0 (refresh).
      mIsUpdating = Math.Max(0, --mIsUpdating);
      if (mIsUpdating == 0)
      {
        Refresh();
      }
    }

    /// <summary>
    /// Changes that arrive before the control handle exists are ignored here; `OnCreateControl`
    /// applies the current values later. The zoom group is not copied to the target, so a zoom
    /// change only re-applies the other groups and repaints.
    /// </summary>
    private void UpdateSettings()
    {
      if (Created)
      {
        SingleFiveTarget.AppereanceSightingShots = mShotConfigGroupSightingShots;
        SingleFiveTarget.AppereanceCompetitionShots = mShotConfigGroupCompetitionShots;
        SingleFiveTarget.AppereanceLastShot = mShotConfigGroupLastShot;
        SingleFiveTarget.FiveTargetEventConfigGroup = mFiveTargetEventConfigGroup;
        Refresh();
      }
    }

    private void mZoomConfigGroup_ConfigChanged(object sender, EventArgs e)
    {
      // Config changes may be raised off the UI thread; `Invoke` reruns this handler synchronously
      // on the control's thread before the control is touched.
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mZoomConfigGroup_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateSettings();
    }

    private void mShotConfigGroupCompetitionShots_ConfigChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mShotConfigGroupCompetitionShots_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateSettings();
    }

    private void mShotConfigGroupSightingShots_ConfigChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mShotConfigGroupSightingShots_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateSettings();
    }

    private void mShotConfigGroupLastShot_ConfigChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mShotConfigGroupLastShot_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateSettings();
    }

    private void mFiveTargetEventConfigGroup_ConfigChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mFiveTargetEventConfigGroup_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateSettings();
    }

    /// <summary>
    /// User scrolling goes through the public setter, so the target is updated and
    /// `ScrollBarsChanged` is raised as for a code change.
    /// </summary>
    private void mScrollBarX_ValueChanged(object sender, EventArgs e)
    {
      Dx = mScrollBarX.DoubleValue;
    }

    private void mScrollBarY_ValueChanged(object sender, EventArgs e)
    {
      Dy = mScrollBarY.DoubleValue;
    }

    private void mScrollBarZ_ValueChanged(object sender, EventArgs e)
    {
      Zoom = mScrollBarZ.DoubleValue;
    }

    [Browsable(true)]
    public bool XScrollBarVisible
    {
      get
      {
        return mScrollBarX.Visible;
      }
      set
      {
        mScrollBarX.Visible = value;
      }
    }

    [Browsable(true)]
    public bool YScrollBarVisible
    {
      get
      {
        return mScrollBarY.Visible;
      }
      set
      {
        mScrollBarY.Visible = value;
      }
    }

    [Browsable(true)]
    public bool ZoomScrollBarVisible
    {
      get
      {
        return mScrollBarZ.Visible;
      }
      set
      {
        mScrollBarZ.Visible = value;
      }
    }

    private void UpdateScrollBarMaxAndMinimum()
    {
      // Pan range grows linearly with zoom so a magnified target can be panned further. For
      // example, with a zoom bar `Minimum` of 0, zoom 1 gives a bound of 1 + 1.5 = 2.5, so X and Y
      // run from -2.5 to 2.5; zoom 5 gives 8.5.
      var maximumAndMinimum = 1.0 - mScrollBarZ.Minimum + 1.5 * (SingleFiveTarget.Zoom - mScrollBarZ.Minimum);
      mScrollBarX.DoubleMaximum = maximumAndMinimum;
      mScrollBarX.DoubleMinimum = -maximumAndMinimum;
      mScrollBarY.DoubleMaximum = maximumAndMinimum;
      mScrollBarY.DoubleMinimum = -maximumAndMinimum;
    }

    public double Dx
    {
      get
      {
        return mScrollBarX.DoubleValue;
      }
      set
      {
        // The comparison is against the target's value, not the scroll bar's, so setting the same
        // value again does nothing and raises no event.
        if (SingleFiveTarget.Dx != value)
        {
          BeginUpdate();
          mScrollBarX.DoubleValue = value;
          SingleFiveTarget.Dx = value;
          EndUpdate();
          // Raised only after `EndUpdate`, so it fires only when no outer `BeginUpdate` is still
          // open.
          OnScrollBarsChanged();
        }
      }
    }

    public double Dy
    {
      get
      {
        return mScrollBarY.DoubleValue;
      }
      set
      {
        if (SingleFiveTarget.Dy != value)
        {
          BeginUpdate();
          mScrollBarY.DoubleValue = value;
          SingleFiveTarget.Dy = value;
          EndUpdate();
          OnScrollBarsChanged();
        }
      }
    }

    public double Zoom
    {
      get
      {
        return mScrollBarZ.DoubleValue;
      }
      set
      {
        if (SingleFiveTarget.Zoom != value)
        {
          BeginUpdate();
          mScrollBarZ.DoubleValue = value;
          // The target's zoom must be set before the pan bounds are recomputed, because the bound
          // formula reads `SingleFiveTarget.Zoom`.
          SingleFiveTarget.Zoom = value;
          UpdateScrollBarMaxAndMinimum();
          EndUpdate();
          OnScrollBarsChanged();
        }
      }
    }

    public event EventHandler ScrollBarsChanged;
    /// <summary>
    /// Suppressed while any update is open, so a caller that wraps several `Dx`/`Dy`/`Zoom` changes
    /// in `BeginUpdate`/`EndUpdate` gets no event from them.
    /// </summary>
    private void OnScrollBarsChanged()
    {
      if (mIsUpdating == 0 && ScrollBarsChanged != null)
      {
        ScrollBarsChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Hides the base property so the drawing object's enabled state follows the control's, and
    /// repaints so the change shows at once.
    /// </summary>
    public new bool Enabled
    {
      get
      {
        return base.Enabled;
      }
      set
      {
        if (base.Enabled != value)
        {
          base.Enabled = value;
          SingleFiveTarget.Enabled = value;
          if (mIsUpdating == 0)
          {
            Refresh();
          }
        }
      }
    }

    public SingleFiveTarget7 SingleFiveTarget { get; set; }

    public Target7 Target
    {
      get
      {
        return SingleFiveTarget.Target;
      }
      set
      {
        SingleFiveTarget.Target = value;
      }
    }

    public Bitmap GetTargetPicture(Size size, float resolution)
    {
      return SingleFiveTarget.GetTargetPicture(size, resolution);
    }

    public Color StatusColor
    {
      get { return SingleFiveTarget.StatusColor; }
      set { SingleFiveTarget.StatusColor = value; }
    }

    public bool SighterTriangle
    {
      get { return SingleFiveTarget.SighterTriangle; }
      set { SingleFiveTarget.SighterTriangle = value; }
    }

    public IShotGroup ShotGroup
    {
      get
      {
        return SingleFiveTarget.Shots;
      }
      set
      {
        // Change detection uses the stored field, not `SingleFiveTarget.Shots`, so assigning the
        // group the target already holds can still be treated as new.
        if (mShotGroup != value)
        {
          mShotGroup = value;
          if (mShotGroup == null)
          {
            // A null group clears the target layout; an empty, non-null group leaves the current
            // target unchanged.
            SingleFiveTarget.Target = null;
          }
          else if (mShotGroup != null && mShotGroup.Count > 0)
          {
            // The target layout is chosen from the first shot's `TargetCode`; later shots are
            // assumed to share it.
            SingleFiveTarget.Target = Target7Container.Instance.GetTarget(mShotGroup[0].TargetCode);
          }
          SingleFiveTarget.Shots = mShotGroup;
        }
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      // Drawing is skipped entirely while an update is open; `EndUpdate` triggers the repaint
      // afterward.
      if (mIsUpdating == 0)
      {
        base.OnPaint(e);
        var hashtable = new Hashtable();
        // The clip rectangle excludes the visible docked scroll bars (zoom on the left, Y on the
        // right, X at the bottom). With zero margins, all bars visible and the designer sizes, it
        // is left 17, width 527 − 17 − 16 = 494, height 425 − 16 = 409.
        var left = ZoomScrollBarVisible ? mScrollBarZ.Right : Margin.Left;
        var top = Margin.Top;
        var width = Width - Margin.Horizontal;
        if (ZoomScrollBarVisible)
        {
          width -= mScrollBarZ.Width;
        }
        if (YScrollBarVisible)
        {
          width -= mScrollBarY.Width;
        }
        var height = XScrollBarVisible ? Height - Margin.Vertical - mScrollBarX.Height : Height - Margin.Vertical;
        // The clip area is passed to `Draw` under the key `"CLIP"` in the hashtable.
        hashtable.Add("CLIP", new RectangleF(left, top, width, height));
        SingleFiveTarget.Draw(this, e.Graphics, hashtable);
      }
    }

    private void SingleTarget7Control_Resize(object sender, EventArgs e)
    {
      // Repaints on every size change so the clip rectangle is recomputed, unless an update is
      // open.
      if (mIsUpdating == 0)
      {
        Refresh();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // The config groups come from a shared service, so the handlers are detached to stop them
        // calling into a disposed control. Default instances were never subscribed, and removing
        // an absent handler has no effect.
        if (mZoomConfigGroup != null)
        {
          mZoomConfigGroup.ConfigChanged -= mZoomConfigGroup_ConfigChanged;
          mZoomConfigGroup = null;
        }
        if (mShotConfigGroupCompetitionShots != null)
        {
          mShotConfigGroupCompetitionShots.ConfigChanged -= mShotConfigGroupCompetitionShots_ConfigChanged;
          mShotConfigGroupCompetitionShots = null;
        }
        if (mShotConfigGroupSightingShots != null)
        {
          mShotConfigGroupSightingShots.ConfigChanged -= mShotConfigGroupSightingShots_ConfigChanged;
          mShotConfigGroupSightingShots = null;
        }
        if (mShotConfigGroupLastShot != null)
        {
          mShotConfigGroupLastShot.ConfigChanged -= mShotConfigGroupLastShot_ConfigChanged;
          mShotConfigGroupLastShot = null;
        }
        if (mFiveTargetEventConfigGroup != null)
        {
          mFiveTargetEventConfigGroup.ConfigChanged -= mFiveTargetEventConfigGroup_ConfigChanged;
          mFiveTargetEventConfigGroup = null;
        }
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Vom Designer generierter Code

    /// <summary> 
    /// Die contained Komponenten.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Double-value scroll bars; the X and Y bars start at −1..1 and are widened by
    /// `UpdateScrollBarMaxAndMinimum`, while the zoom bar spans 0.2..5 in log mode.
    /// </summary>
    private HorizontalScrollBar mScrollBarX;
    private VerticalScrollBar mScrollBarY;
    private VerticalScrollBar mScrollBarZ;

    /// <summary> 
    /// Constructor.
    /// </summary>
    public SingleFiveTarget7Control()
    {
      InitializeComponent();
      // Created after `InitializeComponent`, so the scroll bars exist first; every property that
      // forwards to `SingleFiveTarget` relies on this object never being null.
      SingleFiveTarget = new SingleFiveTarget7();
    }

    /// <summary> 
    /// Benötigte Methode für die Designer-Unterstützung.
    /// Der Inhalt der Methode darf nicht mit den Mitteln eines Code-Editors geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.mScrollBarX = new HorizontalScrollBar();
      this.mScrollBarY = new VerticalScrollBar();
      this.mScrollBarZ = new VerticalScrollBar();
      this.SuspendLayout();
      // 
      // mScrollBarX
      // 
      this.mScrollBarX.Dock = DockStyle.Bottom;
      this.mScrollBarX.DoubleMaximum = 1;
      this.mScrollBarX.DoubleMinimum = -1;
      this.mScrollBarX.DoubleValue = 0;
      this.mScrollBarX.LargeChange = 50;
      this.mScrollBarX.Location = new System.Drawing.Point(0, 409);
      this.mScrollBarX.LogMode = false;
      this.mScrollBarX.Maximum = 149;
      this.mScrollBarX.Name = "mScrollBarX";
      this.mScrollBarX.Size = new System.Drawing.Size(527, 16);
      this.mScrollBarX.SmallChange = 5;
      this.mScrollBarX.SquarePart = 1D;
      this.mScrollBarX.TabIndex = 0;
      this.mScrollBarX.Value = 50;
      this.mScrollBarX.ValueChanged += new System.EventHandler(this.mScrollBarX_ValueChanged);
      // 
      // mScrollBarY
      // 
      this.mScrollBarY.Dock = DockStyle.Right;
      this.mScrollBarY.DoubleMaximum = 1;
      this.mScrollBarY.DoubleMinimum = -1;
      this.mScrollBarY.DoubleValue = 0;
      this.mScrollBarY.LargeChange = 50;
      this.mScrollBarY.Location = new System.Drawing.Point(511, 0);
      this.mScrollBarY.LogMode = false;
      this.mScrollBarY.Maximum = 149;
      this.mScrollBarY.Name = "mScrollBarY";
      this.mScrollBarY.Size = new System.Drawing.Size(16, 409);
      this.mScrollBarY.SmallChange = 10;
      this.mScrollBarY.SquarePart = 1D;
      this.mScrollBarY.TabIndex = 1;
      this.mScrollBarY.Value = 50;
      this.mScrollBarY.ValueChanged += new System.EventHandler(this.mScrollBarY_ValueChanged);
      // 
      // mScrollBarZ
      // 
      this.mScrollBarZ.Dock = DockStyle.Left;
      this.mScrollBarZ.DoubleMaximum = 5D;
      this.mScrollBarZ.DoubleMinimum = 0.2D;
      this.mScrollBarZ.DoubleValue = 1;
      this.mScrollBarZ.LargeChange = 20;
      this.mScrollBarZ.Location = new System.Drawing.Point(0, 0);
      this.mScrollBarZ.LogMode = true;
      this.mScrollBarZ.Maximum = 119;
      this.mScrollBarZ.Name = "mScrollBarZ";
      this.mScrollBarZ.Size = new System.Drawing.Size(17, 409);
      this.mScrollBarZ.SmallChange = 10;
      this.mScrollBarZ.SquarePart = 0D;
      this.mScrollBarZ.TabIndex = 2;
      this.mScrollBarZ.Value = 50;
      this.mScrollBarZ.ValueChanged += new System.EventHandler(this.mScrollBarZ_ValueChanged);
      // 
      // SingleFiveTarget7Control
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.mScrollBarY);
      this.Controls.Add(this.mScrollBarZ);
      this.Controls.Add(this.mScrollBarX);
      this.DoubleBuffered = true;
      this.Name = "SingleTarget7Control";
      this.Size = new System.Drawing.Size(527, 425);
      this.Resize += new EventHandler(this.SingleTarget7Control_Resize);
      this.ResumeLayout(false);
    }


    #endregion
  }



}
