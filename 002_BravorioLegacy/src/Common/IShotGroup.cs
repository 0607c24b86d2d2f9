namespace Bravorio.Legacy.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// A group of shots (a series or the sighters) with its totals.
    /// </summary>
    public interface IShotGroup : IList<IShot7>
    {
        bool GetIsSighter();

        int GetTargetCode();

        bool GetAnyShotMissing();

        bool GetAnyOvertime();

        bool GetAnyShotIsAdvance();

        double GetGroupTotal(bool countSighters);

        string GetScoreList(string separator);

        bool GetLargestCoordinate(out double largestCoordinate);

        IShotGroup ExtractLastShots(int numberOfShots);

        IShotGroup ExtractNotSeriesShots();

        void Add(IShotGroup shotGroup);
    }
}
