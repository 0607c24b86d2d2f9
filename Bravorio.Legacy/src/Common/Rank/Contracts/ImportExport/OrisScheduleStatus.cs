/*
 * Schedule status codes with gaps in their numbering (no 3, 5, 8 or 10), so only the listed
 * integers map to a named member.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum OrisScheduleStatus
    {
        Planned = 1,

        Scheduled = 2,

        Running = 4,

        Unofficial = 6,

        Official = 7,

        Delayed = 9,

        /// <summary>The event is cancelled.</summary>
        Cancelled = 11,

        Protested = 12,

        ///<summary>The event is postponed.</summary>
        Postponed = 13,

        Rescheduled = 14,
    }
}
