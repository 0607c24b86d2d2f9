namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// A rank list of teams.
    /// </summary>
    public interface IRankListTeam : IDocumentWithEntries
    {
    }
}
