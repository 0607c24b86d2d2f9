using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.Entries
{
    /// <summary>
    /// A competitor entered in a championship.
    /// </summary>
    public interface IEntry
    {
        IChampionship Championship { get; }
    }
}
