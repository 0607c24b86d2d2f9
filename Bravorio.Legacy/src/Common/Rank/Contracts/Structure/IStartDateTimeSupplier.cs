namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// A part of the championship tree that has a start date and time.
    /// </summary>
    public interface IStartDateTimeSupplier
    {
    }
}
