namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>This enum indicates the points allocation basis.</summary>
    public enum FinalMode
    {
        Default = 0,
        /// <summary>Item1Score is the main criterium.</summary>
        CupByScore = 1,
        /// <summary>Item2Points is the main criterium.</summary>
        CupByPoints = 2,
        /// <summary>Item1Rank is the main criterium.</summary>
        Trophy = 3,
        None = 4,
        CupByPoints2 = 5,
        /// <summary>AP60 means Standard pistol 60shots(match) where first match - next match is a fresh beginning.	Ranking in final by final rank.</summary>
        SportPistol = 6,
        Shotgun = 7,
        /// <summary>Mixed TeamEvent.  Ranking in final by final team rank, last score only the winning team hit.</summary>
        MixedTeamEvent = 8,

        TopTeam = 9,
    }
}
