using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// A version of a document that lists entries (a start list or a rank list).
    /// </summary>
    public interface IDocumentWithEntries : IVersionable
    {
    }
}
