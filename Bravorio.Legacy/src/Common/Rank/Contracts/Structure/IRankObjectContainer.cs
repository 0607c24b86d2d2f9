namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// A part of the championship tree that holds ranked objects.
    /// </summary>
    public interface IRankObjectContainer
    {
    }
}
