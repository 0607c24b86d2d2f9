/*
 * Wraps a SingleTarget7 drawing object in a DevExpress user control and adds three scroll bars for
 * horizontal offset, vertical offset and zoom. When the control is created, it fetches five
 * configuration groups from ConfigService by name and subscribes to their ConfigChanged events,
 * and each change pushes shot appearance, header and footer visibility or a new zoom into
 * SingleTarget7. The zoom is computed again from the zoom settings and the current shots whenever
 * the shots, the target, the size or the zoom settings change. The Dx, Dy and Zoom setters keep
 * the scroll bar and SingleTarget7 in step inside a BeginUpdate/EndUpdate pair, which holds back
 * painting until the counter is back at zero, and then raise ScrollBarsChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule;
using Bravorio.Legacy.Common.Controls;
using System.Collections;

namespace Bravorio.Legacy.Common.Target
{
  /// <summary>
  /// Kontrolliert die Anzeige eines Schießkreises
  /// </summary>
  public partial class SingleTarget7Control: XtraUserControl
  {
    #region Fields

    private ZoomConfigGroup mZoomConfigGroup;
    private ShotConfigGroup mShotConfigGroupSightingShots;
    private ShotConfigGroup mShotConfigGroupCompetitionShots;
    private LastShotConfigGroup mShotConfigGroupLastShot;
    private TargetContentConfigGroup mTargetContentConfigGroup;
    /// <summary>
    /// Nesting counter for BeginUpdate/EndUpdate; while it is above zero, OnPaint draws nothing,
    /// Enabled skips its Refresh and ScrollBarsChanged is not raised.
    /// </summary>
    private int mIsUpdating;
    /// <summary>
    /// Holds the filtered group last assigned through ShotGroup; the getter reads
    /// SingleTarget7.Shots instead.
    /// </summary>
    private IShotGroup mShotGroup;

    #endregion

    #region Constructors
    
    public SingleTarget7Control()
    {
      InitializeComponent();
      // The Dx, Dy and Zoom setters dereference SingleTarget7; InitializeComponent sets the
      // initial scroll values before it attaches their ValueChanged handlers.
      SingleTarget7 = new SingleTarget7();
    }

    #endregion

    #region Overrides

    protected override void OnCreateControl()
    {
      base.OnCreateControl();

      // If a group is missing or has another type, a fresh default instance is used and no handler
      // is attached, so later changes to it never trigger an update; Dispose detaches from
      // whichever instance is stored.
      mShotConfigGroupCompetitionShots = ConfigService.Instance.GetConfigGroup("CompetitionShots") as ShotConfigGroup;
      if (mShotConfigGroupCompetitionShots == null)
      {
        mShotConfigGroupCompetitionShots = new ShotConfigGroup();
      }
      else
      {
        mShotConfigGroupCompetitionShots.ConfigChanged += mShotConfigGroupCompetitionShots_ConfigChanged;
      }

      mShotConfigGroupSightingShots = ConfigService.Instance.GetConfigGroup("SightingShots") as ShotConfigGroup;
      if (mShotConfigGroupSightingShots == null)
      {
        mShotConfigGroupSightingShots = new ShotConfigGroup();
      }
      else
      {
        mShotConfigGroupSightingShots.ConfigChanged += mShotConfigGroupSightingShots_ConfigChanged;
      }

      mShotConfigGroupLastShot = ConfigService.Instance.GetConfigGroup("LastShot") as LastShotConfigGroup;
      if (mShotConfigGroupLastShot == null)
      {
        mShotConfigGroupLastShot = new LastShotConfigGroup();
      }
      else
      {
        mShotConfigGroupLastShot.ConfigChanged += mShotConfigGroupLastShot_ConfigChanged;
      }

      mTargetContentConfigGroup = ConfigService.Instance.GetConfigGroup("TargetContent") as TargetContentConfigGroup;
      if (mTargetContentConfigGroup == null)
      {
        mTargetContentConfigGroup = new TargetContentConfigGroup();
      }
      else
      {
        mTargetContentConfigGroup.ConfigChanged += mTargetContentConfigGroup_ConfigChanged;
      }

      mZoomConfigGroup = ConfigService.Instance.GetConfigGroup("Zoom") as ZoomConfigGroup;
      if (mZoomConfigGroup == null)
      {
        mZoomConfigGroup = new ZoomConfigGroup();
      }
      else
      {
        mZoomConfigGroup.ConfigChanged += mZoomConfigGroup_ConfigChanged;
      }

      // UpdateSettings acts only when Created is true; the zoom is then derived from the loaded
      // zoom group.
      UpdateSettings();
      UpdateZoomFactor();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Must be paired with EndUpdate; pairs may nest.
    /// </summary>
    public void BeginUpdate()
    {
      mIsUpdating++;
    }

    public void EndUpdate()
    {
      // Decrements first and then clamps, so an extra EndUpdate cannot go negative: 0 becomes -1,
      // is clamped back to 0 and still triggers a Refresh.
      mIsUpdating = Math.Max(0, --mIsUpdating);

      if (mIsUpdating == 0)
      {
        Refresh();
      }
    }

    #endregion

    #region Private Methods

    private void UpdateSettings()
    {
      // Keeps the settings from being applied before the control is created and has loaded its
      // groups.
      if (Created)
      {
        SingleTarget7.AppereanceSightingShots = mShotConfigGroupSightingShots;
        SingleTarget7.AppereanceCompetitionShots = mShotConfigGroupCompetitionShots;
        SingleTarget7.AppereanceLastShot = mShotConfigGroupLastShot;
        UpdateBorderTexts();
        Refresh();
      }
    }

    private void UpdateBorderTexts()
    {
      SingleTarget7.BorderTexts.TextTop.Visible = mTargetContentConfigGroup.ShowHeader;
      SingleTarget7.BorderTexts.TextBottom.Visible = mTargetContentConfigGroup.ShowFooter;
      SingleTarget7.BorderTexts.Refresh();
    }

    private void mZoomConfigGroup_ConfigChanged(object sender, EventArgs e)
    {
      // ConfigChanged may arrive on another thread, so the handler re-enters itself on the UI
      // thread through a synchronous Invoke.
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mZoomConfigGroup_ConfigChanged), new object[] { sender, e });
        return;
      }
      UpdateZoomFactor();
    }

    /// <summary>
    /// Aktualisiert den Zoom
    /// </summary>
    private void UpdateZoomFactor()
    {
      Zoom = GetZoomFactor(ShotGroup);
    }

    /// <summary>
    /// Ermittelt den Zoom
    /// </summary>
    private double GetZoomFactor(IShotGroup shotGroupToPaint)
    {
      // 33 is the divisor of the automatic modes; later the variable is overwritten with the
      // default zoom factor, which is then used for clamping.
      double zoom = 33;   // default
      double showMaxDistance = 1;
      double zoomValue = 0;

      if (mZoomConfigGroup != null)
      {


        switch (mZoomConfigGroup.ZoomKind)
        {
          case ZoomKind.Automatic:
            if (shotGroupToPaint != null)
            {
              if (shotGroupToPaint.Count > 0)
              {
                bool hasCoordinate;
                hasCoordinate = shotGroupToPaint.GetLargestCoordinate(out showMaxDistance);
                if (hasCoordinate)
                {
                // A floor of 1 keeps the divisor at 33 or more. Example: a 330x330 control with a
                // largest coordinate of 5 gives 330/(33*5) = 2.
                showMaxDistance = Math.Max(showMaxDistance, 1);
                zoomValue = (float) (Math.Min(Height, Width)/(zoom*showMaxDistance));
                }
            
              }
            }

            // The raw value is clamped to MinZoomValue..MaxZoomValue percent of the default
            // factor. With no target (default 0.2), Min 50 and Max 400, the range is 0.1..0.8, so
            // 2 becomes 0.8. With no shots, zoomValue stays 0 and is raised to the minimum.
            zoom = GetDefaultZoomFactor();
            zoomValue = Math.Max(zoomValue, zoom*mZoomConfigGroup.MinZoomValue/100);
            zoomValue = Math.Min(zoomValue, zoom*mZoomConfigGroup.MaxZoomValue/100);
            break;

          case ZoomKind.Predefined:
            zoomValue = GetDefaultZoomFactor()*mZoomConfigGroup.PredefinedValue/100;
            break;

          case ZoomKind.AutomaticLastShotOnly:
            if (shotGroupToPaint != null)
            {
              if (shotGroupToPaint.Count > 0)
              {
                // Only the last shot's larger absolute axis sets the distance; the sequence after
                // that matches Automatic.
                IShot7 lastShot = shotGroupToPaint[shotGroupToPaint.Count - 1];
                showMaxDistance = Math.Max(Math.Abs(lastShot.CoordinateX), Math.Abs(lastShot.CoordinateY));
                showMaxDistance = Math.Max(showMaxDistance, 1);
                zoomValue = (float)(Math.Min(Height, Width) / (zoom * showMaxDistance));
              }
            }

            zoom = GetDefaultZoomFactor();
            zoomValue = Math.Max(zoomValue, zoom * mZoomConfigGroup.MinZoomValue / 100);
            zoomValue = Math.Min(zoomValue, zoom * mZoomConfigGroup.MaxZoomValue / 100);
            break;

          case ZoomKind.None:
            zoomValue = GetDefaultZoomFactor();
            break;

          default:
            // Any ZoomKind not handled above throws.
            throw new NotImplementedException();
        }
      }
      // Returns 0 when no zoom group is assigned, as happens before OnCreateControl runs or after
      // Dispose.
      return zoomValue;
    }

    private double GetDefaultZoomFactor()
    {
      double defaultZoomFactor;
      if (Target7 != null)
      {
        // Takes the smaller ratio so that the whole target fits. Example: a 500x400 control and a
        // 100x100 target give min(5, 4) = 4.
        defaultZoomFactor = Math.Min(Size.Width/Target7.Size.Width, Size.Height/Target7.Size.Height);
      }
      else
      {
        defaultZoomFactor = 0.2;
      }
      return defaultZoomFactor;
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

    private void mTargetContentConfigGroup_ConfigChanged(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(mTargetContentConfigGroup_ConfigChanged), new object[] { sender, e });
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

    private void mScrollBarX_ValueChanged(object sender, EventArgs e)
    {
      // Sends user scrolling through the properties, so SingleTarget7 and ScrollBarsChanged
      // listeners follow the bar.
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

    #endregion

    #region Public Properties

    [Browsable(true)]
    public bool XScrollBarVisible
    {
      get { return mScrollBarX.Visible; }
      set { mScrollBarX.Visible = value; }
    }

    [Browsable(true)]
    public bool YScrollBarVisible
    {
      get { return mScrollBarY.Visible; }
      set { mScrollBarY.Visible = value; }
    }

    [Browsable(true)]
    public bool ZoomScrollBarVisible
    {
      get { return mScrollBarZ.Visible; }
      set { mScrollBarZ.Visible = value; }
    }

    private void UpdateScrollBarMaxAndMinimum()
    {
      // The pan range grows with zoom. Example: with Minimum 0 and zoom 2, value = 1 + 1.5*2 = 4,
      // so X and Y span -4..4.
      double value = 1 - mScrollBarZ.Minimum + 1.5*(SingleTarget7.Zoom - mScrollBarZ.Minimum);
      mScrollBarX.DoubleMaximum = value;
      mScrollBarX.DoubleMinimum = -value;
      mScrollBarY.DoubleMaximum = value;
      mScrollBarY.DoubleMinimum = -value;
    }

    public double Dx
    {
      get { return mScrollBarX.DoubleValue; }
      set
      {
        // The comparison is against SingleTarget7 rather than the bar, so an unchanged value does
        // nothing. The update pair lets both writes cause one repaint, and the event comes after
        // EndUpdate, so it is held back while an outer update is open.
        if (SingleTarget7.Dx != value)
        {
          BeginUpdate();
          mScrollBarX.DoubleValue = value;
          SingleTarget7.Dx = value;
          EndUpdate();
          OnScrollBarsChanged();
        }
      }
    }

    public double Dy
    {
      get { return mScrollBarY.DoubleValue; }
      set
      {
        if (SingleTarget7.Dy != value)
        {
          BeginUpdate();
          mScrollBarY.DoubleValue = value;
          SingleTarget7.Dy = value;
          EndUpdate();
          OnScrollBarsChanged();
        }
      }
    }

    public double Zoom
    {
      get { return mScrollBarZ.DoubleValue; }
      set
      {
        if (SingleTarget7.Zoom != value)
        {
          BeginUpdate();
          mScrollBarZ.DoubleValue = value;
          SingleTarget7.Zoom = value;
          // The pan range is recomputed from the new zoom before EndUpdate repaints.
          UpdateScrollBarMaxAndMinimum();
          EndUpdate();
          OnScrollBarsChanged();
        }
      }
    }
    #endregion

    #region Events

    public event EventHandler ScrollBarsChanged;

    private void OnScrollBarsChanged()
    {
      // Changes batched inside an outer BeginUpdate raise no event.
      if (mIsUpdating == 0 && ScrollBarsChanged != null)
      {
        ScrollBarsChanged(this, EventArgs.Empty);
      }
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Hides Control.Enabled without overriding it, so a write through a Control-typed reference
    /// skips this setter and leaves SingleTarget7.Enabled unchanged.
    /// </summary>
    public bool Enabled
    {
      get { return base.Enabled; }
      set
      {
        if (base.Enabled != value)
        {
          base.Enabled = value;
          SingleTarget7.Enabled = value;
          if (mIsUpdating == 0)
          {
            Refresh();
          }
        }
      }
    }

    public SingleTarget7 SingleTarget7 { get; set; }

    public Target7 Target7
    {
      get
      {
        return SingleTarget7.Target7;
      }
      set
      {
        if (SingleTarget7.Target7 != value)
        {
          SingleTarget7.Target7 = value;
          // The default zoom depends on the target's size, so the zoom is recomputed.
          UpdateZoomFactor();
        }
      }
    }

    /// <summary>
    /// Ermittelt ein Bild des Schießkreises
    /// </summary>
    public Bitmap GetTargetPicture(SizeF size, float resolution)
    {
      return SingleTarget7.GetTargetPicture(size, resolution);
    }

    /// <summary>
    /// Bgrundfarbe des Kreises
    /// </summary>
    public Color StatusColor
    {
      get { return SingleTarget7.StatusColor; }
      set { SingleTarget7.StatusColor = value; }
    }

    /// <summary>
    /// Zeigt einen Dreieck am Rand (bei Winkeln)
    /// </summary>
    public bool SighterTriangle
    {
      get { return SingleTarget7.SighterTriangle; }
      set { SingleTarget7.SighterTriangle = value; }
    }

    public IShotGroup ShotGroup
    {
      get
      {
        // Returns the filtered group held by SingleTarget7, not the value that was assigned.
        return SingleTarget7.Shots;
      }
      set
      {
        mShotGroup = value;

        if (value != null)
        {
          // Extrahiert alle Shots, die keine Serienschuß sind
          mShotGroup = mShotGroup.ExtractNotSeriesShots();
        }

        // Nur bei Winkeln
        if (mShotGroup != null)
        {
          if (mShotGroup.Count > 0)
          {
            // A target is chosen automatically only when none is set or its TargetCode is 0; it
            // comes from the first remaining shot's TargetCode.
            if (SingleTarget7.Target7 == null || SingleTarget7.Target7.TargetCode == 0)
            {
              SingleTarget7.Target7 = Target7Container.Instance.GetTarget(mShotGroup[0].TargetCode);
            }
          }
        }

        SingleTarget7.Shots = mShotGroup;

        // The automatic zoom modes depend on the shots, so the zoom is recomputed after each
        // assignment.
        UpdateZoomFactor();
      }
    }
    #endregion

    #region Overrides

    protected override void OnPaint(PaintEventArgs e)
    {
      // During an update the whole paint is skipped, base.OnPaint included.
      if (mIsUpdating == 0)
      {
        base.OnPaint(e);

        Hashtable auxParams = new Hashtable();

        // The clip excludes the visible scroll bars. Example: at 527x425 with zero margin and all
        // bars shown, x = 17, w = 527-17-16 = 494 and h = 425-16 = 409.
        int x = ZoomScrollBarVisible ? mScrollBarZ.Right : Margin.Left;
        int y = Margin.Top;
        int w = Width - Margin.Horizontal;
        if (ZoomScrollBarVisible)
        {
          w -= mScrollBarZ.Width;
        }
        if (YScrollBarVisible)
        {
          w -= mScrollBarY.Width;
        }
        int h = XScrollBarVisible ? Height - Margin.Vertical - mScrollBarX.Height : Height - Margin.Vertical;
        // SingleTarget7.Draw receives the drawing area as a RectangleF under the "CLIP" key.
        auxParams.Add("CLIP", new RectangleF(x, y, w, h));

        SingleTarget7.Draw(this, e.Graphics, auxParams);
      }
    }

    private void SingleTarget7Control_SizeChanged(object sender, EventArgs e)
    {
      // SizeChanged also fires when InitializeComponent sets Size, before creation, when the zoom
      // group is not yet loaded.
      if (Created)
      {
        UpdateZoomFactor();
      }
    }

    #endregion
  }
}
