using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// The versions of a start list.
    /// </summary>
    public interface IStartListRepository : IRepository
    {
    }
}
