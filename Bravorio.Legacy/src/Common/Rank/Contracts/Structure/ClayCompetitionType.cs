/*
 * Clay modes start at 1, so default(ClayCompetitionType) is 0 and has no name.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public enum ClayCompetitionType
    {
        Single = 1,
        Double = 2,
    }
}
