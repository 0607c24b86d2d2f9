namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// Ranks the individual entries of a phase.
    /// </summary>
    public interface IShootingRanker
    {
    }
}
