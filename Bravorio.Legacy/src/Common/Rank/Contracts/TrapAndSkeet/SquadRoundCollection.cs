/*
 * Holds a list of squad rounds and answers schedule questions about it: which ranges, start
 * date-times, times of day and days occur, and which rounds match a range, time, day or tag. Two
 * side lists of extra ranges and start date-times feed every distinct-value query, so values
 * survive after the rounds that produced them are cleared, and AddRange merges them from another
 * collection. UpdateFormat picks how squad labels are built by testing which key combination tells
 * squads apart among non-shoot-off, non-final rounds, then writes the label into each round's Tag;
 * GetTag relies on those formats being set first.
 */
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using System;
using System.Collections.Generic;
namespace Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet
{
    /// <summary>
    /// Helper collection to work with a collection of squadrounds
    /// </summary>
    public class SquadRoundCollection : List<ISquadRound>
    {
        /// <summary>
        /// Ranges reported by GetRanges even when no round uses them; filled by AddAdditionalRange,
        /// AddRange and Clear, and kept free of duplicates by ShotgunRange.Equals, which compares
        /// only Number.
        /// </summary>
        internal List<ShotgunRange> mAdditionalRanges = new List<ShotgunRange>();

        /// <summary>
        /// Start date-times reported by the date and time queries even without a matching round;
        /// kept free of duplicates in the same way as the range list.
        /// </summary>
        internal List<DateTime> mAdditionalStartDateTimes = new List<DateTime>();

        /// <summary>
        /// Gets the schema of the given <paramref name="range"/>.
        /// </summary>
        /// <param name="range">The shotgun range to get the schema from.</param>
        /// <returns>Thecode that is for the schema of the given <paramref name="range"/></returns>
        public string GetSchema(ShotgunRange range)
        {
            // Scans in list order and returns the schema of the first match. The == test is a
            // reference comparison because ShotgunRange defines no operator, so a separate
            // ShotgunRange instance with the same Number does not match.
            foreach (var item in this)
            {
                if (item.ShotgunRange == range)
                {
                    return item.Schema;
                }
            }

            // Empty string, not null, when no round is on the range or the collection is empty.
            return string.Empty;
        }

