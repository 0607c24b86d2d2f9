namespace Bravorio.Legacy.Common
{
    /// <summary>
    /// The symbol a shot is drawn with on a target.
    /// </summary>
    public enum ShotSymbol
    {
        /// <summary>A circle of the caliber's size, a cross when that is too small to see.</summary>
        Automatic,
        Circle,
        Cross,
        ThinCross
    }
}
