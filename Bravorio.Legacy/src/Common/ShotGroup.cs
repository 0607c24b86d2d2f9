/*
 * A list of IShot7 shots that also answers questions about the group as a whole: flags read from
 * its first shot, checks across all shots, the penalised total, a score string and the largest
 * plotted coordinate. It can copy subsets out into new ShotGroup instances. ShotGroupList builds
 * these groups from a shot array. The explicit interface members at the end pass each IList,
 * ICollection and IEnumerable call on to the inherited List methods.
 */
namespace Bravorio.Legacy.Common
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    public class ShotGroup : List<IShot7>, IShotGroup
    {
        public ShotGroup()
        {
        }

        public ShotGroup(int capacity)
            : base(capacity)
        {
        }

        public ShotGroup(IEnumerable<IShot7> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// The first shot decides for the whole group, and an empty group never counts as a sighter
        /// group.
        /// </summary>
        public bool GetIsSighter()
        {
            return this.Count > 0 && this[0].IsSighter;
        }

        /// <summary>
        /// Like GetIsSighter, this reads only the first shot and returns 0 for an empty group.
        /// </summary>
        public int GetTargetCode()
        {
            return this.Count > 0 ? this[0].TargetCode : 0;
        }

        /// <summary>
        /// foreach shot ...
        /// </summary>
        public bool GetAnyShotMissing()
        {
            foreach (IShot7 shot in this)
            {
                // This check treats a shot with a penalised score of 0 at coordinate (0, 0) as
                // missing; a zero score away from the centre does not count.
                if (shot.ScorePenalised == 0 && shot.CoordinateX == 0 && shot.CoordinateY == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// foreach shot ...
        /// </summary>
        public bool GetAnyOvertime()
        {
            foreach (IShot7 shot in this)
            {
                if (shot.IsOverTime == true)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// foreach shot ...
        /// </summary>
        public bool GetAnyShotIsAdvance()
        {
            foreach (IShot7 shot in this)
            {
                if (shot.IsAdvanceShot)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// foreach shot ...
        /// </summary>
        public double GetGroupTotal(bool countSighters)
        {
            double ret = 0;
            foreach (IShot7 shot in this)
            {
                // Example: penalised scores 10.5 (sighter), 9.8 and 10.1 give 19.9, or 30.4 when
                // countSighters is true.
                if (!shot.IsSighter || countSighters)
                {
                    // Sighting shots may be counted
                    ret = ret + shot.ScorePenalised;
                }
            }
            return ret;
        }

        #region GetScoreList

        public string GetScoreList(string separator)
        {
            StringBuilder scoreList = new StringBuilder();

            // If any shot is an advance shot, the list is laid out by LogicalTargetIndex instead
            // of by shot order.
            if (this.GetAnyShotIsAdvance())
            {
                // Compose a score list of advanced shot groups
                var shots = new Dictionary<int, IShot7>();
                // Starting at 4 makes the loop below cover at least indexes 0 to 4, so the list
                // has at least five slots, and slots with no shot stay empty.
                int maxSerie = 4;

                foreach (IShot7 shot in this)
                {
                    maxSerie = Math.Max(maxSerie, shot.LogicalTargetIndex);
                    // Only the first shot seen for each index is kept, so later shots with the
                    // same index are not shown.
                    if (!shots.ContainsKey(shot.LogicalTargetIndex))
                    {
                        shots.Add(shot.LogicalTargetIndex, shot);
                    }
                }
                // Example: shots at indexes 0 and 2 with ScoreText A and B and separator ";" give
                // "A;;B;;".
                for (int i = 0; i <= maxSerie; i++)
                {
                    if (i > 0)
                    {
                        scoreList.Append(separator);
                    }
                    if (shots.ContainsKey(i))
                    {
                        scoreList.Append(String.Format("{0}", shots[i].ScoreText));
                    }
                }
            }
            else
            {
                // Compose a simple score list
                for (int i = 0; i < this.Count; i++)
                {
                    if (i > 0)
                    {
                        scoreList.Append(separator);
                    }
                    scoreList.Append(String.Format("{0}", this[i].ScoreText));
                }
            }

            return scoreList.ToString();
        }

        #endregion

        /// <summary>
        /// foreach shot ...
        /// </summary>
        public bool GetLargestCoordinate(out double largestCoordinate)
        {
            bool anyShots = false;
            // The result tells whether any shot qualified. Because the value starts at 5, it is
            // never below 5, even when no shot qualifies or every shot lies closer to the centre.
            largestCoordinate = 5;
            // Compute largest coordinate
            foreach (IShot7 shot in this)
            {
                // Only shots that are shown, not over time and with a non-zero penalised score can
                // widen the range, and X and Y are compared by absolute value.
                if (shot.Show && !shot.IsOverTime && shot.ScorePenalised != 0)
                {
                    largestCoordinate = Math.Max(largestCoordinate, Math.Abs(shot.CoordinateX));
                    largestCoordinate = Math.Max(largestCoordinate, Math.Abs(shot.CoordinateY));
                    anyShots = true;
                }
            }
            return anyShots;
        }

        /// <summary>
        /// Returns shots which are not ignored and of the last series which contains at least numberOfShots.
        /// </summary>
        public IShotGroup ExtractLastShots(int numberOfShots)
        {
            // The first pass walks backward and counts non-ignored shots until numberOfShots are
            // found. numberOfExcludedShots counts every shot it passes, ignored ones included, so
            // it marks where the tail starts.
            var newList = new ShotGroup();
            int count = 0;
            int numberOfExcludedShots = 0;
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (count == numberOfShots)
                {
                    break;
                }
                if (!this[i].IgnoreShot)
                {
                    count++;
                }

                numberOfExcludedShots++;
            }

            // The second pass copies that tail in its original order and drops ignored shots.
            // Example: for A, B (ignored), C, D, a count of 2 gives C, D and a count of 3 gives A,
            // C, D. A count of 0 gives an empty group, and a negative count gives every
            // non-ignored shot.
            for (int i = Math.Max(0, this.Count - numberOfExcludedShots); i < this.Count; i++)
            {
                var shot = this[i];
                if (!shot.IgnoreShot)
                {
                    newList.Add(shot);
                }
            }
            return newList;
        }

        /// <summary>
        /// returns shots where show property is set to true.
        /// </summary>
        public IShotGroup ExtractNotSeriesShots()
        {
            var newList = new ShotGroup();
            for (int i = 0; i < this.Count; i++)
            {
                var shot = this[i];

                // Order is kept, and the result is a new ShotGroup, so adding shots to it or
                // removing shots from it leaves this group unchanged.
                if (shot.Show == true)
                {
                    newList.Add(shot);
                }
            }
            return newList;
        }

        public void Add(IShotGroup shotGroup)
        {
            this.AddRange(shotGroup);
        }

        #region IList<IShot7> Members

        int IList<IShot7>.IndexOf(IShot7 item)
        {
            return this.IndexOf(item);
        }

        void IList<IShot7>.Insert(int index, IShot7 item)
        {
            this.Insert(index, item);
        }

        void IList<IShot7>.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        IShot7 IList<IShot7>.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = value;
            }
        }

        #endregion

        #region ICollection<IShot7> Members

        /// <summary>
        /// Calls List.Add through base, which skips the Add(IShotGroup) overload declared in this
        /// class.
        /// </summary>
        void ICollection<IShot7>.Add(IShot7 item)
        {
            base.Add(item);
        }

        void ICollection<IShot7>.Clear()
        {
            this.Clear();
        }

        bool ICollection<IShot7>.Contains(IShot7 item)
        {
            return Contains(item);
        }

        void ICollection<IShot7>.CopyTo(IShot7[] array, int arrayIndex)
        {
            this.CopyTo(array, arrayIndex);
        }

        int ICollection<IShot7>.Count
        {
            get { return Count; }
        }

        bool ICollection<IShot7>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<IShot7>.Remove(IShot7 item)
        {
            return this.Remove(item);
        }

        #endregion

        #region IEnumerable<IShot7> Members

        IEnumerator<IShot7> IEnumerable<IShot7>.GetEnumerator()
        {
            return (IEnumerator<IShot7>)this.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)this.GetEnumerator();
        }

        #endregion
    }
}