        /// <summary>
        /// Declared with new, so it only runs when called through a SquadRoundCollection reference;
        /// a call through a List&lt;ISquadRound&gt; reference appends the rounds but skips the
        /// side-list merge below.
        /// </summary>
        public new void AddRange(IEnumerable<ISquadRound> range)
        {
            base.AddRange(range);

            // Only a SquadRoundCollection source carries side lists; their entries are merged
            // without duplicates, while the rounds themselves are appended even if already
            // present.
            SquadRoundCollection c = range as SquadRoundCollection;
            if (c != null)
            {
                foreach (ShotgunRange item in c.mAdditionalRanges)
                {
                    if (!mAdditionalRanges.Contains(item))
                    {
                        mAdditionalRanges.Add(item);
                    }
                }
                foreach (DateTime item in c.mAdditionalStartDateTimes)
                {
                    if (!mAdditionalStartDateTimes.Contains(item))
                    {
                        mAdditionalStartDateTimes.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the ranges and start date-times still in use into the side lists before emptying
        /// the list, so GetRanges and GetStartDateTimes keep returning them afterwards. Like
        /// AddRange it hides the base method, so clearing through a List&lt;ISquadRound&gt;
        /// reference loses them.
        /// </summary>
        public new void Clear()
        {
            // GetRanges already includes the side list, so the Contains check is what keeps it
            // free of duplicates.
            foreach (ShotgunRange item in GetRanges())
            {
                if (!mAdditionalRanges.Contains(item))
                {
                    mAdditionalRanges.Add(item);
                }
            }
            foreach (DateTime item in GetStartDateTimes())
            {
                if (!mAdditionalStartDateTimes.Contains(item))
                {
                    mAdditionalStartDateTimes.Add(item);
                }
            }
            // Must come last: both loops above read the rounds that this call removes.
            base.Clear();
        }

        /// <summary>
        /// Returns a fresh array, so changing it does not alter the collection; use
        /// AddAdditionalRange or RemoveAdditionalRange instead.
        /// </summary>
        public ShotgunRange[] AdditionalRanges
        {
            get
            {
                return mAdditionalRanges.ToArray();
            }
        }

        /// <summary>
        /// Ignored when a range with the same Number is already present.
        /// </summary>
        public void AddAdditionalRange(ShotgunRange range)
        {
            if (!mAdditionalRanges.Contains(range))
            {
                mAdditionalRanges.Add(range);
            }
        }

        /// <summary>
        /// Removes the first entry equal by Number and returns false if none was there. Ranges used
        /// by rounds are untouched and still appear in GetRanges.
        /// </summary>
        public bool RemoveAdditionalRange(ShotgunRange range)
        {
            return mAdditionalRanges.Remove(range);
        }

        /// <summary>
        /// Gets all <b>ShotgunRanges</b> used on the round
        /// </summary>
        /// <returns>All the <see cref="ShotgunRange"/>s used in round</returns>
        public ShotgunRange[] GetRanges()
        {
            // Distinct ranges from the rounds first, then from the side list, compared by Number;
            // for example rounds on ranges 3, 1, 3 plus side range 2 give 1, 2, 3 after sorting.
            List<ShotgunRange> ranges = new List<ShotgunRange>();

            foreach (var item in this)
            {
                if (!ranges.Contains(item.ShotgunRange))
                {
                    ranges.Add(item.ShotgunRange);
                }
            }

            if (mAdditionalRanges != null)
            {
                foreach (ShotgunRange item in mAdditionalRanges)
                {
                    if (!ranges.Contains(item))
                    {
                        ranges.Add(item);
                    }
                }
            }

            // Sort uses ShotgunRange.CompareTo, which orders by Number.
            ranges.Sort();

            return ranges.ToArray();
        }

        /// <summary>
        /// Copy of the side list, like AdditionalRanges.
        /// </summary>
        public DateTime[] AdditionalStartDateTimes
        {
            get
            {
                return mAdditionalStartDateTimes.ToArray();
            }
        }

        /// <summary>
        /// Exact DateTime equality, so the same clock time on another day is a new entry.
        /// </summary>
        public void AddAdditionalStartDateTime(DateTime startDateTime)
        {
            if (!mAdditionalStartDateTimes.Contains(startDateTime))
            {
                mAdditionalStartDateTimes.Add(startDateTime);
            }
        }

        /// <summary>
        /// Returns false if the date-time was not in the side list.
        /// </summary>
        public bool RemoveAdditionalStartDateTime(DateTime startDateTime)
        {
            return mAdditionalStartDateTimes.Remove(startDateTime);
        }

        /// <summary>
        /// Gets all start datetimes occured on the round.
        /// </summary>
        /// <returns>All start datetimes as <see cref="DateTime"/> array.</returns>
        public DateTime[] GetStartDateTimes()
        {
            // Distinct full date-times from rounds and side list, sorted ascending; duplicates are
            // matched on the exact value including the date.
            List<DateTime> startDateTimes = new List<DateTime>();

            foreach (var item in this)
            {
                if (!startDateTimes.Contains(item.StartTime))
                {
                    startDateTimes.Add(item.StartTime);
                }
            }

            if (mAdditionalStartDateTimes != null)
            {
                foreach (DateTime item in mAdditionalStartDateTimes)
                {
                    if (!startDateTimes.Contains(item))
                    {
                        startDateTimes.Add(item);
                    }
                }
            }

            startDateTimes.Sort();

            return startDateTimes.ToArray();
        }

        /// <summary>
        /// Gets all start times occured on the round
        /// </summary>
        /// <returns>All start times as <see cref="TimeSpan"/> array.</returns>
        public TimeSpan[] GetTimes()
        {
            // Keeps only the time of day, so starts at 09:00 on two different days collapse into a
            // single 09:00 entry; side-list entries are reduced the same way.
            List<TimeSpan> startTimes = new List<TimeSpan>();

            foreach (var item in this)
            {
                if (!startTimes.Contains(item.StartTime.TimeOfDay))
                {
                    startTimes.Add(item.StartTime.TimeOfDay);
                }
            }

            if (mAdditionalStartDateTimes != null)
            {
                foreach (DateTime item in mAdditionalStartDateTimes)
                {
                    if (!startTimes.Contains(item.TimeOfDay))
                    {
                        startTimes.Add(item.TimeOfDay);
                    }
                }
            }

            startTimes.Sort();


            return startTimes.ToArray();
        }

        /// <summary>
        /// Gets all days the round lasting on as <see cref="DateTime"/> array.
        /// </summary>
        /// <returns>All start days as <see cref="DateTime"/> array</returns>
        public DateTime[] GetDays()
        {
            // Reduces every start to its Date, so rounds at 09:00 and 14:00 on the same day yield
            // one day.
            List<DateTime> startDays = new List<DateTime>();

            foreach (var item in this)
            {
                if (!startDays.Contains(item.StartTime.Date))
                {
                    startDays.Add(item.StartTime.Date);
                }
            }

            if (mAdditionalStartDateTimes != null)
            {
                foreach (DateTime item in mAdditionalStartDateTimes)
                {
                    if (!startDays.Contains(item.Date))
                    {
                        startDays.Add(item.Date);
                    }
                }
            }

            startDays.Sort();

            return startDays.ToArray();
        }

        /// <summary>
        /// Gets all squadrounds for a given <paramref name="day"/>.
        /// </summary>
        /// <param name="day">The day.</param>
        /// <returns>All squadrounds, whose start day is equal to <paramref name="day"/></returns>
        public SquadRoundCollection GetSquadRoundsPerDay(DateTime day)
        {
            // Compares dates only, ignoring the time part of both the rounds and the day argument.
            // The result is a new collection whose side lists start empty.
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                DateTime d1 = item.StartTime.Date;

                if (d1.CompareTo(day.Date) == 0)
                {
                    retItem.Add(item);
                }
            }


            return retItem;
        }

        /// <summary>
        /// Gets all squadrounds for a given <paramref name="time"/>.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <returns>All squadrounds, whose start time is equal to <paramref name="time"/></returns>
        public SquadRoundCollection GetSquadRounds(TimeSpan time)
        {
            // Matches time of day across all days, so a round at 09:00 on any day is included.
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.StartTime.TimeOfDay.CompareTo(time) == 0)
                {
                    retItem.Add(item);
                }
            }

            return retItem;
        }

        /// <summary>
        /// Same time-of-day match, further limited to rounds whose range equals range by Number.
        /// </summary>
        public SquadRoundCollection GetSquadRounds(TimeSpan time, ShotgunRange range)
        {
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.StartTime.TimeOfDay.CompareTo(time) == 0 && item.ShotgunRange.Equals(range))
                {
                    retItem.Add(item);
                }
            }

