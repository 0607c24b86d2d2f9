/*
 * Prints a table with one row per shot under a header of column labels: shot number plus either a
 * score column or X and Y coordinate columns, or nothing at all. Setting ReportShotResultType runs
 * UpdateShotListColumns, which shows or hides the header labels and table cells and resizes the
 * table to match the visible labels. The constructor runs it once, so the default Score layout is
 * in place before any caller changes the type. ShotListWidth gives a caller the width of the
 * visible header labels. Rows are grouped by PhaseIndex in descending order and sorted within each
 * group by PhaseIndex and then SortCode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Bravorio.Legacy.CommonServices.PrintServiceModule;
using Bravorio.Legacy.Common;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Reports
{
    public class SubReportShotResults :
    DevExpress.XtraReports.UI.XtraReport
    {
        #region Class members

        private IContainer components;
        private DetailBand Detail;
        private GroupHeaderBand mGroupHeader;
        private XRLabel mXrLabelShotNumber;
        private XRLabel mXrLabelScore;
        private XRLabel mXrLabelX;
        private XRLabel mXrLabelY;
        private XRTable mXrTableShots;
        private XRTableRow mXrTableRow;
        private XRTableCell mXrTableCellScore;
        private XRTableCell mXrTableCellX;
        private XRTableCell mXrTableCellY;
        /// <summary>
        /// Defaults to Score; the constructor applies this layout.
        /// </summary>
        private ReportShotResultType mReportShotResultType
            = ReportShotResultType.Score;
        private BindingSource mBindingSourceShotGroup;
        private XRTableCell mXrTableCellShotNr;
        private TopMarginBand topMarginBand1;
        private BottomMarginBand bottomMarginBand1;
        private GroupFooterBand mGroupFooter;

        #endregion

        #region Constructor

        public SubReportShotResults()
        {
            // Must run first, because UpdateShotListColumns reads the label and cell fields that
            // InitializeComponent creates.
            this.InitializeComponent();
            UpdateShotListColumns();
        }

        #endregion

        #region Public properties

        public ReportShotResultType ReportShotResultType
        {
            get
            {
                return mReportShotResultType;
            }
            set
            {
                // The layout is only rebuilt when the value actually changes.
                if (mReportShotResultType != value)
                {
                    mReportShotResultType = value;
                    UpdateShotListColumns();
                }
            }
        }

        /// <summary>
        /// Sums the widths of the header labels shown for the current type, so Off gives 0. An enum
        /// value not handled here throws.
        /// </summary>
        public Int32 ShotListWidth
        {
            get
            {
                Int32 width = 0;

                switch (mReportShotResultType)
                {
                    case ReportShotResultType.Score:
                        width = this.mXrLabelShotNumber.Width + mXrLabelScore.Width;
                        break;
                    case ReportShotResultType.Coordinates:
                        width = this.mXrLabelShotNumber.Width + mXrLabelX.Width + mXrLabelY.Width;
                        break;
                    case ReportShotResultType.Off:
                        width = 0;
                        break;
                    default:
                        throw new System.NotImplementedException();
                }

                return width;
            }
        }

        #endregion

        #region Private methods

        private void UpdateShotListColumns()
        {
            // Reset first, so that switching from Off to another type makes the subreport visible
            // again.
            this.Visible = true;

            switch (mReportShotResultType)
            {
                case ReportShotResultType.Score:
                    {
                        mXrLabelScore.Visible = true;
                        mXrTableCellScore.Visible = true;
                        mXrLabelX.Visible = false;
                        mXrLabelY.Visible = false;

                        // The unused cells get zero width as well as being hidden, so they take no
                        // space in the row.
                        mXrTableCellX.Width = 0;
                        mXrTableCellX.Visible = false;
                        mXrTableCellY.Width = 0;
                        mXrTableCellY.Visible = false;

                        // The table width equals the sum of the visible label widths, so each row
                        // lines up under the header.
                        mXrTableShots.Width = mXrLabelShotNumber.Width + mXrLabelScore.Width;
                        mXrTableCellShotNr.Width = mXrLabelShotNumber.Width;
                        mXrTableCellScore.Width = mXrLabelScore.Width;

                        break;
                    }

                case ReportShotResultType.Coordinates:
                    {
                        mXrLabelScore.Visible = false;
                        mXrTableCellScore.Visible = false;

                        // Shifts the X and Y labels left into the space of the hidden score label.
                        // For example, with the score label at X=50 and the X label at X=100, diff
                        // is -50: the X label moves to 50 and the Y label moves 50 left. Applying
                        // it again gives diff 0, because the X label then sits at the score
                        // label's position.
                        Int32 diff = mXrLabelScore.Location.X - mXrLabelX.Location.X;

                        mXrTableShots.Width = mXrLabelShotNumber.Width + mXrLabelX.Width + mXrLabelY.Width;

                        mXrLabelX.Visible = true;
                        mXrLabelX.Location = new System.Drawing.Point(mXrLabelX.Location.X + diff, mXrLabelX.Location.Y);
                        mXrLabelY.Visible = true;
                        mXrLabelY.Location = new System.Drawing.Point(mXrLabelY.Location.X + diff, mXrLabelY.Location.Y);

                        mXrTableCellShotNr.Width = mXrLabelShotNumber.Width;
                        mXrTableCellScore.Width = 0;

                        mXrTableCellX.Visible = true;
                        // Each cell takes its label's new X position and width, so the values
                        // print under their headers.
                        mXrTableCellX.Location = new System.Drawing.Point(mXrLabelX.Location.X, mXrTableCellX.Location.Y);
                        mXrTableCellX.Width = mXrLabelX.Width;
                        mXrTableCellY.Visible = true;
                        mXrTableCellY.Location = new System.Drawing.Point(mXrLabelY.Location.X, mXrTableCellY.Location.Y);
                        mXrTableCellY.Width = mXrLabelY.Width;

                        break;
                    }
                case ReportShotResultType.Off:
                    {
                        // Off hides the whole subreport instead of adjusting any columns.
                        this.Visible = false;
                        break;
                    }

                default:
                    {
                        throw new System.NotImplementedException();
                    }
            }
        }

        #endregion

        #region Work methods

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Binds the cells to Number, ScoreText, and CoordinateX and CoordinateY, with the
        /// coordinates formatted to two decimals. Most sizes and positions come from the resource
        /// file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubReportShotResults));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.mXrTableShots = new DevExpress.XtraReports.UI.XRTable();
            this.mXrTableRow = new DevExpress.XtraReports.UI.XRTableRow();
            this.mXrTableCellShotNr = new DevExpress.XtraReports.UI.XRTableCell();
            this.mXrTableCellScore = new DevExpress.XtraReports.UI.XRTableCell();
            this.mXrTableCellX = new DevExpress.XtraReports.UI.XRTableCell();
            this.mXrTableCellY = new DevExpress.XtraReports.UI.XRTableCell();
            this.mGroupHeader = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.mXrLabelY = new DevExpress.XtraReports.UI.XRLabel();
            this.mXrLabelShotNumber = new DevExpress.XtraReports.UI.XRLabel();
            this.mXrLabelScore = new DevExpress.XtraReports.UI.XRLabel();
            this.mXrLabelX = new DevExpress.XtraReports.UI.XRLabel();
            this.mBindingSourceShotGroup = new System.Windows.Forms.BindingSource();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.mGroupFooter = new DevExpress.XtraReports.UI.GroupFooterBand();
            ((System.ComponentModel.ISupportInitialize)(this.mXrTableShots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceShotGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.mXrTableShots});
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("PhaseIndex", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("SortCode", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // 
            // mXrTableShots
            // 
            resources.ApplyResources(this.mXrTableShots, "mXrTableShots");
            this.mXrTableShots.Name = "mXrTableShots";
            this.mXrTableShots.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrTableShots.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.mXrTableRow});
            this.mXrTableShots.StylePriority.UsePadding = false;
            // 
            // mXrTableRow
            // 
            this.mXrTableRow.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.mXrTableCellShotNr,
            this.mXrTableCellScore,
            this.mXrTableCellX,
            this.mXrTableCellY});
            resources.ApplyResources(this.mXrTableRow, "mXrTableRow");
            this.mXrTableRow.Name = "mXrTableRow";
            this.mXrTableRow.Weight = 1D;
            // 
            // mXrTableCellShotNr
            // 
            this.mXrTableCellShotNr.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Number")});
            resources.ApplyResources(this.mXrTableCellShotNr, "mXrTableCellShotNr");
            this.mXrTableCellShotNr.Name = "mXrTableCellShotNr";
            this.mXrTableCellShotNr.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrTableCellShotNr.StylePriority.UseTextAlignment = false;
            this.mXrTableCellShotNr.Weight = 1.2369839319742348D;
            // 
            // mXrTableCellScore
            // 
            this.mXrTableCellScore.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "ScoreText")});
            resources.ApplyResources(this.mXrTableCellScore, "mXrTableCellScore");
            this.mXrTableCellScore.Name = "mXrTableCellScore";
            this.mXrTableCellScore.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrTableCellScore.StylePriority.UseTextAlignment = false;
            this.mXrTableCellScore.Weight = 1.6867964210311843D;
            // 
            // mXrTableCellX
            // 
            this.mXrTableCellX.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CoordinateX", "{0:0.00}")});
            resources.ApplyResources(this.mXrTableCellX, "mXrTableCellX");
            this.mXrTableCellX.Name = "mXrTableCellX";
            this.mXrTableCellX.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrTableCellX.StylePriority.UseTextAlignment = false;
            this.mXrTableCellX.Weight = 1.9117025222039945D;
            // 
            // mXrTableCellY
            // 
            this.mXrTableCellY.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "CoordinateY", "{0:0.00}")});
            resources.ApplyResources(this.mXrTableCellY, "mXrTableCellY");
            this.mXrTableCellY.Name = "mXrTableCellY";
            this.mXrTableCellY.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrTableCellY.StylePriority.UseTextAlignment = false;
            this.mXrTableCellY.Weight = 1.911702587954718D;
            // 
            // mGroupHeader
            // 
            this.mGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.mXrLabelY,
            this.mXrLabelShotNumber,
            this.mXrLabelScore,
            this.mXrLabelX});
            resources.ApplyResources(this.mGroupHeader, "mGroupHeader");
            this.mGroupHeader.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("PhaseIndex", DevExpress.XtraReports.UI.XRColumnSortOrder.Descending)});
            this.mGroupHeader.Name = "mGroupHeader";
            // 
            // mXrLabelY
            // 
            resources.ApplyResources(this.mXrLabelY, "mXrLabelY");
            this.mXrLabelY.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.mXrLabelY.BorderWidth = 1F;
            this.mXrLabelY.Name = "mXrLabelY";
            this.mXrLabelY.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelY.StylePriority.UseBorderColor = false;
            this.mXrLabelY.StylePriority.UseBorders = false;
            this.mXrLabelY.StylePriority.UseBorderWidth = false;
            this.mXrLabelY.StylePriority.UseFont = false;
            this.mXrLabelY.StylePriority.UseTextAlignment = false;
            // 
            // mXrLabelShotNumber
            // 
            resources.ApplyResources(this.mXrLabelShotNumber, "mXrLabelShotNumber");
            this.mXrLabelShotNumber.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.mXrLabelShotNumber.BorderWidth = 1F;
            this.mXrLabelShotNumber.Name = "mXrLabelShotNumber";
            this.mXrLabelShotNumber.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelShotNumber.StylePriority.UseBorderColor = false;
            this.mXrLabelShotNumber.StylePriority.UseBorders = false;
            this.mXrLabelShotNumber.StylePriority.UseBorderWidth = false;
            this.mXrLabelShotNumber.StylePriority.UseFont = false;
            this.mXrLabelShotNumber.StylePriority.UseTextAlignment = false;
            // 
            // mXrLabelScore
            // 
            resources.ApplyResources(this.mXrLabelScore, "mXrLabelScore");
            this.mXrLabelScore.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.mXrLabelScore.BorderWidth = 1F;
            this.mXrLabelScore.Name = "mXrLabelScore";
            this.mXrLabelScore.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelScore.StylePriority.UseBorderColor = false;
            this.mXrLabelScore.StylePriority.UseBorders = false;
            this.mXrLabelScore.StylePriority.UseBorderWidth = false;
            this.mXrLabelScore.StylePriority.UseFont = false;
            this.mXrLabelScore.StylePriority.UseTextAlignment = false;
            // 
            // mXrLabelX
            // 
            resources.ApplyResources(this.mXrLabelX, "mXrLabelX");
            this.mXrLabelX.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right) 
            | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.mXrLabelX.BorderWidth = 1F;
            this.mXrLabelX.Name = "mXrLabelX";
            this.mXrLabelX.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.mXrLabelX.StylePriority.UseBorderColor = false;
            this.mXrLabelX.StylePriority.UseBorders = false;
            this.mXrLabelX.StylePriority.UseBorderWidth = false;
            this.mXrLabelX.StylePriority.UseFont = false;
            this.mXrLabelX.StylePriority.UseTextAlignment = false;
            // 
            // mBindingSourceShotGroup
            // 
            this.mBindingSourceShotGroup.DataSource = typeof(Bravorio.Legacy.Common.IShot7);
            // 
            // topMarginBand1
            // 
            resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
            this.topMarginBand1.Name = "topMarginBand1";
            // 
            // bottomMarginBand1
            // 
            resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            // 
            // mGroupFooter
            // 
            resources.ApplyResources(this.mGroupFooter, "mGroupFooter");
            this.mGroupFooter.Name = "mGroupFooter";
            // 
            // SubReportShotResults
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.mGroupHeader,
            this.topMarginBand1,
            this.bottomMarginBand1,
            this.mGroupFooter});
            this.BorderWidth = 0F;
            this.DataSource = this.mBindingSourceShotGroup;
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Xls.SheetName = resources.GetString("SubReportShotResults.ExportOptions.Xls.SheetName");
            this.ExportOptions.Xlsx.SheetName = resources.GetString("SubReportShotResults.ExportOptions.Xlsx.SheetName");
            this.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "11.1";
            ((System.ComponentModel.ISupportInitialize)(this.mXrTableShots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceShotGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
