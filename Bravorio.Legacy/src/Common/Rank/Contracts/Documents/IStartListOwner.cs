namespace Bravorio.Legacy.Common.Rank.Contracts.Documents
{
    /// <summary>
    /// A part of a shoot event that has start lists of its own (relay, stage, stage summary).
    /// </summary>
    public interface IStartListOwner
    {
    }
}
