/*
 * Parses an ELLIPSE value list into a center, two radii, a color and a fill flag, and draws the
 * ellipse either filled or as an outline at the offset and scale under SCALE.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// An ellipse of a target: ELLIPSE = x, y, x radius, y radius, color, filled (0 or 1).
    /// </summary>
    public class Ellipse7 : TargetObject
    {
        public Ellipse7(string valueString)
        {
            string[] values = valueString.Split(',');
            X = float.Parse(values[0], CultureInfo.InvariantCulture);
            Y = float.Parse(values[1], CultureInfo.InvariantCulture);
            RadiusX = float.Parse(values[2], CultureInfo.InvariantCulture);
            RadiusY = float.Parse(values[3], CultureInfo.InvariantCulture);
            Color = GetColorFromString(values[4].Trim());
            // The fill flag is optional; a missing sixth value, or anything other than 1 after
            // trimming, gives an outline.
            IsFilled = values.Length > 5 && values[5].Trim() == "1";
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float RadiusX { get; set; }
        public float RadiusY { get; set; }
        public Color Color { get; set; }
        public bool IsFilled { get; set; }

        public override RectangleF Size
        {
            // The box spans both radii around the center: center 20, 10 with radii 5 and 3 gives
            // left 15, top 7, width 10 and height 6.
            get { return new RectangleF(X - RadiusX, Y - RadiusY, 2 * RadiusX, 2 * RadiusY); }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            RectangleF r = new RectangleF(scale.dx + (X - RadiusX) * scale.scaleX, scale.dy + (Y - RadiusY) * scale.scaleY,
                2 * RadiusX * scale.scaleX, 2 * RadiusY * scale.scaleY);
            // A filled ellipse draws no outline and an outlined one no fill, both in the same
            // color.
            if (IsFilled)
                g.FillEllipse(DrawUtilCache.Instance.GetOrCreateBrush(GetFillColor(Color, grayStyle)), r);
            else
                g.DrawEllipse(DrawUtilCache.Instance.GetOrCreatePen(GetGrayStyleAdaptedColor(Color, grayStyle)), r);
        }
    }
}
