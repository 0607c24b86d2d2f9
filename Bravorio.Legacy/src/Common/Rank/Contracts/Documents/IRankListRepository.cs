using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// The versions of a rank list.
    /// </summary>
    public interface IRankListRepository : IRepository
    {
    }
}
