/*
 * Value type tying a shot to a start number, an optional time offset and a manual-score flag;
 * Empty marks "no shot" with start number int.MinValue.
 */
using System;
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public struct ShotDescriptor
    {

        public int StartNumber { get; set; }

        public IShot Shot { get; set; }

        public TimeSpan? ShotTimeOffset { get; set; }

        /// <summary>
        /// Does the score already contains manual measure score
        /// </summary>
        public bool ManualScore { get; set; }

        public static ShotDescriptor Empty
        {
            get
            {
                ShotDescriptor sd = new ShotDescriptor();
                sd.StartNumber = int.MinValue;
                return sd;
            }
        }

        /// <summary>
        /// Both conditions must hold; a default-constructed descriptor has start number 0, so it
        /// does not count as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return StartNumber == int.MinValue && Shot == null;
        }

    }
}
