namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// A rank list of individual entries.
    /// </summary>
    public interface IRankList : IDocumentWithEntries
    {
    }
}
