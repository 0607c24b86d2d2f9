/*
 * Selects which shot score property, such as Score2 or Score3, is the default.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public enum DefaultScoringValuePropertyEnum
    {
        Score,
        SecondScore,
        SecondScore921,
        ThirdScore
    }
}
