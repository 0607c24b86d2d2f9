/*
 * Each member has the same value as its OrisPhaseDescription counterpart: 0, 1 and 8 to 12. A cast
 * between the two enums therefore keeps the meaning.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum OrisPhase
    {
        /// <summary>Undefined</summary>
        _0 = 0,

        /// <summary>Final</summary>
        _1 = 1,

        /// <summary>Elimination</summary>
        _8 = 8,

        /// <summary>Qualifing</summary>
        _9 = 9,

        /// <summary>Medal ceremony</summary>
        _M = 10,

        /// <summary>Draw</summary>
        _N = 11,

        /// <summary>Training</summary>
        _T = 12,
    }
}
