namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// Ranks the teams of a phase.
    /// </summary>
    public interface IShootingRankerTeam
    {
    }
}
