namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// Which ranker ranks a phase's teams.
    /// </summary>
    public enum ShootingRankerTeamType
    {
    }
}
