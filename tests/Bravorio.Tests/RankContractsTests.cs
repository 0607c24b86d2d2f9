/*
 * Tests the Rank contract helpers against Moq mocks that answer only the interface members the
 * helpers read. A shoot event short name is built from its parts, expanded, then parsed back; a
 * mocked championship resolves its group part. ORIS event and RS codes are looked up both ways. A
 * SquadRoundCollection of hand-built rounds answers range, day, time and schema queries and labels
 * each round after UpdateFormat.
 */
using System;
using System.Linq;
using Bravorio.Legacy.Common.Rank.Contracts.Helper;
using Bravorio.Legacy.Common.Rank.Contracts.ImportExport;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet;
using Moq;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// The Rank contracts are implemented by a caller; Moq gives the few members these helpers read.
    /// </summary>
    public class RankContractsTests
    {
        /// <summary>
        /// Only Index, Name and ShortName are set up; every other member of the loose mock returns
        /// Moq's default value.
        /// </summary>
        private static IShooterGroup Group(int index, string name, string shortName)
        {
            var group = new Mock<IShooterGroup>();
            group.SetupGet(g => g.Index).Returns(index);
            group.SetupGet(g => g.Name).Returns(name);
            group.SetupGet(g => g.ShortName).Returns(shortName);
            return group.Object;
        }

        [Fact]
        public void ShootEventShortNameIsExpandedAndReadBackIntoItsParts()
        {
            // Regulars has index 0 and an empty short name; juniors has the short name "J".
            IShooterGroup regulars = Group(0, "Regulars", "");
            IShooterGroup juniors = Group(1, "Junior", "J");
            var championship = new Mock<IChampionship>();
            // The parser resolves the group part of a name through these shooter groups.
            championship.SetupGet(c => c.ShooterGroups).Returns(new[] { regulars, juniors });
            var phase = new Mock<IPhase>();
            phase.SetupGet(p => p.PhaseType).Returns(PhaseTypes.KoPhase);
            phase.SetupGet(p => p.IsKoPhase).Returns(true);
            phase.SetupGet(p => p.Index).Returns(2);

            // Built from the event code, a null second argument, the gender "Men" and the juniors
            // group. The phase is set afterwards from the mocked KO phase with index 2.
            var name = new ShootEventShortName("AR60", null, "Men", juniors);
            name.SetPhaseType(phase.Object);
            Assert.Equal("AR60M_2JK", name.GetExpandedShortName());
            Assert.Equal(4, name.IssfFirerCat);

            // Reading the expanded name back gives AR60, M, KO index 2, the juniors group and the
            // KO phase. Every part survives the round trip, and the two objects compare equal.
            var read = new ShootEventShortName(championship.Object, "AR60M_2JK");
            Assert.Equal("AR60", read.EventCode);
            Assert.Equal("M", read.Gender);
            Assert.Equal(2, read.KoPhaseIndex);
            Assert.Same(juniors, read.ShooterGroup);
            Assert.Equal(PhaseTypes.KoPhase, read.PhaseType);
            Assert.Equal(name, read);

            // names that differ only in their phase differ
            var qualification = new ShootEventShortName(championship.Object, "AR60WQ");
            Assert.Equal(PhaseTypes.Qualification, qualification.PhaseType);
            Assert.Same(regulars, qualification.ShooterGroup);
            // Two names that differ only in their last letter, and so in their phase, are not
            // equal.
            Assert.NotEqual(qualification, new ShootEventShortName(championship.Object, "AR60WF"));
            // The text "MIX" is kept whole as the event code.
            Assert.Equal("MIX", new ShootEventShortName(championship.Object, "MIX").EventCode);

            // every phase type and every ISSF firer category reads back as itself
            foreach (PhaseTypes type in Enum.GetValues(typeof(PhaseTypes)))
            {
                // name is reused, so only its phase type changes from one pass to the next. The
                // combined string shows both values in a failure message.
                name.PhaseType = type;
                var back = new ShootEventShortName(championship.Object, name.GetExpandedShortName());
                Assert.Equal(type + " AR60", back.PhaseType + " " + back.EventCode);
            }
            // From here on, any group name asked of the championship returns a new group of that
            // name with index 0.
            championship.Setup(c => c.GetShooterGroup(It.IsAny<string>())).Returns((string group) => Group(0, group, ""));
            // Categories 0 to 8 each read back unchanged.
            for (int category = 0; category < 9; category++)
                Assert.Equal(category, new ShootEventShortName(championship.Object, "AR60", category).IssfFirerCat);
        }

        [Fact]
        public void OrisCodesMapBothWays()
        {
            // RS code 101 maps to a different event code for each value of the flag; an unknown
            // code gives null.
            Assert.Equal("AR60", OrisRSCodes.Instance.GetEventCode(101, true));
            Assert.Equal("AR40", OrisRSCodes.Instance.GetEventCode(101, false));
            Assert.Null(OrisRSCodes.Instance.GetEventCode(999, true));
            Assert.Equal(202, OrisRSCodes.Instance.GetRsCode("RFP"));
            Assert.Equal(204, OrisRSCodes.Instance.GetRsCode("SP"));
            // An unknown event code gives -1 rather than an exception.
            Assert.Equal(-1, OrisRSCodes.Instance.GetRsCode("XX"));
        }

        /// <summary>
        /// A plain settable implementation, since the collection sorts these rounds and sets their
        /// Tag.
        /// </summary>
        private class SquadRound : ISquadRound
        {
            public IShotgunCompetitionDay ShotgunCompetitionDay { get; set; }
            public DateTime StartTime { get; set; }
            public IRelay Squad { get; set; }
            public IRelay PartnerSquad { get; set; }
            public int Round { get; set; }
            public ShotgunRange ShotgunRange { get; set; }
            public string Schema { get; set; }
            public int StageIndex { get; set; }
            public string DateAsEnglishText { get { return StartTime.ToString("d MMM"); } }
            public string Caption { get; set; }
            public string Tag { get; set; }
        }

        /// <summary>
        /// A relay whose phase and event are mocked. Index and IndexDisplay share the number, and
        /// IsFinalPhase is true only for Finals.
        /// </summary>
        private static IRelay Squad(int index, string gender, PhaseTypes phaseType)
        {
            var shootEvent = new Mock<IShootEvent>();
            shootEvent.SetupGet(e => e.Gender).Returns(gender);
            shootEvent.SetupGet(e => e.EventCode).Returns("TR" + gender);
            shootEvent.SetupGet(e => e.MainShooterGroup).Returns(Group(0, "Regulars", "R"));
            var phase = new Mock<IPhase>();
            phase.SetupGet(p => p.ShootEvent).Returns(shootEvent.Object);
            phase.SetupGet(p => p.PhaseType).Returns(phaseType);
            phase.SetupGet(p => p.IsFinalPhase).Returns(phaseType == PhaseTypes.Finals);
            var squad = new Mock<IRelay>();
            squad.SetupGet(s => s.Phase).Returns(phase.Object);
            squad.SetupGet(s => s.Index).Returns(index);
            squad.SetupGet(s => s.IndexDisplay).Returns(index);
            return squad.Object;
        }

        [Fact]
        public void SquadRoundsAnswerTheirQueriesAndGetUniqueLabels()
        {
            // With true and "A1" the range is named "A"; with false and an empty text the number 2
            // gives the name "2".
            ShotgunRange a = ShotgunRange.CreateShotgunRange(1, true, "A1");
            ShotgunRange b = ShotgunRange.CreateShotgunRange(2, true, "B2");
            Assert.Equal("A", a.Name);
            Assert.Equal("2", ShotgunRange.CreateShotgunRange(2, false, "").Name);
            DateTime day1 = new DateTime(2026, 5, 1, 9, 0, 0);
            DateTime day2 = new DateTime(2026, 5, 2, 9, 0, 0);
            IRelay men1 = Squad(1, "M", PhaseTypes.Qualification), women1 = Squad(1, "W", PhaseTypes.Qualification);
            IRelay final = Squad(1, "M", PhaseTypes.Finals);
            // The rounds are added out of order; index 1, the day-1 9:00 round on range A, is the
            // earliest.
            var rounds = new SquadRoundCollection
            {
                new SquadRound { Squad = men1, ShotgunRange = b, Schema = "B2", StartTime = day1.AddHours(1) },
                new SquadRound { Squad = men1, ShotgunRange = a, Schema = "A1", StartTime = day1 },
                new SquadRound { Squad = women1, ShotgunRange = a, Schema = "A1", StartTime = day2 },
                new SquadRound { Squad = final, ShotgunRange = b, Schema = "B2", StartTime = day2.AddHours(5) },
            };
            // No round uses this range, yet it still appears among the ranges.
            rounds.AddAdditionalRange(ShotgunRange.CreateShotgunRange(3, true, "C"));

            Assert.Equal(new[] { "A", "B", "C" }, rounds.GetRanges().Select(r => r.Name));
            Assert.Equal(new[] { day1.Date, day2.Date }, rounds.GetDays());
            // Distinct times of day over both days: 9:00 and 10:00 on day 1, 9:00 and 14:00 on day
            // 2, so three values.
            Assert.Equal(new[] { new TimeSpan(9, 0, 0), new TimeSpan(10, 0, 0), new TimeSpan(14, 0, 0) }, rounds.GetTimes());
            Assert.Equal(2, rounds.GetSquadRoundsPerDay(day2).Count);
            // At 9:00 on range A there are two rounds: the men on day 1 and the women on day 2.
            Assert.Equal(2, rounds.GetSquadRounds(new TimeSpan(9, 0, 0), a).Count);
            // The first round on A is the one at index 1 before sorting.
            Assert.Same(rounds[1], rounds.GetFirstSquadRoundOnRange(a));
            Assert.Equal("B2", rounds.GetSchema(b));
            rounds.SortByStartTime();
            Assert.Equal(day1, rounds[0].StartTime);

            // squad 1 of the men and of the women: the number alone is not unique, with the gender it is
            rounds.UpdateFormat();
            // In start order, men squad 1 at 9:00 and at 10:00 share "01M", women squad 1 gets
            // "01W", and the men's final gets "FM".
            Assert.Equal(new[] { "01M", "01M", "01W", "FM" }, rounds.Select(r => r.Tag));
            Assert.Equal(2, rounds.GetSquadRounds("01M").Count);

            // Clear removes the rounds, yet ranges A, B and C are still reported.
            rounds.Clear();
            Assert.Equal(new[] { "A", "B", "C" }, rounds.GetRanges().Select(r => r.Name));
        }
    }
}
