/*
 * Entry composition; Individual is 0 and therefore the default.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public enum Composition
    {
        /// <summary>Default</summary>
        Individual = 0,
        Team = 1,
    }
}
