/*
 * How shots are fired; Sighting is 0, so it is the default.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public enum FireKind
    {
        /// <summary>Default</summary>
        Sighting = 0,
        SingleShot = 1,
        Series = 2,
    }
}
