namespace Bravorio.Legacy.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// A group of shots (a series or the sighters) with its totals.
    /// </summary>
    public interface IShotGroup : IList<IShot7>
    {
        bool GetLargestCoordinate(out double largestCoordinate);

        IShotGroup ExtractNotSeriesShots();
    }
}
