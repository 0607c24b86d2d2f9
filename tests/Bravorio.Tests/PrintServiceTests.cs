using System.Linq;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.CommonServices.PrintServiceModule;
using Bravorio.Legacy.CommonServices.PrintServiceModule.Reports;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Bravorio.Tests
{
    public class PrintServiceTests
    {
        private static string[] Printed(XtraReport report, string name)
        {
            return report.PrintingSystem.Document.Pages.SelectMany(p => p.Bricks).Where(b => b.Name == name).Select(b => b.Text).ToArray();
        }

        [Fact]
        public void ShotResultsListScoresAgainAfterCoordinates()
        {
            var shots = TestShot.Series(0, 10.5, 9);
            ((TestShot)shots[1]).PhaseIndex = 1;
            var report = new SubReportShotResults { DataSource = new ShotGroup(shots) };

            report.ReportShotResultType = ReportShotResultType.Coordinates;
            report.CreateDocument();
            Assert.Equal(new[] { "2.00", "0.00" }, Printed(report, "mXrTableCellX"));
            Assert.Empty(Printed(report, "mXrTableCellScore"));
            Assert.Equal(120, report.ShotListWidth);

            report.ReportShotResultType = ReportShotResultType.Score;
            report.CreateDocument();
            // the group header sorts by phase, descending
            Assert.Equal(new[] { "2", "1" }, Printed(report, "mXrTableCellShotNr"));
            Assert.Equal(new[] { "9.0", "10.5" }, Printed(report, "mXrTableCellScore"));
            Assert.Equal(new[] { "Score", "Score" }, Printed(report, "mXrLabelScore"));
            Assert.Equal(75, report.ShotListWidth);
            Assert.Equal(30, report.FindControl("mXrTableCellShotNr", false).Width);
        }
    }
}
