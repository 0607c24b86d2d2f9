namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// Which ranker ranks a phase's individual entries.
    /// </summary>
    public enum ShootingRankerType
    {
    }
}
