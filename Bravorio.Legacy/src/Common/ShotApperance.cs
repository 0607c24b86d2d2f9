/*
 * Holds the drawing options for one shot symbol as plain settable properties. The constructor
 * gives every property a default except SymbolSize, which stays 0 until a caller sets it.
 */
namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// This class provides the default settings for the appearance of a shot
    /// </summary>
    public class ShotApperance : IShotAppearance
    {
        public ShotApperance()
        {
            this.ShotSymbol = ShotSymbol.Circle;
            this.ShowShotNumber = false;
            this.DrawArrow = false;
            this.DrawLineBetweenShots = false;
            this.FillColor = Color.DimGray;
            this.BorderColor = Color.Turquoise;
            this.NumberColor = Color.Black;
            this.NumberBackgroundColor = Color.Transparent;
        }

        public ShotSymbol ShotSymbol { get; set; }
        public bool ShowShotNumber { get; set; }
        public bool DrawArrow { get; set; }
        public bool DrawLineBetweenShots { get; set; }
        /// <summary>
        /// The constructor assigns no default here, so a new instance reports a size of 0.
        /// </summary>
        public int SymbolSize { get; set; }
        public Color FillColor { get; set; }
        public Color BorderColor { get; set; }
        public Color NumberColor { get; set; }
        public Color NumberBackgroundColor { get; set; }
    }
}
