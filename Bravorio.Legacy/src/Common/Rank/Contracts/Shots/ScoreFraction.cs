namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    /// <summary>
    /// How the scores of a shot group are divided (whole or decimal rings).
    /// </summary>
    public enum ScoreFraction
    {
    }
}
