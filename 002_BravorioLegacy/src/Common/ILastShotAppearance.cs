namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// Darstellung des letzten Schusses mit den Farben je Wertungsbereich
    /// </summary>
    public interface ILastShotAppearance : IShotAppearance
    {
        Color ColorInnerTen { get; set; }
        Color ColorTenOrBetter { get; set; }
        Color ColorNineOrBetter { get; set; }
        Color ColorLessThanNine { get; set; }
    }
}
