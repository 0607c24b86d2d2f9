/*
 * Prints one detail row per shot group from the bound list: a target picture sits in the left of
 * the row and a shot-results subreport sits to its right, flowing across then down in several
 * columns. The target's side is recalculated whenever the column count changes, and the results
 * subreport follows any width change of the target's container. The print settings are stored by
 * Settings and then read for every row in Detail_BeforePrint, where the group is handed to both
 * the target control and the results subreport.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using Bravorio.Legacy.Common;

#endregion

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Reports
{
    public class SubReportTargetPictures : XtraReport
    {
        #region Private Fields

        private IShotGroupList mShotGroupList;

        private PrintServiceSettings mPrintSettings;

        private IContainer components;

        private DetailBand Detail;

        private WinControlContainer winControlContainer1;

        private Bravorio.Legacy.Common.Target.SingleTarget7Control mSingleTarget7Control;

        private XRSubreport mXrSubreportShotList;

        private SubReportShotResults mSubReportShotResults;

        private TopMarginBand topMarginBand1;

        private BottomMarginBand bottomMarginBand1;

        /// <summary>
        /// Upper bound for the target's side in UpdateTargetSize; it defaults to 100 and is
        /// replaced by SetLayout.
        /// </summary>
        private int mMaxRowHeight = 100; 

        #endregion Private Fields

        #region Constructors

        public SubReportTargetPictures()
        {
            InitializeComponent();
            UpdateTargetSize();
        }

        #endregion Constructors

        #region Private Methods

        private void UpdateTargetSize()
        {
            // A column count of 0 is treated as 1 so the division below cannot fail.
            int columns = Detail.MultiColumn.ColumnCount == 0 ? 1 : Detail.MultiColumn.ColumnCount;
            // Side = min(usable width per column − ShotListWidth − 40, mMaxRowHeight). With the
            // designer page of 827 wide, margins of 70 and 70, no border and 2 columns, the usable
            // width is 343; with a list width of 75 that gives 228, which is capped to 100.
            int newSize = Math.Min((this.PageWidth - 
                (int) Detail.GetEffectiveBorderWidth() - 
                this.Margins.Left - this.Margins.Right) / columns - mSubReportShotResults.ShotListWidth - 40, mMaxRowHeight);
            mSingleTarget7Control.Size = new System.Drawing.Size(newSize, newSize);
        }

        #endregion Private Methods

        #region Public Properties

        public int Columns
        {
            get
            {
                return Detail.MultiColumn.ColumnCount;
            }
            set
            {
                // A zero value is stored as 1, so the getter never returns 0 after a set.
                if (value == 0)
                {
                    value = 1;
                }
                Detail.MultiColumn.ColumnCount = value;
                UpdateTargetSize();
            }
        }

        [Browsable(false)]
        public IShotGroupList ShotGroupList
        {
            get
            {
                return mShotGroupList;
            }
            set
            {
                // DataSource is only reassigned when a different list reference is given.
                if (mShotGroupList != value)
                {
                    mShotGroupList = value;
                    this.DataSource = value;
                }
            }
        }

        [Browsable(false)]
        internal PrintServiceSettings Settings
        {
            set
            {
                mPrintSettings = value;
                if (mPrintSettings != null)
                {
                    // When the print mode is its default value, the results always show Score, and
                    // the type chosen in the settings is ignored.
                    mSubReportShotResults.ReportShotResultType = mPrintSettings.TargetPrintMode == default(TargetPrintMode) ? ReportShotResultType.Score : mPrintSettings.ReportShotResultType;
                }
                else
                {
                    mSubReportShotResults.ReportShotResultType = ReportShotResultType.Score;
                }
                UpdateTargetSize();
            }
        }

        [Browsable(false)]
        public Bravorio.Legacy.Common.Target.SingleTarget7Control SingleTarget7Control
        {
            get
            {
                return mSingleTarget7Control;
            }
        }

        #endregion Public Properties

        #region Event Handling
        
        /// <summary>
        /// Runs once per bound row. Null or empty groups cancel the row, so no empty target is
        /// printed for them.
        /// </summary>
        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            IShotGroup shotGroup = this.GetCurrentRow() as IShotGroup;
            if (shotGroup != null && shotGroup.Count > 0)
            {
                // The target code comes from the first shot only; a zero code falls back to 63.
                int targetCode = shotGroup[0].TargetCode;
                if (targetCode == 0)
                {
                    targetCode = 63;
                }
                mSingleTarget7Control.SingleTarget7.Target7 = Common.Target.Target7Container.Instance.GetTarget(targetCode);
                // Without settings, the ruler and gray style keep whatever the previous row or the
                // designer left.
                if (mPrintSettings != null)
                {
                    // The ruler can only appear in UserDefined mode; every other mode forces it
                    // off.
                    mSingleTarget7Control.SingleTarget7.RulerVisible = mPrintSettings.TargetPrintMode == TargetPrintMode.UserDefined ? mPrintSettings.ShowRuler : false;
                    mSingleTarget7Control.SingleTarget7.GrayStyle = mPrintSettings.TonerSavingPrintout;
                }
                mSingleTarget7Control.ShotGroup = shotGroup;
                mSubReportShotResults.DataSource = shotGroup;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void SingleTarget7Control_SizeChanged(object sender, ChangeEventArgs e)
        {
            // Shifts the subreport by the change in width. For example, when the width goes from
            // 250 to 100, X goes from 258 to 108, which keeps the 8-unit gap.
            mXrSubreportShotList.Location = new Point(mXrSubreportShotList.Location.X - ((int)((SizeF)e.OldValue).Width - (int)((SizeF)e.NewValue).Width), mXrSubreportShotList.Location.Y);
        }

        #endregion Event Handling

        internal void SetLayout(int columns, int maxRowHeight)
        {
            // The cap must be stored first, because the Columns setter immediately recalculates
            // the target size from it.
            mMaxRowHeight = maxRowHeight;
            Columns = columns;
        }

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Bravorio.Legacy.Common.Target.SingleTarget7 singleTarget7 = new Bravorio.Legacy.Common.Target.SingleTarget7();
            Bravorio.Legacy.Common.Target.Contracts.ConfigPart.ShotConfigGroup competitionShotsConfig = new Bravorio.Legacy.Common.Target.Contracts.ConfigPart.ShotConfigGroup();
            Bravorio.Legacy.Common.Target.Contracts.ConfigPart.LastShotConfigGroup lastShotConfig = new Bravorio.Legacy.Common.Target.Contracts.ConfigPart.LastShotConfigGroup();
            Bravorio.Legacy.Common.Target.Contracts.ConfigPart.ShotConfigGroup sightingShotsConfig = new Bravorio.Legacy.Common.Target.Contracts.ConfigPart.ShotConfigGroup();
            Bravorio.Legacy.Common.Target.BorderTexts.BorderTexts borderTexts = new Bravorio.Legacy.Common.Target.BorderTexts.BorderTexts();
            Bravorio.Legacy.Common.Target.BorderTexts.Appereance borderTextsAppearance = new Bravorio.Legacy.Common.Target.BorderTexts.Appereance();
            this.Detail = new DetailBand();
            this.winControlContainer1 = new WinControlContainer();
            this.mSingleTarget7Control = new Bravorio.Legacy.Common.Target.SingleTarget7Control();
            this.topMarginBand1 = new TopMarginBand();
            this.bottomMarginBand1 = new BottomMarginBand();
            this.mXrSubreportShotList = new XRSubreport();
            this.mSubReportShotResults = new SubReportShotResults();
            ((ISupportInitialize)this.mSubReportShotResults).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
                this.mXrSubreportShotList,
                this.winControlContainer1});
            this.Detail.HeightF = 267.2916f;
            this.Detail.KeepTogetherWithDetailReports = true;
            this.Detail.MultiColumn.ColumnCount = 2;
            this.Detail.MultiColumn.ColumnSpacing = 10f;
            this.Detail.MultiColumn.Layout = ColumnLayout.AcrossThenDown;
            this.Detail.MultiColumn.Mode = MultiColumnMode.UseColumnCount;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100f);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            this.Detail.BeforePrint += new PrintEventHandler(this.Detail_BeforePrint);
            // 
            // winControlContainer1
            // 
            this.winControlContainer1.LocationFloat = new PointFloat(0f, 0f);
            this.winControlContainer1.Name = "winControlContainer1";
            this.winControlContainer1.SizeF = new SizeF(250f, 250f);
            this.winControlContainer1.WinControl = this.mSingleTarget7Control;
            this.winControlContainer1.SizeChanged += new ChangeEventHandler(this.SingleTarget7Control_SizeChanged);
            // 
            // mSingleTarget7Control
            // 
            this.mSingleTarget7Control.Dx = 0d;
            this.mSingleTarget7Control.Dy = 0d;
            this.mSingleTarget7Control.Location = new Point(0, 0);
            this.mSingleTarget7Control.Margin = new System.Windows.Forms.Padding(0);
            this.mSingleTarget7Control.Name = "mSingleTarget7Control";
            this.mSingleTarget7Control.ShotGroup = null;
            this.mSingleTarget7Control.SighterTriangle = false;
            competitionShotsConfig.BorderColor = Color.Black;
            competitionShotsConfig.DrawArrow = true;
            competitionShotsConfig.DrawLineBetweenShots = true;
            competitionShotsConfig.FillColor = Color.Green;
            competitionShotsConfig.NumberBackgroundColor = Color.Transparent;
            competitionShotsConfig.NumberColor = Color.Black;
            competitionShotsConfig.ShotSymbol = ShotSymbol.Automatic;
            competitionShotsConfig.ShowShotNumber = false;
            competitionShotsConfig.SymbolSize = 5;
            singleTarget7.AppereanceCompetitionShots = competitionShotsConfig;
            lastShotConfig.BorderColor = Color.Black;
            lastShotConfig.ColorInnerTen = Color.Yellow;
            lastShotConfig.ColorLessThanNine = Color.Red;
            lastShotConfig.ColorNineOrBetter = Color.Blue;
            lastShotConfig.ColorTenOrBetter = Color.Yellow;
            lastShotConfig.DrawArrow = true;
            lastShotConfig.DrawLineBetweenShots = true;
            lastShotConfig.FillColor = Color.Green;
            lastShotConfig.NumberBackgroundColor = Color.Transparent;
            lastShotConfig.NumberColor = Color.Black;
            lastShotConfig.ShotSymbol = ShotSymbol.Automatic;
            lastShotConfig.ShowShotNumber = false;
            lastShotConfig.SymbolSize = 5;
            singleTarget7.AppereanceLastShot = lastShotConfig;
            sightingShotsConfig.BorderColor = Color.Black;
            sightingShotsConfig.DrawArrow = true;
            sightingShotsConfig.DrawLineBetweenShots = true;
            sightingShotsConfig.FillColor = Color.Green;
            sightingShotsConfig.NumberBackgroundColor = Color.Transparent;
            sightingShotsConfig.NumberColor = Color.Black;
            sightingShotsConfig.ShotSymbol = ShotSymbol.Automatic;
            sightingShotsConfig.ShowShotNumber = false;
            sightingShotsConfig.SymbolSize = 5;
            singleTarget7.AppereanceSightingShots = sightingShotsConfig;
            borderTextsAppearance.Alpha = 120;
            borderTextsAppearance.BackgroundColor = Color.White;
            borderTextsAppearance.ForeColor = Color.Black;
            borderTexts.AppereanceAll = borderTextsAppearance;
            borderTexts.Margins = new System.Windows.Forms.Padding(0);
            singleTarget7.BorderTexts = borderTexts;
            singleTarget7.Dx = 0d;
            singleTarget7.Dy = 0d;
            singleTarget7.Enabled = true;
            singleTarget7.GrayStyle = false;
            singleTarget7.HideTarget = false;
            singleTarget7.PaperFeed = 0d;
            singleTarget7.RulerVisible = false;
            singleTarget7.Shots = null;
            singleTarget7.SighterTriangle = false;
            singleTarget7.StatusColor = Color.Transparent;
            singleTarget7.Target7 = null;
            singleTarget7.Zoom = 0.2;
            this.mSingleTarget7Control.SingleTarget7 = singleTarget7;
            this.mSingleTarget7Control.Size = new System.Drawing.Size(240, 240);
            this.mSingleTarget7Control.StatusColor = Color.Transparent;
            this.mSingleTarget7Control.TabIndex = 0;
            this.mSingleTarget7Control.Target7 = null;
            this.mSingleTarget7Control.XScrollBarVisible = false;
            this.mSingleTarget7Control.YScrollBarVisible = false;
            this.mSingleTarget7Control.Zoom = 0.2;
            this.mSingleTarget7Control.ZoomScrollBarVisible = false;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.HeightF = 70f;
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.HeightF = 25f;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // mXrSubreportShotList
            // 
            this.mXrSubreportShotList.LocationFloat = new PointFloat(258f, 0f);
            this.mXrSubreportShotList.Name = "mXrSubreportShotList";
            this.mXrSubreportShotList.ReportSource = this.mSubReportShotResults;
            this.mXrSubreportShotList.SizeF = new SizeF(75f, 25f);
            // 
            // SubReportTargetPictures
            // 
            this.Bands.AddRange(new Band[] {
                this.Detail,
                this.topMarginBand1,
                this.bottomMarginBand1});
            this.Margins = new Margins(70, 70, 70, 25);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = PaperKind.A4;
            this.Version = "10.2";
            ((ISupportInitialize)this.mSubReportShotResults).EndInit();
            ((ISupportInitialize)this).EndInit();
        }

        #endregion Designer
    }
}
