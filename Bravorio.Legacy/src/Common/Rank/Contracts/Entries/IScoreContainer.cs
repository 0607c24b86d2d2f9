namespace Bravorio.Legacy.Common.Rank.Contracts.Entries
{
    /// <summary>
    /// A score (series, stage or total) of an entry.
    /// </summary>
    public interface IScoreContainer
    {
        string ScoreAsText { get; }
    }
}
