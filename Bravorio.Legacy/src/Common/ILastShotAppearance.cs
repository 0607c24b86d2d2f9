namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// How the last shot is drawn: its colour follows its score.
    /// </summary>
    public interface ILastShotAppearance : IShotAppearance
    {
        Color ColorInnerTen { get; }
        Color ColorTenOrBetter { get; }
        Color ColorNineOrBetter { get; }
        Color ColorLessThanNine { get; }
    }
}
