/*
 * Static comparisons for sorting versions by the numeric VersionableType value, then VersionIndex,
 * then TimeStamp.
 */
namespace Bravorio.Legacy.Common.Versionable
{
    public class VersionableComparer
    {
        private static int VersionSortIndex(IVersionable v)
        {
            return ((int)v.VersionableType);           
        }
        
        /// <summary>
        /// Example: types with values 1 and 2 give -1 whatever their indexes, and equal types with
        /// equal indexes fall through to TimeStamp.
        /// </summary>
        public static int Compare<T>(IVersionable x, IVersionable y)
        {
            int result = 0;
            if (x.VersionableType != y.VersionableType)
            {
                result = VersionSortIndex(x).CompareTo(VersionSortIndex(y));
            } else
            {
                result = x.VersionIndex.CompareTo(y.VersionIndex);
            }

            if (result == 0)
            {
                result = x.TimeStamp.CompareTo(y.TimeStamp);
            }

            return result;

        }

        /// <summary>
        /// Compares by type alone, ignoring index and timestamp.
        /// </summary>
        public static int CompareVersionableType<T>(IVersionable x, IVersionable y)
        {
            return VersionSortIndex(x).CompareTo(VersionSortIndex(y));          
        }

    }
}
