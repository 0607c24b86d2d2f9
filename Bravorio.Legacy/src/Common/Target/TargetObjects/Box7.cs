/*
 * Parses a BOX value list into two corners and a fill color, normalizes the corners into a
 * rectangle, and fills it with an optional border at the offset and scale stored under SCALE.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// A filled rectangle of a target: BOX = x1, y1, x2, y2, color.
    /// </summary>
    public class Box7 : TargetObject
    {
        /// <summary>
        /// A box built without values fills black and has no border until its properties are set.
        /// </summary>
        public Box7()
        {
            FillColor = Color.Black;
            BorderColor = Color.Transparent;
        }

        public Box7(string valueString)
        {
            string[] values = valueString.Split(',');
            X1 = float.Parse(values[0], CultureInfo.InvariantCulture);
            Y1 = float.Parse(values[1], CultureInfo.InvariantCulture);
            X2 = float.Parse(values[2], CultureInfo.InvariantCulture);
            Y2 = float.Parse(values[3], CultureInfo.InvariantCulture);
            // Boxes read from a value list never get a border; the border color stays transparent.
            FillColor = GetColorFromString(values[4].Trim());
            BorderColor = Color.Transparent;
        }

        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
        public Color FillColor { get; set; }
        public Color BorderColor { get; set; }

        public override RectangleF Size
        {
            // Corners may come in any order: X1 10 and X2 4 give left 4 and width 6, so Draw never
            // works with a negative width.
            get { return RectangleF.FromLTRB(Math.Min(X1, X2), Math.Min(Y1, Y2), Math.Max(X1, X2), Math.Max(Y1, Y2)); }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            RectangleF size = Size;
            RectangleF r = new RectangleF(scale.dx + size.X * scale.scaleX, scale.dy + size.Y * scale.scaleY,
                size.Width * scale.scaleX, size.Height * scale.scaleY);
            // An alpha of zero means no fill; the border is drawn after the fill so it lies on
            // top.
            if (FillColor.A != 0)
                g.FillRectangle(DrawUtilCache.Instance.GetOrCreateBrush(GetFillColor(FillColor, grayStyle)), r);
            if (BorderColor.A != 0)
                g.DrawRectangle(DrawUtilCache.Instance.GetOrCreatePen(GetGrayStyleAdaptedColor(BorderColor, grayStyle)), r.X, r.Y, r.Width, r.Height);
        }
    }
}