            return retItem;
        }

        /// <summary>
        /// Gets all squadrounds for a given <paramref name="startDateTime"/>
        /// </summary>
        /// <param name="startDateTime">The <see cref="DateTime"/> to search for</param>
        /// <returns>All squadrounds, whose start datetime is equal to <paramref name="startDateTime"/></returns>
        public SquadRoundCollection GetSquadRounds(DateTime startDateTime)
        {
            // Requires the full date and time to match exactly.
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.StartTime.CompareTo(startDateTime) == 0)
                {
                    retItem.Add(item);
                }
            }

            return retItem;
        }

        /// <summary>
        /// Gets all squadrounds for a given <paramref name="startDateTime"/>
        /// </summary>
        /// <param name="startDateTime">The <see cref="DateTime"/> to search for</param>
        /// <param name="range">The range of the round</param>
        /// <returns>All squadrounds, whose start datetime is equal to <paramref name="startDateTime"/></returns>
        public SquadRoundCollection GetSquadRounds(DateTime startDateTime, ShotgunRange range)
        {
            // Exact start date-time plus the same range Number.
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.StartTime.CompareTo(startDateTime) == 0 && item.ShotgunRange.Equals(range))
                {
                    retItem.Add(item);
                }
            }

            return retItem;
        }

        /// <summary>
        /// Matches on range Number through ShotgunRange.Equals, keeping list order.
        /// </summary>
        public SquadRoundCollection GetSquadRounds(ShotgunRange shotgunRange)
        {
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.ShotgunRange.Equals(shotgunRange))
                {
                    retItem.Add(item);
                }
            }

            return retItem;
        }

        /// <summary>
        /// Matches the Tag written by UpdateFormat with ordinal string equality, then orders the
        /// result by start time, so tags must be current for the lookup to find the intended
        /// rounds.
        /// </summary>
        public SquadRoundCollection GetSquadRounds(string tag)
        {
            SquadRoundCollection retItem = new SquadRoundCollection();

            foreach (var item in this)
            {
                if (item.Tag == tag)
                {
                    retItem.Add(item);
                }
            }

            retItem.SortByStartTime();

            return retItem;
        }

        /// <summary>
        /// Distinct competition days in first-seen order, compared with the days' own Equals; the
        /// result is not sorted.
        /// </summary>
        public IShotgunCompetitionDay[] GetShotgunCompetitionDays()
        {
            List<IShotgunCompetitionDay> retItem = new List<IShotgunCompetitionDay>();

            foreach (var item in this)
            {
                if (!retItem.Contains(item.ShotgunCompetitionDay))
                {
                    retItem.Add(item.ShotgunCompetitionDay);
                }
            }

            return retItem.ToArray();
        }

        /// <summary>
        /// Sorts by its <see cref="ShotgunRange"/>s
        /// </summary>
        public void SortByRange()
        {
            // List.Sort is not stable, so rounds on the same range may end up in any relative
            // order.
            Sort(delegate(ISquadRound a, ISquadRound b)
            {
                return a.ShotgunRange.CompareTo(b.ShotgunRange);
            });
        }

        /// <summary>
        /// Sorts by start time
        /// </summary>
        public void SortByStartTime()
        {
            // Orders by full start date-time; rounds with equal start times have no guaranteed
            // order.
            Sort(delegate(ISquadRound a, ISquadRound b)
            {
                return a.StartTime.CompareTo(b.StartTime);
            });
        }

        /// <summary>
        /// Gets the first <see cref="ISquadRound"/> that is shot on the specified <see cref="ShotgunRange"/>
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns>First <see cref="ISquadRound"/> shot on <paramref name="range"/></returns>
        public ISquadRound GetFirstSquadRoundOnRange(ShotgunRange range)
        {
            // Follows the current list order, so the result depends on any earlier sort; null when
            // no round uses the range.
            foreach (var item in this)
            {
                if (item.ShotgunRange.Equals(range))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Format used for competition phases
        /// </summary>
        public string FormatCompetition { get; private set; }

        /// <summary>
        /// Format used for shootoff and final phases
        /// </summary>
        public string FormatSoffFinal { get; private set; }

        /// <summary>
        /// Updates the formats of the squadround displayname.
        /// </summary>
        public void UpdateFormat()
        {
            // One flag per candidate key: index display alone, index with gender, index with main
            // shooter group short name, and both of those combined. A flag starts true and turns
            // false once two different squads produce the same key.
            bool uniqueSqiN = true;
            bool uniqueSqiNG = true;
            bool uniqueSqiNM = true;
            bool uniqueSqiNGM = true;

            // Each map remembers which squad first produced a key; further rounds of that same
            // squad leave the flag set, since the check is reference inequality.
            Dictionary<int, Structure.IRelay> uniqueSqiNRelay = new Dictionary<int, Structure.IRelay>();
            Dictionary<string, Structure.IRelay> uniqueSqiNGRelay = new Dictionary<string, Structure.IRelay>();
            Dictionary<string, Structure.IRelay> uniqueSqiNMRelay = new Dictionary<string, Structure.IRelay>();
            Dictionary<string, Structure.IRelay> uniqueSqiNGMRelay = new Dictionary<string, Structure.IRelay>();

            foreach (var sr in this)
            {
                // Shoot-off and final rounds are skipped, so they never affect which format is
                // chosen.
                if (!sr.Squad.Phase.IsShootOffPhase && !sr.Squad.Phase.IsFinalPhase)
                {
                    if (uniqueSqiN && uniqueSqiNRelay.ContainsKey(sr.Squad.IndexDisplay) &&
                        uniqueSqiNRelay[sr.Squad.IndexDisplay] != sr.Squad)
                        uniqueSqiN = false;
                    else if (!uniqueSqiNRelay.ContainsKey(sr.Squad.IndexDisplay))
                        uniqueSqiNRelay.Add(sr.Squad.IndexDisplay, sr.Squad);

                    // Key is the squad index plus the gender text, separated by a space, e.g.
                    // index 3 and gender G give "3 G".
                    string iNG = string.Format("{0} {1}", sr.Squad.Index, sr.Squad.Phase.ShootEvent.Gender);
                    if (uniqueSqiNG && uniqueSqiNGRelay.ContainsKey(iNG) &&
                        uniqueSqiNGRelay[iNG] != sr.Squad)
                        uniqueSqiNG = false;
                    else if (!uniqueSqiNGRelay.ContainsKey(iNG))
                        uniqueSqiNGRelay.Add(iNG, sr.Squad);

                    string iNM = string.Format("{0} {1}", sr.Squad.Index, sr.Squad.Phase.ShootEvent.MainShooterGroup.ShortName);
                    if (uniqueSqiNM && uniqueSqiNMRelay.ContainsKey(iNM) &&
                        uniqueSqiNMRelay[iNM] != sr.Squad)
                        uniqueSqiNM = false;
                    else if (!uniqueSqiNMRelay.ContainsKey(iNM))
                        uniqueSqiNMRelay.Add(iNM, sr.Squad);

                    // Joins the two previous keys, so the index appears twice in it.
                    string iNGM = string.Format("{0} {1}", iNG, iNM);
                    if (uniqueSqiNGM && uniqueSqiNGMRelay.ContainsKey(iNGM) &&
                        uniqueSqiNGMRelay[iNGM] != sr.Squad)
                        uniqueSqiNGM = false;
                    else if (!uniqueSqiNGMRelay.ContainsKey(iNGM))
                        uniqueSqiNGMRelay.Add(iNGM, sr.Squad);
                }
            }

            // Placeholders used by GetTag: {0} index display, {1} gender, {2} group short name,
            // {3} event code, {4} first letter of the phase type. FormatSoffFinal keeps "{4}{1}"
            // when the index alone is unique.
            FormatCompetition = "{0}";
            FormatSoffFinal = "{4}{1}";

            // The first unique key wins. With index display 7, "{0:#0} " gives "7 " and "{0:00}"
            // gives "07"; GetTag trims the trailing space. An empty collection leaves every flag
            // true and takes this branch.
            if (uniqueSqiN)
                FormatCompetition = "{0:#0} ";
            else if (uniqueSqiNG)
            {
                FormatCompetition = "{0:00}{1} ";
                FormatSoffFinal = "{4}{1}";
            }
            else if (uniqueSqiNM)
            {
                FormatCompetition = "{0:00}{2} ";
                FormatSoffFinal = "{4}{2}";
            }
            else if (uniqueSqiNGM)
            {
                FormatCompetition = "{0:00}{1}{2} ";
                FormatSoffFinal = "{4}{1}{2}";
            }
            else
            {
                // No combination separates the squads, so event code and phase letter go before
                // the index.
                FormatCompetition = "{3}{4} {0}";
                FormatSoffFinal = "{3}{4}";
            }

            //Update existing relays
            foreach (var sr in this)
            {
                // Every round, shoot-off and final ones included, has its tag rewritten with the
                // new formats.
                sr.Tag = GetTag(sr);
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <param name="sr">The SR.</param>
        public string GetTag(ISquadRound sr)
        {
            // Requires UpdateFormat to have run: until then both formats are null and
            // string.Format throws ArgumentNullException.
            IPhase phase = sr.Squad.Phase;
            IShootEvent se = phase.ShootEvent;
            // First character of the enum value's name.
            char pType = phase.PhaseType.ToString()[0];
            // Shoot-off and final phases use FormatSoffFinal, others FormatCompetition;
            // unreferenced arguments are ignored, and Trim drops the trailing space of the
            // competition formats.
            return string.Format(phase.IsShootOffPhase || phase.IsFinalPhase ? FormatSoffFinal : FormatCompetition,
                                     sr.Squad.IndexDisplay, se.Gender, se.MainShooterGroup.ShortName,
                                     se.EventCode, pType).Trim();
        }
    }
}
