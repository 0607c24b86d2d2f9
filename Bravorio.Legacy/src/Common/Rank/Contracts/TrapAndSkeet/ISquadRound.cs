/*
 * Describes one squad's round on a shotgun competition day: its start time, squad and partner
 * squad as relays, and round number. It also holds the range, schema, stage index, and caption and
 * tag texts.
 */
using System;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet
{
    public interface ISquadRound
    {
        IShotgunCompetitionDay ShotgunCompetitionDay { get; set; }
        DateTime StartTime { get; set; }
        IRelay Squad { get; set; }
        IRelay PartnerSquad { get; set; }
        int Round { get; set; }
        ShotgunRange ShotgunRange { get; set; }
        string Schema { get; set; }
        int StageIndex { get; set; }
        string DateAsEnglishText { get; }
        string Caption { get; set; }
        string Tag { get; set; }
    }
}
