/*
 * Readable names for the same numbers OrisPhase uses, from None 0 to Training 12.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum OrisPhaseDescription
    {
        None = 0,
        Final = 1,
        Elimination = 8,
        Qualification = 9,
        MedalCeremonie = 10,
        Draw = 11,
        Training = 12
    }
}
