/*
 * Extends ShotApperance with four more colour properties named after score bands. The
 * parameterless constructor keeps the base defaults and sets all four colours to Gainsboro. The
 * other constructor copies the nine shared appearance properties from any IShotAppearance and
 * takes the four colours as arguments.
 */
namespace Bravorio.Legacy.Common
{
    using System.Drawing;

    /// <summary>
    /// This class provides settings for the shot apperance of one shot
    /// </summary>
    public class LastShotApperance : ShotApperance, ILastShotAppearance, IShotAppearance
    {
        public LastShotApperance()
        {
            ColorInnerTen = Color.Gainsboro;
            ColorTenOrBetter = Color.Gainsboro;
            ColorNineOrBetter = Color.Gainsboro;
            ColorLessThanNine = Color.Gainsboro;
        }

        /// <summary>
        /// The base constructor's defaults run first and are then overwritten by every
        /// IShotAppearance property, including SymbolSize, which the base constructor leaves at 0.
        /// A null shotAppearance throws on the first property read.
        /// </summary>
        public LastShotApperance(IShotAppearance shotAppearance, Color innerTen, Color tenOrBetter, Color nineOrBetter, Color lessThanNine)
        {
            this.BorderColor = shotAppearance.BorderColor;
            this.DrawArrow = shotAppearance.DrawArrow;
            this.DrawLineBetweenShots = shotAppearance.DrawLineBetweenShots;
            this.FillColor = shotAppearance.FillColor;
            this.NumberBackgroundColor = shotAppearance.NumberBackgroundColor;
            this.NumberColor = shotAppearance.NumberColor;
            this.ShotSymbol = shotAppearance.ShotSymbol;
            this.ShowShotNumber = shotAppearance.ShowShotNumber;
            this.SymbolSize = shotAppearance.SymbolSize;

            this.ColorInnerTen = innerTen;
            this.ColorTenOrBetter = tenOrBetter;
            this.ColorNineOrBetter = nineOrBetter;
            this.ColorLessThanNine = lessThanNine;
        }

        public Color ColorInnerTen { get; set; }
        public Color ColorTenOrBetter { get; set; }
        public Color ColorNineOrBetter { get; set; }
        public Color ColorLessThanNine { get; set; }
    }
}
