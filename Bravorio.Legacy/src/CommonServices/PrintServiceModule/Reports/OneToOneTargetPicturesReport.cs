/*
 * Prints one page per entry assignment, each with a drawn target showing that entry's shots, under
 * a header and footer filled from the championship. Setting EntryAssignments takes the
 * championship from the first element, fills the header and footer through UpdateHeader, and binds
 * the array as the data source. Detail_BeforePrint then runs for each row to write the name, event
 * and score and to render the target image. When the printing system's margins or page settings
 * change, ChangeReportSettings moves controls to fit the new printable width, copies the page
 * settings and rebuilds the document. Several steps briefly switch ReportUnit to hundredths of an
 * inch and then back to tenths of a millimetre, so sizes read in between are in that unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Target;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Reports
{
    public partial class OneToOneTargetPicturesReport : XtraReport
    {
        /// <summary>
        /// Write-only. While it is null, Detail_BeforePrint keeps the designed scale lines and
        /// draws no target; it only hides the paper-feed label.
        /// </summary>
        private PrintServiceSettings mPrintSettings;
        internal PrintServiceSettings Settings
        {
            set { mPrintSettings = value; }
        }

        /// <summary>
        /// Used both as the resolution passed for the target picture and, divided by 100, as the
        /// pixels per hundredth of an inch: 300 gives a factor of 3.
        /// </summary>
        private int mImageResolution = 300;
        private IChampionship mChampionship;
        private IEntryAssignment[] mEntryAssignments;
        public IEntryAssignment[] EntryAssignments
        {
            get { return mEntryAssignments; }
            set
            {
                // Only a different array reference triggers work. The value must not be null,
                // since its Length is read; an empty array clears the championship and the header.
                if (mEntryAssignments != value)
                {
                    mEntryAssignments = value;
                    if (mEntryAssignments.Length > 0)
                        mChampionship = mEntryAssignments[0].Championship;
                    else mChampionship = null;
                    // The header is filled before the data source is bound, so the first rendered
                    // page already shows the championship.
                    UpdateHeader();
                    DataSource = mEntryAssignments;
                }
            }
        }

        public OneToOneTargetPicturesReport()
        {
            this.InitializeComponent();
            this.PrintingSystem.AfterMarginsChange += new DevExpress.XtraPrinting.MarginsChangeEventHandler(PrintingSystem_AfterMarginsChange);
            this.PrintingSystem.PageSettingsChanged += new EventHandler(PrintingSystem_PageSettingsChanged);
        }
        /// <summary>
        /// Fills or clears the title and the three championship images. The doubled braces survive
        /// string.Format as {0} and {1}, so resources "A" and "B" produce the page format "A {0} B
        /// {1}". The footer stamp takes the current time on every call.
        /// </summary>
        private void UpdateHeader()
        {
            if (mChampionship != null)
            {
                mXrLabelChampionships.Text = mChampionship.Name;
                xrPictureBoxOrganisator.Image = mChampionship.ImageHeaderLeft;
                xrPictureBoxIssf.Image = mChampionship.ImageHeaderRight;
                xrPictureBoxSponsors.Image = mChampionship.ImageFooter;
            }
            else
            {
                mXrLabelChampionships.Text = string.Empty;
                xrPictureBoxOrganisator.Image = null;
                xrPictureBoxIssf.Image = null;
                xrPictureBoxSponsors.Image = null;
            }
            xrPictureBoxBravorio.Visible = true;
            xrPageInfo1.Format = string.Format(
                "{0} {{0}} {1} {{1}}",
                Bravorio.Legacy.CommonServices.PrintServiceModule.Properties.Resources.Page,
                Bravorio.Legacy.CommonServices.PrintServiceModule.Properties.Resources.of);
            xrLabelVersionDate.Text = DateTimeHelper.GetFormatedStartDateTime(DateTime.Now);
        }
        private void ChangeReportSettings(object sender)
        {
            // Get the new page bounds size.
            int pbw = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageBounds.Width -
                (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Left -
                (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Right;
            // Adjust the width of the report.
            this.ReportUnit = ReportUnit.HundredthsOfAnInch;
            // offX is the old printable width minus the new one. With old 700 and new 650, offX is
            // 50: centred labels move 25 left, and right-aligned controls move the full 50.
            int offX = base.PageWidth - base.Margins.Left - base.Margins.Right - pbw;
            mXrLabelChampionships.Location = new Point(mXrLabelChampionships.Location.X - offX / 2, mXrLabelChampionships.Location.Y);
            mXrLabelShootEvent.Location = new Point(mXrLabelShootEvent.Location.X - offX / 2, mXrLabelShootEvent.Location.Y);
            mXrLabelName.Location = new Point(mXrLabelName.Location.X - offX / 2, mXrLabelName.Location.Y);
            mXrLabelScore.Location = new Point(mXrLabelScore.Location.X - offX / 2, mXrLabelScore.Location.Y);
            xrPictureBoxIssf.Location = new Point(xrPictureBoxIssf.Location.X - offX, xrPictureBoxIssf.Location.Y);
            xrLine1.Width = pbw;
            xrLabelVersionDate.Location = new Point(xrLabelVersionDate.Location.X - offX, xrLabelVersionDate.Location.Y);
            xrPictureBoxBravorio.Location = new Point(xrPictureBoxBravorio.Location.X - offX, xrPictureBoxBravorio.Location.Y);

            // Margins, paper and orientation are copied after the controls move, so offX is
            // computed from the old report margins.
            Margins.Top = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Top;
            Margins.Bottom = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Bottom;
            Margins.Left = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Left;
            Margins.Right = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageMargins.Right;
            PaperKind = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageSettings.PaperKind;
            PaperName = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageSettings.PaperName;
            Landscape = (sender as DevExpress.XtraPrinting.PrintingSystemBase).PageSettings.Landscape;
            // The unit is restored before CreateDocument, so pages are rebuilt in tenths of a
            // millimetre.
            this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
            CreateDocument();
        }
        /// <summary>
        /// h is the page height left below the scale line once the footer and margins are removed.
        /// The image is centred vertically in h only if it is narrower than the printable width and
        /// shorter than h/2: with h 2000 and height 600, y grows by 700. x always centres
        /// horizontally.
        /// </summary>
        private PointF GetPictureBoxLocation(SizeF size)
        {
            float y = mXrLineHorizontalScale.LocationF.Y + 20;
            float h = this.PageHeight - mXrLineHorizontalScale.LocationF.Y - PageFooter.Height - Margins.Bottom - Margins.Top;
            if (size.Width < this.PageWidth - Margins.Left - Margins.Right && size.Height < h/2)
                y += (h - size.Height) / 2;
            return new PointF((this.PageWidth - Margins.Left - Margins.Right - size.Width)/2, y);
        }
        private void Detail_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            if (mPrintSettings != null)
            {
                // 1000 tenths of a millimetre is the 10 cm scale; TrimFactorX 1.02 lengthens the
                // line to 1020.
                mXrLineHorizontalScale.Width = (int) (1000 * mPrintSettings.TrimFactorX);
                mXrLineVerticalScale.Height = (int) (1000 * mPrintSettings.TrimFactorY);
            }
            IEntryAssignment entryAssignment = this.GetCurrentRow() as IEntryAssignment;
            if (entryAssignment != null)
            {
                IShootEvent shootEvent = entryAssignment.Phase.ShootEvent;
                mXrLabelName.Text = string.Format("{0} {1}", entryAssignment.DisplayName, entryAssignment.Nation);
                mXrLabelShootEvent.Text = shootEvent.GetDisplayName();
                // A final phase shows the grand total, then the competition total plus this
                // phase's total, as "g (c + s)".
                if (entryAssignment.Phase.IsFinalPhase)
                {
                    IEntryAssignment cea = entryAssignment.GetEntryAssignmentOfCompetition();
                    string g = entryAssignment.GrandTotal.ScoreAsText;
                    string c = cea.Total.ScoreAsText;
                    string s = entryAssignment.Total.ScoreAsText;
                    mXrLabelScore.Text = string.Format("{0} ({1} + {2})", g, c, s);
                }
                else
                    mXrLabelScore.Text = string.Format("{0} Points", entryAssignment.Total.ScoreAsText);
                // The shots are grouped using the phase's competition group lengths. The row is
                // cancelled, so no page is printed for it, when there are no groups or the first
                // group is empty.
                IShotGroupList sgl = ShotGroupList.CreateShotGroupList(
                    (IShot7[])entryAssignment.AllShotsAsSortedArray, true, entryAssignment.Phase.GetComeptitionShotGroupLengths());
                if (sgl != null && sgl.Count > 0 && sgl[0].Count > 0)
            {
                if (mPrintSettings != null)
                {
                    // A positive paper feed replaces the score with the paper-feed caption, and it
                    // also turns on shot numbers below.
                    if (mPrintSettings.PaperFeed > 0)
                    {
                        mXrLabelScore.Visible = false;
                        mXrLabelPaperFeed.Visible = true;
                        mXrLabelPaperFeed.Text = string.Format(
                            "{0}: {1}mm", 
                            Bravorio.Legacy.CommonServices.PrintServiceModule.Properties.Resources.Caption_PaperFeed,
                            mPrintSettings.PaperFeed);
                    }
                    else
                    {
                        mXrLabelScore.Visible = true;
                        mXrLabelPaperFeed.Visible = false;
                    }
                    ShotGroup shotgroup = new ShotGroup();
                    foreach (IShotGroup sg in sgl)
                        shotgroup.Add(sg);
                    // The first group's target code selects the target; a code of 0 falls back to
                    // 63.
                    int targetCode = shotgroup[0].TargetCode;
                    if (targetCode == 0)
                        targetCode = 63;
                    SingleTarget7 st = new SingleTarget7();
                    st.Target7 = Target7Container.Instance.GetTarget(targetCode);
                    // A single appearance object is shared by sighting, competition and last
                    // shots, so all of them are drawn in the same grays.
                    IShotAppearance sa = new ShotApperance();
                    sa.ShowShotNumber = mPrintSettings.PaperFeed > 0;
                    sa.NumberBackgroundColor = Color.Transparent;
                    sa.DrawArrow = true;
                    sa.DrawLineBetweenShots = false;
                    sa.FillColor = Color.Gray;
                    sa.BorderColor = Color.DarkGray;
                    st.AppereanceSightingShots = sa;
                    st.AppereanceCompetitionShots = sa;
                    st.AppereanceLastShot = new LastShotApperance(sa, Color.Gray, Color.Gray, Color.Gray, Color.Gray);
                    st.Shots = shotgroup;
                    st.PaperFeed = mPrintSettings.PaperFeed;
                    st.RulerVisible = true;
                    st.GrayStyle = mPrintSettings.TonerSavingPrintout;
                    // Width is the target's width capped at the printable width less 100. Height
                    // is the space between header and footer less 100.
                    SizeF sizeMM = new SizeF(
                        Math.Min(
                            st.Target7.Size.Width,
                            this.PageWidth - base.Margins.Left - base.Margins.Right - 100),
                        this.PageHeight - base.Margins.Top - base.Margins.Bottom - PageHeader.Height - PageFooter.Height - 100);
                    mXrPictureBoxTarget.SizeF = sizeMM;
                    mXrPictureBoxTarget.LocationF = this.GetPictureBoxLocation(sizeMM);
                    // The box size is read after the switch to hundredths of an inch. For a box
                    // 100 mm wide this gives about 393.7, so Zoom is 393.7 / 1000 * 3 ≈ 1.18 and
                    // the picture is requested at about 1181 pixels wide.
                    this.ReportUnit = ReportUnit.HundredthsOfAnInch;
                    double trim = (double)mImageResolution / 100;
                    st.Zoom = (double)mXrPictureBoxTarget.SizeF.Width / (double)sizeMM.Width * trim;
                    Image targetImage = st.GetTargetPicture(
                        new SizeF(
                            (float)((double)mXrPictureBoxTarget.WidthF * trim),
                            (float)((double)mXrPictureBoxTarget.HeightF * trim)),
                        mImageResolution);
                    // Stretching runs only when a trim factor differs from 1: a 1200-pixel-wide
                    // image with X factor 1.02 becomes 1224 wide.
                    if (mPrintSettings.TrimFactorX != 1d || mPrintSettings.TrimFactorY != 1d)
                    {
                        targetImage = ImageHelper.StretchImage(
                            targetImage,
                            (int)(targetImage.Width * mPrintSettings.TrimFactorX),
                            (int)(targetImage.Height * mPrintSettings.TrimFactorY));
                    }
                    mXrPictureBoxTarget.Image = targetImage;
                    // Restores tenths of a millimetre so the layout for the next row starts in the
                    // designed unit.
                    this.ReportUnit = ReportUnit.TenthsOfAMillimeter;
                }
                else mXrLabelPaperFeed.Visible = false;
            }
            else
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Both printing-system events lead to the same relayout and rebuild.
        /// </summary>
        private void PrintingSystem_PageSettingsChanged(object sender, EventArgs e)
        {
            this.ChangeReportSettings(sender);
        }
        private void PrintingSystem_AfterMarginsChange(object sender, DevExpress.XtraPrinting.MarginsChangeEventArgs e)
        {
            this.ChangeReportSettings(sender);
        }
        /// <summary>
        /// Removes the two handlers added in the constructor before it disposes the designer
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.PrintingSystem != null)
                {
                    this.PrintingSystem.AfterMarginsChange -= new DevExpress.XtraPrinting.MarginsChangeEventHandler(this.PrintingSystem_AfterMarginsChange);
                    this.PrintingSystem.PageSettingsChanged -= new EventHandler(PrintingSystem_PageSettingsChanged);
                }
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
