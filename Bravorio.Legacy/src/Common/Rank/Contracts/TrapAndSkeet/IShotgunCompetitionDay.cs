/*
 * Describes one shotgun competition day. It holds the day number and start time, and stores the
 * ranges, schemas and squad rotation as strings. It also gives the round offset and count, the
 * squads as relays, and methods returning squad rounds and start times.
 */
using System;
using DevExpress.XtraEditors.Repository;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet
{
	public interface IShotgunCompetitionDay
	{

        int ShotgunCompetitionDay { get; }
		DateTime ShotgunStartDateTime { get; set; }
        SquadRoundCollection GetSquadRounds();
		string ShotgunRanges { get; set; }
		string ShotgunSchemas { get; set; }
		string ShotgunSquadRotation { get; set; }
        int ShotgunRoundOffset { get; }
        int ShotgunNumberOfRounds { get; set; }
        int NumberOfSquads { get; }
        TimeSpan[] GetShotgunStartTimes();
		IRelay[] ShotgunSquads { get; }
    }
}
