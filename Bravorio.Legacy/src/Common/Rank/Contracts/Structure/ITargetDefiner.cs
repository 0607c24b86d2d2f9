namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// A part of the championship tree that defines the targets shot on.
    /// </summary>
    public interface ITargetDefiner
    {
    }
}
