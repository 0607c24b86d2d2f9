using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet
{
    /// <summary>
    /// Represents a shooting stand
    /// </summary>
    public class ShotgunRange : IComparable
    {
        /// <summary>
        /// Gets or sets the number of the range.
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// Gets or sets the name of the range.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets the schema used for the round.
        /// </summary>
        public string Scheme { get; set; }
        /// <summary>
        /// Determines wether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to be compared with the current <see cref="object"/>.</param>
        /// <returns>True if the specified <see cref="object"/> is equal to the current <see cref="object"/>.</returns>
        public override bool Equals(object obj)
        {
            var p = obj as ShotgunRange;

            if (p == null)
                return false;

            return Number.Equals(p.Number);
        }

        /// <summary>
        /// Returns a hash code for the <see cref="ShotgunRange"/>
        /// </summary>
        /// <returns>A hash code for the object</returns>
        public override int GetHashCode()
        {
            return Number.GetHashCode();
        }

        /// <summary>
        /// Returns an formatted string that represents the <see cref="ShotgunRange"/>.
        /// </summary>
        /// <returns>A string that that represents the <see cref="ShotgunRange"/></returns>
        public override string ToString()
        {
            return Name;
        }

        public int CompareTo(object obj)
        {
            var p = obj as ShotgunRange;

            if (p == null)
                return -1;

            return Number.CompareTo(p.Number);
        }

        #region Factory
        /// <summary>
        /// Creates a new <see cref="ShotgunRange"/> with the specified number and schema.
        /// </summary>
        /// <param name="number">Number of the range.</param>
        /// <param name="rangeAsLetter">Determines wether the number is displayed as a number or a letter.</param>
        /// <param name="scheme">The scheme that is used for the range.</param>
        /// <returns>A new instance of a <see cref="ShotgunRange"/></returns>
        public static ShotgunRange CreateShotgunRange(int number, bool rangeAsLetter, string scheme)
        {
            string name;
            if (rangeAsLetter)
                name = string.Format("{0}", (char)(number + 64));
            else
                name = string.Format("{0}", number);
            return new ShotgunRange
            {
                Number = number,
                Scheme = scheme,
                Name = name
            };
        }
        #endregion
    }
}
