/*
 * Builds a circle from a CIRCLE, FILLEDCIRCLE or DASHEDCIRCLE value list or from explicit values,
 * and draws it at the offset and scale under SCALE, with a fill and border chosen by its circle
 * type.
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
    /// A circle of a target: CIRCLE, FILLEDCIRCLE or DASHEDCIRCLE = x, y, radius, color. A
    /// default circle fills with FillColor (unless transparent) and draws its border.
    /// </summary>
    public class Circle7 : TargetObject
    {
        /// <summary>
        /// Used for plain CIRCLE entries.
        /// </summary>
        public Circle7(string valueString)
            : this(CircleType.Default, valueString)
        {
        }

        public Circle7(CircleType circleType, string valueString)
        {
            string[] values = valueString.Split(',');
            X = float.Parse(values[0], CultureInfo.InvariantCulture);
            Y = float.Parse(values[1], CultureInfo.InvariantCulture);
            Radius = float.Parse(values[2], CultureInfo.InvariantCulture);
            CircleType = circleType;
            BorderColor = GetColorFromString(values[3].Trim());
            // Only a filled circle takes the color as its fill; the other types read from a value
            // list start with a transparent fill, so a default circle from the ini file draws just
            // its outline.
            FillColor = circleType == CircleType.FilledCircle ? BorderColor : Color.Transparent;
        }

        /// <summary>
        /// The only way to give a default circle its own fill color as well as a border color.
        /// </summary>
        public Circle7(float x, float y, float radius, CircleType circleType, Color borderColor, Color fillColor)
        {
            X = x;
            Y = y;
            Radius = radius;
            CircleType = circleType;
            BorderColor = borderColor;
            FillColor = fillColor;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Radius { get; set; }
        public CircleType CircleType { get; set; }
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }

        public override RectangleF Size
        {
            get { return new RectangleF(X - Radius, Y - Radius, 2 * Radius, 2 * Radius); }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            RectangleF r = new RectangleF(scale.dx + (X - Radius) * scale.scaleX, scale.dy + (Y - Radius) * scale.scaleY,
                2 * Radius * scale.scaleX, 2 * Radius * scale.scaleY);
            // Filled and default circles are filled; dashed circles never are, whatever FillColor
            // holds.
            if (CircleType != CircleType.DashedCircle && FillColor.A != 0)
                g.FillEllipse(DrawUtilCache.Instance.GetOrCreateBrush(GetFillColor(FillColor, grayStyle)), r);
            // Filled circles draw no border, so a FILLEDCIRCLE is a solid disc in one color;
            // default circles get a solid one-pixel border and dashed circles a dashed one.
            if (CircleType != CircleType.FilledCircle && BorderColor.A != 0)
            {
                Pen pen = DrawUtilCache.Instance.GetOrCreatePen(GetGrayStyleAdaptedColor(BorderColor, grayStyle),
                    CircleType == CircleType.DashedCircle ? DashStyle.Dash : DashStyle.Solid, 1.0f);
                g.DrawEllipse(pen, r);
            }
        }
    }
}
