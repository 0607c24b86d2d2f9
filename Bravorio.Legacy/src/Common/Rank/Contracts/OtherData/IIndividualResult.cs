/*
 * Per-entry ranking data: an owner key, the rank and its text form, shooter group, score gaps to
 * the previous entry and the leader, and a tie-break reason.
 */
using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface IIndividualResult
    {
        Guid Owner { get; set; }

        int RecordIndex { get; set; }

        int Rank { get; set; }

        string RankAsText { get; set; }

        IShooterGroup ShooterGroup { get; set; }

        decimal ScoreBehindPrevious { get; set; }

        decimal ScoreBehindLeader { get; set; }

        string TieBreakReason { get; set; }
    }
}
