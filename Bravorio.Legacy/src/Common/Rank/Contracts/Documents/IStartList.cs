namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// A start list: the entries in their relays and on their targets.
    /// </summary>
    public interface IStartList : IDocumentWithEntries
    {
    }
}
