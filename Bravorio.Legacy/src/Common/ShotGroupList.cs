/*
 * A list of shot groups whose static CreateShotGroupList overloads split a shooter's IShot7 array
 * into ShotGroup instances. Every overload skips ignored shots, and it skips sighters unless
 * includeSighterGroups is true. The array overload cuts series by a length per series and stops
 * once all series are filled. The int overload uses one length for every series and never stops
 * early. The two-argument overload puts all remaining shots into one group.
 */
namespace Bravorio.Legacy.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This class should substitute ArrayList. It provides useful functions.
    /// </summary>
    public class ShotGroupList : List<IShotGroup>, IShotGroupList
    {
        public ShotGroupList()
        {
        }

        public ShotGroupList(int capacity)
            : base(capacity)
        {

        }

        public ShotGroupList(IEnumerable<IShotGroup> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Erstellt für einen Schützen eine Liste von Schussgruppen.
        /// Dabei wird immer dann eine neue ShotGroup erzeugt, wenn die Anzahl der
        /// pro Serie vorgeschriebenen Schüsse erreicht wurde.
        /// </summary>
        public static IShotGroupList CreateShotGroupList(IShot7[] shots, bool includeSighterGroups, int[] numberOfShotsPerSeries)
        {
            ShotGroupList shotGroupList = new ShotGroupList();
            ShotGroup currentShotGroup = new ShotGroup();

            IShot7 previousShot = null;

            int currentSerie = 0;

            for (int i = 0; i < shots.Length; i++)
            {
                IShot7 shot = shots[i];

                if (shot.IgnoreShot)
                {
                    continue;
                }
                if (includeSighterGroups == false && shot.IsSighter == true)
                {
                    continue;
                }

                // -1 marks a sighter, which has no series length, so the size test below never
                // splits a run of sighters by count.
                int numberOfShotsForCurrentSerie = -1;
                if (!shot.IsSighter)
                {
                    // Getting here with currentSerie past the last configured series means every
                    // series is complete, so the rest of the array, sighters included, is not
                    // read.
                    if (currentSerie >= numberOfShotsPerSeries.Length)
                        // more series fired, then there are numberOfSeries.
                        break;

                    // A series length of 0 or less never causes a split by count, so that series
                    // runs on until a sighter or a TargetCode change.
                    numberOfShotsForCurrentSerie = numberOfShotsPerSeries[currentSerie];
                }

                // A new group starts when the shot switches between sighter and match, when its
                // TargetCode changes, or when the current match group already holds its series
                // length.
                if (previousShot != null)
                {
                    // Is it time to start the next group of shots ?
                    if (shot.IsSighter != previousShot.IsSighter
                        || shot.TargetCode != previousShot.TargetCode
                        || (numberOfShotsForCurrentSerie > 0 && currentShotGroup.Count >= numberOfShotsForCurrentSerie))
                    {
                        // The series index advances when a closing match group has reached the
                        // current length. A sighter arriving sets the length to -1, so any match
                        // group closed by a sighter also advances it. A match group closed early
                        // by a TargetCode change does not.
                        if (currentShotGroup.Count > 0 && currentShotGroup.Count >= numberOfShotsForCurrentSerie && !currentShotGroup[0].IsSighter)
                        {
                            currentSerie++;
                        }

                        shotGroupList.Add(currentShotGroup);
                        currentShotGroup = new ShotGroup();

                        // Example: lengths {2, 3} with sighters S1, S2 and then M1 to M6 give [S1,
                        // S2], [M1, M2] and [M3, M4, M5]. M6 closes the second series and reaches
                        // this break, so M6 is left out.
                        if (!shot.IsSighter && currentSerie >= numberOfShotsPerSeries.Length)
                            // more series fired, then there are numberOfSeries.
                            break;
                    }
                }

                currentShotGroup.Add(shot);
                previousShot = shot;
            }
            // The still-open group is added only if it holds shots, so an empty input, or a group
            // just replaced before the break, adds nothing.
            if (currentShotGroup.Count > 0)
            {
                shotGroupList.Add(currentShotGroup);
            }
            return shotGroupList;
        }

        /// <summary>
        /// Same grouping as the array overload, but every series has numberOfShotsPerSerie shots
        /// and there is no limit on series, so every shot that is not skipped lands in some group.
        /// Example: six match shots at 4 per series give groups of 4 and 2.
        /// </summary>
        public static IShotGroupList CreateShotGroupList(IShot7[] shots, bool includeSighterGroups, int numberOfShotsPerSerie)
        {
            ShotGroupList shotGroupList = new ShotGroupList();
            ShotGroup currentShotGroup = new ShotGroup();

            IShot7 previousShot = null;

            int currentSerie = 0;

            for (int i = 0; i < shots.Length; i++)
            {
                IShot7 shot = shots[i];

                if (shot.IgnoreShot)
                {
                    continue;
                }
                if (includeSighterGroups == false && shot.IsSighter == true)
                {
                    continue;
                }

                int numberOfShotsForCurrentSerie = -1;
                if (!shot.IsSighter)
                {
                    numberOfShotsForCurrentSerie = numberOfShotsPerSerie;
                }

                if (previousShot != null)
                {
                    // Is it time to start the next group of shots ?
                    if (shot.IsSighter != previousShot.IsSighter
                        || shot.TargetCode != previousShot.TargetCode
                        || (numberOfShotsForCurrentSerie > 0 && currentShotGroup.Count >= numberOfShotsForCurrentSerie))
                    {
                        if (currentShotGroup.Count > 0 && currentShotGroup.Count >= numberOfShotsForCurrentSerie && !currentShotGroup[0].IsSighter)
                        {
                            currentSerie++;
                        }

                        shotGroupList.Add(currentShotGroup);
                        currentShotGroup = new ShotGroup();
                    }
                }

                currentShotGroup.Add(shot);
                previousShot = shot;
            }
            if (currentShotGroup.Count > 0)
            {
                shotGroupList.Add(currentShotGroup);
            }
            return shotGroupList;
        }

        /// <summary>
        /// Puts every shot that is not skipped into one group in array order, so the result holds
        /// one group, or none if nothing remains.
        /// </summary>
        public static IShotGroupList CreateShotGroupList(IShot7[] shots, bool includeSighterGroups)
        {
            ShotGroupList shotGroupList = new ShotGroupList();
            ShotGroup currentShotGroup = new ShotGroup();

            Array.ForEach(shots, (shot) =>
            {
                if (shot.IgnoreShot)
                {
                    return;
                }
                if (includeSighterGroups == false && shot.IsSighter == true)
                {
                    return;
                }

                currentShotGroup.Add(shot);
            });

            if (currentShotGroup.Count > 0)
            {
                shotGroupList.Add(currentShotGroup);
            }
            return shotGroupList;
        }

        #region IShotGroupList Members

        /// <summary>
        /// Returns null rather than throwing when the list is empty.
        /// </summary>
        IShotGroup IShotGroupList.LastShotGroup
        {
            get
            {
                if (this.Count > 0)
                {
                    return this[this.Count - 1];
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion

        #region IList<IShotGroup> Members

        int IList<IShotGroup>.IndexOf(IShotGroup item)
        {
            return this.IndexOf(item);
        }

        void IList<IShotGroup>.Insert(int index, IShotGroup item)
        {
            this.Insert(index, item);
        }

        void IList<IShotGroup>.RemoveAt(int index)
        {
            this.RemoveAt(index);
        }

        IShotGroup IList<IShotGroup>.this[int index]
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

        #region ICollection<IShotGroup> Members

        void ICollection<IShotGroup>.Add(IShotGroup item)
        {
            this.Add(item);
        }

        void ICollection<IShotGroup>.Clear()
        {
            this.Clear();
        }

        bool ICollection<IShotGroup>.Contains(IShotGroup item)
        {
            return this.Contains(item);
        }

        void ICollection<IShotGroup>.CopyTo(IShotGroup[] array, int arrayIndex)
        {
            this.CopyTo(array, arrayIndex);
        }

        int ICollection<IShotGroup>.Count
        {
            get { return Count; }
        }

        bool ICollection<IShotGroup>.IsReadOnly
        {
            get { return false; }
        }

        bool ICollection<IShotGroup>.Remove(IShotGroup item)
        {
            return this.Remove(item);
        }

        #endregion

        #region IEnumerable<IShotGroup> Members

        IEnumerator<IShotGroup> IEnumerable<IShotGroup>.GetEnumerator()
        {
            return (IEnumerator<IShotGroup>)this.GetEnumerator();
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
