namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public enum RankingBehaviour
    {
        /// <summary>The most common ranking behaviour: Rank after each shots.</summary>
        ShotByShot = 0,

        /// <summary>Ranking at the end of each serie.</summary>
        EndOfSerie = 1,

        /// <summary>ISSF rifle final ranking after each 5 shots.</summary>
        Cyclic = 2,

        /// <summary>ISSF rifle final ranking after each 5 shots and then end of the serie</summary>
        CyclicAndEndOfSerie = 3,

        /// <summary>Cyclic ranking and ranking after every five shots.</summary>
        CyclicAndAllFiveShots = 4,

        /// <summary>no live ranking at all. Sometimes used for extra final units e.g. Shootoff</summary>
        NoRanking = 5,
    }
}
