/*
 * Log type codes for shots; the values skip numbers, so stored integers must match these exact
 * codes.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public enum ShotLogType
    {
        Undefined = 0,
        BestShot = 2,
        /// <summary>Shooting your own best shot</summary>
        OwnShot = 3,
        CrossShot = 10,
        DiagnosticLogEvent = 11,
        IllegalShot = 12,
        AdvanceShot = 17,
    }
}
