/*
 * Tests how ShotGroupList cuts a caller's shot list into groups and what a ShotGroup computes from
 * its shots. TestShot is a settable IShot7, and its Series helper builds sighters followed by
 * match shots. Each test marks single shots as ignored, hidden, over time, advance or on another
 * target. It then checks group sizes, totals, score lists, the largest coordinate and the
 * extractions.
 */
using System.Linq;
using Bravorio.Legacy.Common;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>A shot as a caller's shot store hands it in.</summary>
    public class TestShot : IShot7
    {
        /// <summary>
        /// Show starts true, so a shot counts as visible until a test hides it.
        /// </summary>
        public TestShot(int number, double score, double x, double y, bool sighter = false)
        {
            Number = number; Score = score; CoordinateX = x; CoordinateY = y; IsSighter = sighter; Show = true;
        }

        public bool IsSighter { get; set; }
        public int TargetCode { get; set; }
        public double Score { get; set; }
        /// <summary>
        /// There is no penalty: the penalised score is the score.
        /// </summary>
        public double ScorePenalised { get { return Score; } }
        /// <summary>
        /// One decimal in invariant culture, so 8 gives "8.0" and 10.5 gives "10.5" in any current
        /// culture; the score lists below compare against this text.
        /// </summary>
        public string ScoreText { get { return Score.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture); } }
        public double CoordinateX { get; set; }
        public double CoordinateY { get; set; }
        public bool IsOverTime { get; set; }
        public bool IsAdvanceShot { get; set; }
        public int LogicalTargetIndex { get; set; }
        public bool Show { get; set; }
        public bool IgnoreShot { get; set; }
        public bool InvalidCoordinates { get; set; }
        public bool IsInnerTen { get; set; }
        public double Caliber { get; set; }
        public int Number { get; set; }
        public string NumberText { get { return Number.ToString(); } }
        public int PhaseIndex { get; set; }
        public string SortCode { get; set; }

        /// <summary>Sighters s1..sN then match shots 1..M with scores from the list.</summary>
        public static IShot7[] Series(int sighters, params double[] scores)
        {
            // Sighters are numbered from 1, with score 8 and coordinates (i, -i).
            var shots = Enumerable.Range(1, sighters).Select(i => (IShot7)new TestShot(i, 8, i, -i, true));
            // Match shots are numbered from 1 again, with coordinates (2i, i) for the zero-based
            // position i. So Series(1, 10.5, 9.5) gives the sighter 8, then 10.5 and 9.5.
            return shots.Concat(scores.Select((s, i) => (IShot7)new TestShot(i + 1, s, i * 2, i))).ToArray();
        }
    }

    public class ShotGroupTests
    {
        [Fact]
        public void ShotListIsSplitIntoSighterGroupAndSeriesOfTheGivenLengths()
        {
            // the last shot is one more than the two series hold and is left out
            var shots = TestShot.Series(2, 10, 9, 8, 7, 10.5, 6);
            ((TestShot)shots[3]).IgnoreShot = true;

            // true keeps the sighters as a group of their own. The two series then take 10 and 8,
            // then 7 and 10.5, with 9 skipped and 6 left over.
            var groups = ShotGroupList.CreateShotGroupList(shots, true, new[] { 2, 2 });

            Assert.Equal(new[] { 2, 2, 2 }, groups.Select(g => g.Count).ToArray());
            Assert.True(((ShotGroup)groups[0]).GetIsSighter());
            Assert.False(((ShotGroup)groups[1]).GetIsSighter());
            Assert.Equal(new[] { 10.0, 8.0 }, groups[1].Select(s => s.Score).ToArray());
            Assert.Equal(new[] { 7.0, 10.5 }, groups.LastShotGroup.Select(s => s.Score).ToArray());
        }

        [Fact]
        public void SightersAreLeftOutOnRequestAndANewTargetStartsANewGroup()
        {
            // Index 4 is the third match shot, 8, which is put on target 7.
            var shots = TestShot.Series(2, 10, 9, 8);
            ((TestShot)shots[4]).TargetCode = 7;

            // Without sighters and with a series length of 5, shots 10 and 9 form one group, and 8
            // starts a new one on its new target.
            var bySeries = ShotGroupList.CreateShotGroupList(shots, false, 5);
            Assert.Equal(new[] { 2, 1 }, bySeries.Select(g => g.Count).ToArray());
            Assert.Equal(7, ((ShotGroup)bySeries[1]).GetTargetCode());

            // With no series lengths the three match shots stay in one group.
            var all = ShotGroupList.CreateShotGroupList(shots, false);
            Assert.Single(all);
            Assert.Equal(3, all[0].Count);
            Assert.Null(((IShotGroupList)new ShotGroupList()).LastShotGroup);
        }

        [Fact]
        public void TotalsAndScoreListCountSightersOnlyWhenAsked()
        {
            // One sighter of 8 and match shots 10.5 and 9.5 give a total of 20 without the sighter
            // and 28 with it; the score list names all three.
            ShotGroup group = new ShotGroup(TestShot.Series(1, 10.5, 9.5));

            Assert.Equal(20, group.GetGroupTotal(false));
            Assert.Equal(28, group.GetGroupTotal(true));
            Assert.Equal("8.0;10.5;9.5", group.GetScoreList(";"));
        }

        [Fact]
        public void ScoreListOfAdvanceShotsHasOnePlacePerTarget()
        {
            var shots = TestShot.Series(0, 10, 9);
            // With all shots marked as advance shots, the score list gets a place per logical
            // target instead of one per shot.
            foreach (TestShot s in shots) s.IsAdvanceShot = true;
            ((TestShot)shots[0]).LogicalTargetIndex = 3;
            ((TestShot)shots[1]).LogicalTargetIndex = 0;

            // Place 0 holds 9.0 and place 3 holds 10.0; the other places stay empty.
            Assert.Equal("9.0,,,10.0,", new ShotGroup(shots).GetScoreList(","));
        }

        [Fact]
        public void LargestCoordinateSkipsHiddenOvertimeAndZeroShots()
        {
            // Only shot 1 counts: shot 2 scores 0, shot 3 is over time and shot 4 is hidden. The
            // result 7 is the size of its y coordinate, -7.
            var group = new ShotGroup(new IShot7[]
            {
                new TestShot(1, 9, 3, -7),
                new TestShot(2, 0, 40, 40),
                new TestShot(3, 9, 50, 0) { IsOverTime = true },
                new TestShot(4, 9, 60, 0) { Show = false },
            });
            double largest;
            Assert.True(group.GetLargestCoordinate(out largest));
            Assert.Equal(7, largest);

            // An empty group returns false but still sets the out value, here to 5.
            Assert.False(new ShotGroup().GetLargestCoordinate(out largest));
            Assert.Equal(5, largest);
        }

        [Fact]
        public void ExtractionsDropIgnoredAndHiddenShots()
        {
            // Scores 1 to 5; the 4 is ignored and the 2 is hidden.
            var shots = TestShot.Series(0, 1, 2, 3, 4, 5);
            ((TestShot)shots[3]).IgnoreShot = true;
            ((TestShot)shots[1]).Show = false;
            ShotGroup group = new ShotGroup(shots);

            // The last three leave out the ignored 4 but keep the hidden 2, giving 2, 3 and 5.
            Assert.Equal(new[] { 2.0, 3, 5 }, group.ExtractLastShots(3).Select(s => s.Score).ToArray());
            // The non-series extraction leaves out the hidden 2 but keeps the ignored 4.
            Assert.Equal(new[] { 1.0, 3, 4, 5 }, group.ExtractNotSeriesShots().Select(s => s.Score).ToArray());

            // Adding a group adds its single shot: 5 + 1 = 6, with the ignored and hidden shots
            // counted too.
            group.Add(new ShotGroup(TestShot.Series(0, 6)));
            Assert.Equal(6, group.Count);
        }
    }
}
