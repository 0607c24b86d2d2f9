/*
 * Prints the target pictures of the entries handed in: one detail row per entry with its name and
 * score, followed by its shot groups as target pictures with their shot results (SubReportTargetPictures),
 * in as many columns and rows per page as PrintSettings.Layout asks for. With OnePicturePerSerie each
 * series gets a picture, otherwise all match shots share one; ShowSighters adds the sighters' picture.
 * The report is built on BaseReport without a licence, so the trial watermark is printed.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.CommonServices.PrintServiceModule.Contracts.Reports;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule.Reports
{
    public class TargetPicturesReport : BaseReport
    {
        private IEntryAssignment[] mEntryAssignments;
        private PrintServiceSettings mPrintSettings;
        private readonly DetailBand mDetail;
        private readonly XRLabel mXrLabelName = new XRLabel();
        private readonly XRLabel mXrLabelScore = new XRLabel();
        private readonly XRSubreport mXrSubreportTargets = new XRSubreport();
        private readonly SubReportTargetPictures mSubReportTargetPictures = new SubReportTargetPictures();

        public TargetPicturesReport()
            : base(false)
        {
            mXrLabelName.Name = "mXrLabelEntryName";
            mXrLabelName.Font = new Font("Arial", 12F, FontStyle.Bold);
            mXrLabelName.LocationF = new PointF(0, 0);
            mXrLabelName.SizeF = new SizeF(425, 25);
            mXrLabelScore.Name = "mXrLabelEntryScore";
            mXrLabelScore.Font = new Font("Arial", 12F, FontStyle.Bold);
            mXrLabelScore.LocationF = new PointF(425, 0);
            mXrLabelScore.SizeF = new SizeF(200, 25);
            mXrLabelScore.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            mXrSubreportTargets.Name = "mXrSubreportTargets";
            mXrSubreportTargets.LocationF = new PointF(0, 30);
            mXrSubreportTargets.SizeF = new SizeF(625, 270);
            mXrSubreportTargets.ReportSource = mSubReportTargetPictures;

            mDetail = (DetailBand)Bands.GetBandByType(typeof(DetailBand));
            mDetail.Controls.AddRange(new XRControl[] { mXrLabelName, mXrLabelScore, mXrSubreportTargets });
            mDetail.HeightF = 300;
            mDetail.BeforePrint += Detail_BeforePrint;
        }

        public IEntryAssignment[] EntryAssignments
        {
            set
            {
                mEntryAssignments = value;
                if (mEntryAssignments != null && mEntryAssignments.Length > 0 && mEntryAssignments[0].Championship != null)
                {
                    mTitle = mEntryAssignments[0].Championship.Name;
                }
                DataSource = mEntryAssignments;
            }
        }

        internal PrintServiceSettings PrintSettings
        {
            set
            {
                mPrintSettings = value;
                mSubReportTargetPictures.Settings = value;
                if (value != null)
                {
                    // Rows per page: the printable height below the header, shared by Layout.Height rows.
                    int rowHeight = (PageHeight - Margins.Top - Margins.Bottom - 150) / Math.Max(1, value.Layout.Height);
                    mSubReportTargetPictures.SetLayout(Math.Max(1, value.Layout.Width), rowHeight);
                }
            }
        }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        {
            IEntryAssignment entryAssignment = GetCurrentRow() as IEntryAssignment;
            if (entryAssignment == null || entryAssignment.AllShotsAsSortedArray == null)
            {
                e.Cancel = true;
                return;
            }
            bool showSighters = mPrintSettings != null && mPrintSettings.ShowSighters;
            IShot7[] shots = (IShot7[])entryAssignment.AllShotsAsSortedArray;
            IShotGroupList shotGroupList = mPrintSettings != null && mPrintSettings.OnePicturePerSerie
                ? ShotGroupList.CreateShotGroupList(shots, showSighters, entryAssignment.Phase.GetComeptitionShotGroupLengths())
                : ShotGroupList.CreateShotGroupList(shots, showSighters, int.MaxValue);
            if (shotGroupList.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            mXrLabelName.Text = string.Format("{0} {1}", entryAssignment.DisplayName, entryAssignment.Nation);
            mXrLabelScore.Text = entryAssignment.Total != null ? entryAssignment.Total.ScoreAsText : string.Empty;
            mSubReportTargetPictures.ShotGroupList = shotGroupList;
        }
    }
}
