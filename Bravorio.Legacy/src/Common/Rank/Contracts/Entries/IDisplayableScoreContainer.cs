namespace Bravorio.Legacy.Common.Rank.Contracts.Entries
{
    /// <summary>
    /// The score of an entry assignment as shown before it is assigned to a shooter.
    /// </summary>
    public interface IDisplayableScoreContainer
    {
    }
}
