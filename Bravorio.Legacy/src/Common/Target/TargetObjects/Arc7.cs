/*
 * Turns an ARC value list into numbers and a color, reports the square around the arc's whole
 * circle as its extent, and draws the arc with the offset and scale stored under SCALE in the
 * properties passed to Draw.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// An arc of a circle of a target: ARC = x, y, radius, start angle, sweep angle (degrees,
    /// clockwise from the x axis), color.
    /// </summary>
    public class Arc7 : TargetObject
    {
        public Arc7(string valueString)
        {
            // Values are split on commas only, so fewer than six parts throws
            // IndexOutOfRangeException; InvariantCulture makes the decimal separator a dot
            // whatever the machine's locale.
            string[] values = valueString.Split(',');
            X = float.Parse(values[0], CultureInfo.InvariantCulture);
            Y = float.Parse(values[1], CultureInfo.InvariantCulture);
            Radius = float.Parse(values[2], CultureInfo.InvariantCulture);
            StartAngle = float.Parse(values[3], CultureInfo.InvariantCulture);
            SweepAngle = float.Parse(values[4], CultureInfo.InvariantCulture);
            Color = GetColorFromString(values[5].Trim());
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Radius { get; set; }
        public float StartAngle { get; set; }
        public float SweepAngle { get; set; }
        public Color Color { get; set; }

        public override RectangleF Size
        {
            // Covers the full circle even when the sweep spans only part of it.
            get { return new RectangleF(X - Radius, Y - Radius, 2 * Radius, 2 * Radius); }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            float width = 2 * Radius * scale.scaleX;
            float height = 2 * Radius * scale.scaleY;
            // Skips arcs whose scaled box has no positive width or height, such as radius 0; with
            // Radius 10, X 50, scaleX 2 and dx 5 the left edge is 5 + 40 * 2 = 85 and the width
            // 40.
            if (width > 0 && height > 0)
                g.DrawArc(DrawUtilCache.Instance.GetOrCreatePen(GetGrayStyleAdaptedColor(Color, grayStyle)),
                    scale.dx + (X - Radius) * scale.scaleX, scale.dy + (Y - Radius) * scale.scaleY, width, height, StartAngle, SweepAngle);
        }
    }
}
