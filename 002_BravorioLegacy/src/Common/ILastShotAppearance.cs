namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// How the last shot is drawn: its colour follows its score.
    /// </summary>
    public interface ILastShotAppearance : IShotAppearance
    {
        Color ColorInnerTen { get; set; }
        Color ColorTenOrBetter { get; set; }
        Color ColorNineOrBetter { get; set; }
        Color ColorLessThanNine { get; set; }
    }
}
