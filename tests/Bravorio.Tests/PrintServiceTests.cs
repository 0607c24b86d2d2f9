/*
 * Drives PrintService.Instance's printing of entry targets with mocked rank entries and inspects
 * the bricks of the report it builds: which report type each TargetPrintMode gives, and the names,
 * totals, shot lists, target pictures and watermark printed. The report is caught through the
 * static XtraReport.DocumentCreated event, and the service's previous settings are put back after
 * each print. A separate test checks that the target pictures report moves its header and footer
 * when page margins change.
 */
using System;
using System.Drawing;
using System.Linq;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Shots;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using Bravorio.Legacy.CommonServices.PrintServiceModule;
using Bravorio.Legacy.CommonServices.PrintServiceModule.Reports;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Moq;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// Tests in the "Windows Forms" collection are not run in parallel with each other by xUnit.
    /// </summary>
    [Collection("Windows Forms")]
    public class PrintServiceTests
    {
        /// <summary>A shot of the rank contracts carrying the values of a test shot.</summary>
        private static IShot RankShot(IShot7 values)
        {
            // Every property comes from the test shot except Show, which is always true.
            var shot = new Mock<IShot>();
            shot.SetupGet(s => s.IsSighter).Returns(values.IsSighter);
            shot.SetupGet(s => s.TargetCode).Returns(values.TargetCode);
            shot.SetupGet(s => s.Score).Returns(values.Score);
            shot.SetupGet(s => s.ScorePenalised).Returns(values.ScorePenalised);
            shot.SetupGet(s => s.ScoreText).Returns(values.ScoreText);
            shot.SetupGet(s => s.CoordinateX).Returns(values.CoordinateX);
            shot.SetupGet(s => s.CoordinateY).Returns(values.CoordinateY);
            shot.SetupGet(s => s.Show).Returns(true);
            shot.SetupGet(s => s.Number).Returns(values.Number);
            shot.SetupGet(s => s.NumberText).Returns(values.NumberText);
            return shot.Object;
        }

        /// <summary>An entry of a 2 x 2 shots event with one sighter and four match shots (given no scores, no shots) on the target of the code.</summary>
        private static IEntryAssignment Entry(int targetCode, string name, string nation, params double[] scores)
        {
            // One sighter when scores are given and none otherwise, so an entry with no scores has
            // no shots at all.
            var shots = TestShot.Series(Math.Min(1, scores.Length), scores);
            // The code is set on every shot, the sighter included.
            foreach (TestShot s in shots) s.TargetCode = targetCode;
            var championship = new Mock<IChampionship>();
            championship.SetupGet(c => c.Name).Returns("Club championship");
            var shootEvent = new Mock<IShootEvent>();
            shootEvent.Setup(e => e.GetDisplayName()).Returns("10m Air Rifle");
            var phase = new Mock<IPhase>();
            phase.SetupGet(p => p.ShootEvent).Returns(shootEvent.Object);
            // Group lengths of two and two give two match series of two shots each.
            phase.Setup(p => p.GetComeptitionShotGroupLengths()).Returns(new[] { 2, 2 });
            var total = new Mock<IScoreContainer>();
            // The total is the sum of the given scores with one decimal in the invariant culture:
            // 10.5 + 9.5 + 10.1 + 8.7 prints as 38.8, and 9.9 + 10.9 + 10.0 + 10.2 as 41.0.
            total.SetupGet(t => t.ScoreAsText).Returns(scores.Sum().ToString("0.0", System.Globalization.CultureInfo.InvariantCulture));
            var entry = new Mock<IEntryAssignment>();
            entry.SetupGet(e => e.DisplayName).Returns(name);
            entry.SetupGet(e => e.Nation).Returns(nation);
            entry.SetupGet(e => e.Championship).Returns(championship.Object);
            entry.SetupGet(e => e.Phase).Returns(phase.Object);
            entry.SetupGet(e => e.Total).Returns(total.Object);
            entry.SetupGet(e => e.AllShotsAsSortedArray).Returns(shots.Select(RankShot).ToArray());
            return entry.Object;
        }

        /// <summary>Hands two entries (the second's shots without a target code), and between them one without shots, to the print service and returns the report it printed.</summary>
        private static XtraReport PrintTwoEntries(PrintServiceSettings settings, bool showPreview)
        {
            TargetTests.ShippedTargets(out Bravorio.Legacy.Common.Dictionary.Dictionary7 dictionary);
            XtraReport printed = null;
            // Keeps the first document created during printing; any created later leave it
            // unchanged.
            EventHandler created = (s, e) => printed = printed ?? (XtraReport)s;
            PrintServiceSettings before = PrintService.Instance.Settings;
            // The event is static, so the handler is removed in finally to keep it from catching
            // other tests' reports.
            XtraReport.DocumentCreated += created;
            try
            {
                PrintService.Instance.Settings = settings;
                PrintService.Instance.PrintEntryTargets(new[] { Entry(1, "DOE John", "SUI", 10.5, 9.5, 10.1, 8.7), Entry(1, "POE Max", "AUT"), Entry(0, "ROE Jane", "GER", 9.9, 10.9, 10.0, 10.2) }, showPreview);
            }
            finally
            {
                XtraReport.DocumentCreated -= created;
                PrintService.Instance.Settings = before;
            }
            return printed;
        }

        /// <summary>True when a line across the middle of the picture holds more than one colour.</summary>
        private static bool Drawn(Bitmap picture)
        {
            // Samples the middle row of pixels; a blank picture gives a single distinct colour.
            return Enumerable.Range(0, picture.Width).Select(x => picture.GetPixel(x, picture.Height / 2)).Distinct().Count() > 1;
        }

        private static Brick[] Bricks(XtraReport report, string name)
        {
            // Gathers bricks of the given name from every page of the built document.
            return report.PrintingSystem.Document.Pages.SelectMany(p => p.Bricks).Where(b => b.Name == name).ToArray();
        }

        [Theory]
        [InlineData(TargetPrintMode.Auto, true)]
        [InlineData(TargetPrintMode.UserDefined, false)]
        public void TargetPicturesReportPrintsEachEntrysPicturesAndShotsWithWatermark(TargetPrintMode mode, bool showPreview)
        {
            // A 2 by 3 layout with one picture per series and sighters shown; the coordinates
            // setting applies only in UserDefined mode, Auto printing scores as checked below.
            var settings = new PrintServiceSettings { TargetPrintMode = mode, Layout = new Size(2, 3), OnePicturePerSerie = true, ShowSighters = true, ReportShotResultType = ReportShotResultType.Coordinates };
            var report = Assert.IsType<TargetPicturesReport>(PrintTwoEntries(settings, showPreview));

            // The entry without shots is left out, so only two names are printed.
            Assert.Equal(new[] { "DOE John SUI", "ROE Jane GER" }, Printed(report, "mXrLabelEntryName"));
            Assert.Equal(new[] { "38.8", "41.0" }, Printed(report, "mXrLabelEntryScore"));
            Assert.Equal("Club championship", Printed(report, "mXrLabelTitle").Single());
            // a picture per group: the sighter and two series of two, for each entry
            Brick[] pictures = Bricks(report, "winControlContainer1");
            // Three pictures per entry, the sighter group and two series, for two entries.
            Assert.Equal(6, pictures.Length);
            // two columns: the target's side is what a column leaves beside the shot list (75 wide for scores, 120 for coordinates)
            Assert.All(pictures, b => Assert.Equal(mode == TargetPrintMode.Auto ? 228 : 183, b.Image.Width));
            Assert.All(pictures, b => Assert.True(Drawn((Bitmap)b.Image)));
            // the shot lists: scores in Auto mode, coordinates when user defined
            if (mode == TargetPrintMode.Auto)
            {
                // Each entry's list starts with its sighter, printed as 8.0, followed by its four
                // match scores in order.
                Assert.Equal(new[] { "8.0", "10.5", "9.5", "10.1", "8.7", "8.0", "9.9", "10.9", "10.0", "10.2" }, Printed(report, "mXrTableCellScore"));
                // a shot list set to coordinates and back to scores prints its scores again
                var shotList = new SubReportShotResults { ReportShotResultType = ReportShotResultType.Coordinates };
                shotList.ReportShotResultType = ReportShotResultType.Score;
                shotList.DataSource = new ShotGroup(TestShot.Series(0, 10.5, 9.5));
                shotList.CreateDocument();
                Assert.Equal(new[] { "10.5", "9.5" }, Printed(shotList, "mXrTableCellScore"));
            }
            else
                Assert.Equal(10, Printed(report, "mXrTableCellX").Length);
            // A null name selects the unnamed bricks, which include the watermark text.
            Assert.Contains("Trial Version", Printed(report, null));
        }

        [Fact]
        public void NewMarginsInThePreviewMoveHeaderAndFooterByTheChangeOfPrintableWidth()
        {
            // A fresh report whose original control positions are read before the margins change.
            var report = new TargetPicturesReport();
            PointF title = report.FindControl("mXrLabelTitle", true).LocationF;
            PointF date = report.FindControl("mXrLabelDateTime", true).LocationF;

            // 827 wide with margins of 100: 627 printable; new margins of 50 leave 727, a shift of -100
            report.PrintingSystem.SetPageSettings(new System.Drawing.Printing.Margins(50, 50, 98, 79), System.Drawing.Printing.PaperKind.A4, "A4", false, new Size(827, 1169));

            // The title moves by half of the 100 gained in printable width and the date by all of
            // it; the header line spans the new 727.
            Assert.Equal(title.X + 50, report.FindControl("mXrLabelTitle", true).LocationF.X);
            Assert.Equal(date.X + 100, report.FindControl("mXrLabelDateTime", true).LocationF.X);
            Assert.Equal(727, report.FindControl("mXrLineHeader", true).WidthF);
            Assert.Equal(50, report.Margins.Left);
        }

        [Fact]
        public void OneToOneReportPrintsAPagePerEntryWithScoreAndTarget()
        {
            var settings = new PrintServiceSettings { TargetPrintMode = TargetPrintMode.OneToOne };
            var report = Assert.IsType<OneToOneTargetPicturesReport>(PrintTwoEntries(settings, true));

            // One page per printed entry, the entry without shots getting none.
            Assert.Equal(2, report.PrintingSystem.Document.Pages.Count);
            Assert.Equal(new[] { "DOE John SUI", "ROE Jane GER" }, Printed(report, "mXrLabelName"));
            Assert.Equal(new[] { "38.8 Points", "41.0 Points" }, Printed(report, "mXrLabelScore"));
            Assert.Equal(new[] { "10m Air Rifle", "10m Air Rifle" }, Printed(report, "mXrLabelShootEvent"));
            // Both pages carry a target picture with an image.
            Assert.Equal(2, Bricks(report, "mXrPictureBoxTarget").Count(b => b.Image != null));
            Assert.All(Bricks(report, "mXrPictureBoxTarget"), b => Assert.True(Drawn((Bitmap)b.Image)));
            // Page numbering runs across both entries' pages.
            Assert.Equal(new[] { "Page 1 of 2", "Page 2 of 2" }, Printed(report, "xrPageInfo1"));
        }

        private static string[] Printed(XtraReport report, string name)
        {
            // Returns the text of the bricks of the given name across all pages, in page order.
            return report.PrintingSystem.Document.Pages.SelectMany(p => p.Bricks).Where(b => b.Name == name).Select(b => b.Text).ToArray();
        }
    }
}
