namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public enum BibNumberAssignment
    {
        /// <summary>The key feature to build the TargetNumber when bold Numbers are used.</summary>
        ByTargetNumber,

        /// <summary>
        /// Assign the BibNumber which is equal to the StartNumber in order to enable this option per ShootEvent.
        /// In Simple startsort: Ranking is done first by Team (Final Score), then 10's, Junior Score etc....
        /// In Finals BibNumbers are the given StartOrder in Startlists. (10m Air Pistol).
        /// </summary>
        ByStartNumber,

        /// <summary>Start order in Qualification events. It is 10m Air Rifle ISSF Official ISSF rule!
        /// Simplest startsort. Ranking is done first by Team (Final Score), then 10's, Junior Score etc....
        /// </summary>
        ByRank,

        KeepTheSame
    }
}
