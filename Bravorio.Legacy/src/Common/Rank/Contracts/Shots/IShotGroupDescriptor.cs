using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public interface IShotGroupDescriptor : ICloneable
    {
        IPhase Phase { get; set; }

        /// <summary>Each event unit should have a distinct stage index starting at 0 and ending when all units are complete.</summary>
        int StageIndex { get; set; }

        int GroupIndex { get; set; }

        string Name { get; set; }

        string DisplayName { get; }

        /// <summary>
        /// The number of shots per round on one target. In BRAVORIO+ we have only one target per relay and two rounds per relay ('rounds per stage' = 2, 'shots per round' = 5)
        ///</summary>
        int NumberOfShots { get; set; }

        bool ExcludeFromTeam { get; set; }

        ScoreFraction ScoreFraction { get; set; }

        ShootOffRoutine ShootOffRoutine { get; set; }

        bool Enabled { get; }

        int ShotIndexFirstShot { get; set; }

        int ShotIndexLastShot { get; }

        FireKind FireKind { get; set; }

        int TargetCode { get; set; }

        int AllowedTimeForShooting { get; set; }

        int AllowedTimeAfterShooting { get; set; }

        void SetProperties(int stageIndex, int nbrOfShots, int targetCode);

        RankingBehaviour RankingBehaviour { get; set; }
    }
}
