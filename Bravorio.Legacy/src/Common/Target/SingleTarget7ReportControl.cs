/*
 * Shows one target and its shots in a report, with scroll bars for X pan, Y pan and zoom around a
 * SingleTarget7 that does the drawing. The constructor loads zoom and shot-appearance settings
 * from ConfigService, falling back to defaults, and calls UpdateSettings again whenever a shot
 * setting changes. Setting ShotGroup, Target7 or the control size recomputes the zoom from the
 * ZoomConfigGroup mode. Dx, Dy and Zoom keep each scroll bar and SingleTarget7 in step. A nesting
 * counter opened by BeginUpdate and closed by EndUpdate suppresses painting and the
 * ScrollBarsChanged event until the last EndUpdate. OnPaint passes SingleTarget7 the area left
 * free by the visible scroll bars as "CLIP".
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using log4net;

using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.Target.Contracts;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Target.TargetObjects;

namespace Bravorio.Legacy.Common.Target {
    public partial class SingleTarget7ReportControl : DevExpress.XtraEditors.XtraUserControl {

        #region members

        /// <summary>
        /// Zoom mode and percentage limits read by GetZoomFactor. The constructor always leaves it
        /// non-null, using a default group when no "ReportZoom" group is configured.
        /// </summary>
        private ZoomConfigGroup mZoomConfigGroup = null;
        /// <summary>
        /// Appearance groups passed by reference to SingleTarget7 in UpdateSettings. The
        /// constructor makes each of them non-null.
        /// </summary>
        private ShotConfigGroup mShotConfigGroupSightingShots = null;
        private ShotConfigGroup mShotConfigGroupCompetitionShots = null;
        private Contracts.ConfigPart.LastShotConfigGroup mShotConfigGroupLastShot = null;

        /// <summary>
        /// Nesting depth of BeginUpdate calls. While it is above zero, OnPaint draws nothing and
        /// OnScrollBarsChanged raises no event.
        /// </summary>
        private int mIsUpdating = 0;

        /// <summary>
        /// Shot group after ExtractNotSeriesShots filtering. It is the same group the ShotGroup
        /// setter hands to SingleTarget7.
        /// </summary>
        private IShotGroup mShotGroup;

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public SingleTarget7ReportControl()
            : base() {

            // Creates the three scroll bars. Everything below, including the Zoom setter reached
            // through UpdateSettings paths, relies on them existing.
            InitializeComponent();

            SingleTarget7 = new SingleTarget7();

            // A missing "ReportZoom" group, or one of another type, is replaced by a default
            // ZoomConfigGroup.
            mZoomConfigGroup = ConfigService.Instance.GetConfigGroup("ReportZoom") as ZoomConfigGroup;
            if (mZoomConfigGroup == null) {
                mZoomConfigGroup = new ZoomConfigGroup();
            }

            // When a "ReportShots" container exists, the three shot groups are its sub-groups.
            // Each missing sub-group gets a default instance.
            ShotConfigGroupContainer container = ConfigService.Instance.GetConfigGroup("ReportShots") as ShotConfigGroupContainer;
            if (container != null) {
                mShotConfigGroupCompetitionShots = container.GetSubGroup("CompetitionShots") as ShotConfigGroup;
                if (mShotConfigGroupCompetitionShots == null) {
                    mShotConfigGroupCompetitionShots = new ShotConfigGroup();
                }

                mShotConfigGroupSightingShots = container.GetSubGroup("SightingShots") as ShotConfigGroup;
                if (mShotConfigGroupSightingShots == null) {
                    mShotConfigGroupSightingShots = new ShotConfigGroup();
                }

                mShotConfigGroupLastShot = container.GetSubGroup("LastShot") as LastShotConfigGroup;
                if (mShotConfigGroupLastShot == null) {
                    mShotConfigGroupLastShot = new Contracts.ConfigPart.LastShotConfigGroup();
                }
            }
            else {
                // Without a "ReportShots" container, the same three names are looked up as
                // top-level config groups, again with a default for each one that is missing.
                mShotConfigGroupCompetitionShots = ConfigService.Instance.GetConfigGroup("CompetitionShots") as ShotConfigGroup;
                if (mShotConfigGroupCompetitionShots == null) {
                    mShotConfigGroupCompetitionShots = new ShotConfigGroup();
                }

                mShotConfigGroupSightingShots = ConfigService.Instance.GetConfigGroup("SightingShots") as ShotConfigGroup;
                if (mShotConfigGroupSightingShots == null) {
                    mShotConfigGroupSightingShots = new ShotConfigGroup();
                }

                mShotConfigGroupLastShot = ConfigService.Instance.GetConfigGroup("LastShot") as Contracts.ConfigPart.LastShotConfigGroup;
                if (mShotConfigGroupLastShot == null) {
                    mShotConfigGroupLastShot = new Contracts.ConfigPart.LastShotConfigGroup();
                }
            }
            // All three groups are non-null here, so each subscription succeeds. A change to any
            // of them reapplies all appearances.
            mShotConfigGroupCompetitionShots.ConfigChanged += mShotConfigGroupCompetitionShots_ConfigChanged;
            mShotConfigGroupSightingShots.ConfigChanged += mShotConfigGroupSightingShots_ConfigChanged;
            mShotConfigGroupLastShot.ConfigChanged += mShotConfigGroupLastShot_ConfigChanged;

            // Pushes the appearance groups to SingleTarget7 once at startup.
            UpdateSettings();
        }


        /// <summary>
        /// Calls nest: each BeginUpdate must be paired with an EndUpdate before painting and
        /// ScrollBarsChanged resume.
        /// </summary>
        public void BeginUpdate() {
            mIsUpdating++;
        }

        public void EndUpdate() {
            // The count is clamped at zero, so an unmatched EndUpdate cannot push it negative.
            // Each call that leaves the count at zero repaints.
            mIsUpdating = Math.Max(0, mIsUpdating - 1);
            if (mIsUpdating == 0) {
                this.Refresh();
            }
        }

        /// <summary>
        /// Assigns the same three group objects again, so SingleTarget7 sees any values changed
        /// inside them, then repaints.
        /// </summary>
        private void UpdateSettings() {
            SingleTarget7.AppereanceSightingShots = mShotConfigGroupSightingShots;
            SingleTarget7.AppereanceCompetitionShots = mShotConfigGroupCompetitionShots;
            SingleTarget7.AppereanceLastShot = mShotConfigGroupLastShot;

            this.Refresh();
        }

        private void UpdateZoomFactor() {

            // Goes through the Zoom property, so the zoom bar, SingleTarget7 and the pan ranges
            // are all updated, and ScrollBarsChanged can fire.
            Zoom = GetZoomFactor(ShotGroup);
        }

        /// <summary>
        /// Works out the zoom for the configured mode. The automatic modes fit the largest shot
        /// coordinate into the smaller side of the control, then keep the result within
        /// MinZoomValue..MaxZoomValue percent of the default zoom.
        /// </summary>
        private double GetZoomFactor(IShotGroup shotGroupToPaint) {
            const double ZOOM_FACTOR = 33.0;
            double largestShotCoordinate = 1.0;
            double zoomFactor = 0;

            if (mZoomConfigGroup != null) {
                switch (mZoomConfigGroup.ZoomKind) {
                    case ZoomKind.Automatic:
                        // Example: a 400x500 control with largest coordinate 4 gives 400 / (33 *
                        // 4) ≈ 3.03. With no shots, or when GetLargestCoordinate fails, zoomFactor
                        // stays 0 and is raised to the lower bound below.
                        if ((shotGroupToPaint != null) && (shotGroupToPaint.Count > 0) && shotGroupToPaint.GetLargestCoordinate(out largestShotCoordinate)) {
                            //Maintain a MinTargetSize
                            largestShotCoordinate = Math.Max( largestShotCoordinate, 1.0);


                            zoomFactor = (float)(Math.Min(Height, Width) / (ZOOM_FACTOR * largestShotCoordinate));
                        }
                        double defZoom = GetDefaultZoomFactor();

                        // The upper bound is applied last, so it wins if MinZoomValue exceeds
                        // MaxZoomValue. Example: default zoom 0.5 with limits 50 and 400 gives a
                        // range of 0.25 to 2.0, so 3.03 becomes 2.0.
                        zoomFactor = Math.Max(zoomFactor, defZoom * mZoomConfigGroup.MinZoomValue / 100.0); //Don't allow to get smaller than lowest value
                        zoomFactor = Math.Min(zoomFactor, defZoom * mZoomConfigGroup.MaxZoomValue / 100.0); //Don't allow to get bigger than highest value
                        break;

                    case ZoomKind.Predefined:
                        zoomFactor = GetDefaultZoomFactor() * mZoomConfigGroup.PredefinedValue / 100.0;
                        break;

                    case ZoomKind.AutomaticLastShotOnly:
                        if ((shotGroupToPaint != null) && (shotGroupToPaint.Count > 0)) {
                            // Only the last shot in the group counts. Its larger absolute
                            // coordinate replaces the group-wide extent; the scaling and clamping
                            // are the same as in Automatic mode.
                            IShot7 lastShot = shotGroupToPaint[shotGroupToPaint.Count - 1];
                            largestShotCoordinate = Math.Max(Math.Abs(lastShot.CoordinateX), Math.Abs(lastShot.CoordinateY));
                            //Maintain a MinTargetSize
                            largestShotCoordinate = Math.Max(largestShotCoordinate, 1.0);

                            zoomFactor = (float)(Math.Min(Height, Width) / (ZOOM_FACTOR * largestShotCoordinate));
                        }
                        double difZoom = GetDefaultZoomFactor();

                        zoomFactor = Math.Max(zoomFactor, difZoom * mZoomConfigGroup.MinZoomValue / 100.0); //Don't allow to get smaller than lowest value
                        zoomFactor = Math.Min(zoomFactor, difZoom * mZoomConfigGroup.MaxZoomValue / 100.0); //Don't allow to get bigger than highest value

                        break;

                    case ZoomKind.None:
                        // Shows the target filling the widget with no shot-based scaling.
                        zoomFactor = GetDefaultZoomFactor();
                        break;


                    default:
                        // Any ZoomKind value not handled above throws.
                        throw new NotSupportedException();
                }
            }

            // Returns 0 only when there is no zoom config group.
            return zoomFactor;
        }

        /// <summary>
        /// Return the default zoom factor so that the whole widget could be filled by the Target
        /// </summary>
        /// <returns>Default zoom factor for this widget</returns>
        private double GetDefaultZoomFactor() {
            double zoom;

            if (Target7 != null) {
                // Takes the smaller ratio so the whole target fits. Example: a 527x425 control and
                // a 1000x1000 target give min(0.527, 0.425) = 0.425.
                zoom = Math.Min(Size.Width / this.Target7.Size.Width, Size.Height / this.Target7.Size.Height);
            }
            else {
                // Used when no target is assigned yet.
                zoom = 0.2;
            }

            return zoom;
        }

        /// <summary>
        /// The three config handlers all reapply every appearance, not just the one that changed.
        /// </summary>
        private void mShotConfigGroupCompetitionShots_ConfigChanged(object sender, EventArgs args) {
            UpdateSettings();
        }

        private void mShotConfigGroupSightingShots_ConfigChanged(object sender, EventArgs args) {
            UpdateSettings();
        }

        private void mShotConfigGroupLastShot_ConfigChanged(object sender, EventArgs args) {
            UpdateSettings();
        }

        private void mScrollBarX_ValueChanged(object sender, EventArgs e) {
            // Routes the user's scroll through the Dx property, so SingleTarget7 and
            // ScrollBarsChanged follow.
            Dx = mScrollBarX.DoubleValue;
        }

        private void mScrollBarY_ValueChanged(object sender, EventArgs e) {
            Dy = mScrollBarY.DoubleValue;
        }

        private void mScrollBarZ_ValueChanged(object sender, EventArgs e) {
            Zoom = mScrollBarZ.DoubleValue;
        }

        /// <summary>
        /// The three visibility flags also decide how much space OnPaint leaves for the target.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public bool XScrollBarVisible{
            get { return mScrollBarX.Visible; }
            set { mScrollBarX.Visible = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public bool YScrollBarVisible {
            get { return mScrollBarY.Visible; }
            set { mScrollBarY.Visible = value; }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ZoomScrollBarVisible {
            get { return mScrollBarZ.Visible; }
            set { mScrollBarZ.Visible = value; }
        }

        private void UpdateScrollBarMaxAndMinimum() {
            // Pan range grows linearly with zoom. Example: with Minimum 0 and Zoom 1, xySize = 1 +
            // 1.5 * 1 = 2.5, so both pan bars span -2.5 to 2.5.
            double xySize = 1 - mScrollBarZ.Minimum + 1.5*(SingleTarget7.Zoom - mScrollBarZ.Minimum);
            mScrollBarX.DoubleMaximum = xySize;
            mScrollBarX.DoubleMinimum = -xySize;
            mScrollBarY.DoubleMaximum = xySize;
            mScrollBarY.DoubleMinimum = -xySize;

        }

        /// <summary>
        /// X translation of the target
        /// </summary>
        public double Dx {
            // Reads the scroll bar, while the setter's change test compares against
            // SingleTarget7.Dx.
            get { return mScrollBarX.DoubleValue; }
            set {
                // Assigning the current value is a no-op and raises no event.
                if (SingleTarget7.Dx != value) {
                    BeginUpdate();
                    mScrollBarX.DoubleValue = value;
                    SingleTarget7.Dx = value;
                    EndUpdate();
                    // Raised after EndUpdate so the count is back to zero unless an outer
                    // BeginUpdate is open, in which case the event is suppressed.
                    OnScrollBarsChanged();
                }
            }
        }

        /// <summary>
        /// Y translation of the target
        /// </summary>
        public double Dy {
            get { return mScrollBarY.DoubleValue; }
            set {
                if (SingleTarget7.Dy != value) {
                    BeginUpdate();
                    mScrollBarY.DoubleValue = value;
                    SingleTarget7.Dy = value;
                    EndUpdate();
                    OnScrollBarsChanged();
                }
            }
        }

        /// <summary>
        /// Zoom factor of the target
        /// </summary>
        public double Zoom {
            get { return mScrollBarZ.DoubleValue; }
            set {
                if (SingleTarget7.Zoom != value) {
                    BeginUpdate();
                    mScrollBarZ.DoubleValue = value;
                    SingleTarget7.Zoom = value;
                    // The pan limits depend on the new zoom, so they are recomputed while updates
                    // are still suspended.
                    UpdateScrollBarMaxAndMinimum();
                    EndUpdate();
                    OnScrollBarsChanged();
                }
            }
        }

        public event EventHandler ScrollBarsChanged;
        private void OnScrollBarsChanged() {
            // Fires only outside any BeginUpdate/EndUpdate bracket and only when a handler is
            // attached.
            if ((mIsUpdating == 0) && (ScrollBarsChanged != null)) {
                ScrollBarsChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Enable/disable user interaction. Disabled the underline Target as well.
        /// </summary>
        public new bool Enabled {
            // Declared with new rather than override, so setting Enabled through a Control
            // reference does not reach SingleTarget7 or trigger this repaint.
            get { return base.Enabled; }
            set {
                if (base.Enabled != value) {
                    base.Enabled = value;

                    SingleTarget7.Enabled = value;

                    if (mIsUpdating == 0) {
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Target Attribut for showing SightingShots and CompetitionShots must be set in Sighter or Competition Shot Params
        /// </summary>
        public SingleTarget7 SingleTarget7 { get; set; }

        public Target7 Target7 {
            get {
                // Assigning a different target recomputes the zoom, because the default zoom
                // depends on the target's size.
                return SingleTarget7.Target7;
            }

            set {
                if (SingleTarget7.Target7 != value) {
                    SingleTarget7.Target7 = value;

                    UpdateZoomFactor();
                }
            }
        }

        public Bitmap GetTargetPicture(System.Drawing.SizeF size, float resolution) {
            return SingleTarget7.GetTargetPicture(size,resolution);
        }

        public Color StatusColor {
            get { return SingleTarget7.StatusColor; }
            set { SingleTarget7.StatusColor = value; }
        }

        public bool SighterTriangle {
            get { return SingleTarget7.SighterTriangle; }
            set { SingleTarget7.SighterTriangle = value; }
        }

        public IShotGroup ShotGroup {
            get { return SingleTarget7.Shots; }
            set {
                // Series shots are removed first. A null group is passed on as null and clears the
                // shots.
                mShotGroup = value;

                if (value != null) {
                    mShotGroup = mShotGroup.ExtractNotSeriesShots();
                }

                if ((mShotGroup != null) && (mShotGroup.Count > 0)) {
                    // Loads the target from the first shot's TargetCode only when none is set or
                    // the current one has code 0, so an explicitly chosen target is kept.
                    if ((SingleTarget7.Target7 == null) || (SingleTarget7.Target7.TargetCode == 0)) {
                        SingleTarget7.Target7 = Target7Container.Instance.GetTarget(mShotGroup[0].TargetCode);
                    }
                }

                SingleTarget7.Shots = mShotGroup;
                // Recomputes the zoom for the new shots and any newly loaded target.
                UpdateZoomFactor();
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Draws nothing while an update is open; EndUpdate repaints once the count returns to
            // zero.
            if (mIsUpdating == 0) {
                base.OnPaint(e);
                Hashtable properties = new Hashtable();

                // Example with the designer layout (527x425, zero margin, all bars visible): x =
                // 17, width = 527 - 17 - 16 = 494, height = 425 - 16 = 409.
                int x = ZoomScrollBarVisible?mScrollBarZ.Right:Margin.Left;
                int y = Margin.Top;
                int width = Width - Margin.Horizontal;
                if (ZoomScrollBarVisible) width -= mScrollBarZ.Width;
                if (YScrollBarVisible) width -= mScrollBarY.Width;
                int height = XScrollBarVisible ? Height - Margin.Vertical - mScrollBarX.Height : Height - Margin.Vertical;

                // A fresh table is built on every paint, so keys that the drawing code adds do not
                // carry over to the next paint.
                properties.Add("CLIP", new RectangleF(x, y, width, height));

                SingleTarget7.Draw(this, e.Graphics, properties);
            }
        }

        private void SingleTarget7Control_SizeChanged(object sender, EventArgs e) {
            // Returns early if SingleTarget7 is still null, since the constructor only assigns it
            // after InitializeComponent.
            if (SingleTarget7 == null) {
                return;
            }

            UpdateZoomFactor();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

    }
}
