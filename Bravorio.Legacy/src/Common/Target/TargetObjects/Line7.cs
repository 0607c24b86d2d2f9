/*
 * Builds a line from a LINE value list or from explicit values, and draws it with a solid pen
 * whose width follows the drawing scale, at the offset and scale under SCALE.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// A line of a target: LINE = x1, y1, x2, y2, color, width (target units, at least one pixel).
    /// </summary>
    public class Line7 : TargetObject
    {
        public Line7(string valueString)
        {
            string[] values = valueString.Split(',');
            X1 = float.Parse(values[0], CultureInfo.InvariantCulture);
            Y1 = float.Parse(values[1], CultureInfo.InvariantCulture);
            X2 = float.Parse(values[2], CultureInfo.InvariantCulture);
            Y2 = float.Parse(values[3], CultureInfo.InvariantCulture);
            ForeColor = GetColorFromString(values[4].Trim());
            // The width is optional and defaults to one target unit.
            Width = values.Length > 5 ? float.Parse(values[5], CultureInfo.InvariantCulture) : 1;
        }

        public Line7(float x1, float y1, float x2, float y2, Color foreColor, float width)
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            ForeColor = foreColor;
            Width = width;
        }

        public float X1 { get; set; }
        public float Y1 { get; set; }
        public float X2 { get; set; }
        public float Y2 { get; set; }
        public Color ForeColor { get; set; }
        public float Width { get; set; }

        public override RectangleF Size
        {
            // The extent covers only the two end points; the pen width does not widen it.
            get { return RectangleF.FromLTRB(Math.Min(X1, X2), Math.Min(Y1, Y2), Math.Max(X1, X2), Math.Max(Y1, Y2)); }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            // Pen width is the target width times the uniform scale, never below one pixel: width
            // 0.5 at scale 4 gives 2 pixels, while width 0.1 at scale 4 gives 0.4, raised to 1, so
            // thin lines stay visible when zoomed out.
            Pen pen = DrawUtilCache.Instance.GetOrCreatePen(GetGrayStyleAdaptedColor(ForeColor, grayStyle), DashStyle.Solid,
                Math.Max(1.0f, Width * scale.scale));
            g.DrawLine(pen, scale.dx + X1 * scale.scaleX, scale.dy + Y1 * scale.scaleY,
                scale.dx + X2 * scale.scaleX, scale.dy + Y2 * scale.scaleY);
        }
    }
}
