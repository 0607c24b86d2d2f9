/*
 * Settings used to draw shots on a target. ShotSymbol, SymbolSize and NumberColor can only be read
 * here, while the other settings can also be set.
 */
namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// How the shots are drawn on a target.
    /// </summary>
    public interface IShotAppearance
    {
        ShotSymbol ShotSymbol { get; }
        bool ShowShotNumber { get; set; }
        bool DrawArrow { get; set; }
        bool DrawLineBetweenShots { get; set; }
        int SymbolSize { get; }
        Color FillColor { get; set; }
        Color BorderColor { get; set; }
        Color NumberColor { get; }
        Color NumberBackgroundColor { get; set; }
    }
}
