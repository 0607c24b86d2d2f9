/*
 * Reads three corner points and a color from a FILLEDTRIANGLE value list, reports their bounding
 * box, and fills the triangle at the offset and scale under SCALE.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using Bravorio.Legacy.Common.Helper;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// A filled triangle of a target: FILLEDTRIANGLE = x1, y1, x2, y2, x3, y3, color.
    /// </summary>
    public class FilledTriangle7 : TargetObject
    {
        private PointF[] mPoints = new PointF[3];

        public FilledTriangle7(string valueString)
        {
            string[] values = valueString.Split(',');
            // Values come in x, y pairs: point i uses values 2i and 2i+1, which makes the color
            // the seventh value.
            for (int i = 0; i < 3; i++)
                mPoints[i] = new PointF(float.Parse(values[2 * i], CultureInfo.InvariantCulture),
                    float.Parse(values[2 * i + 1], CultureInfo.InvariantCulture));
            Color = GetColorFromString(values[6].Trim());
        }

        public Color Color { get; set; }

        public override RectangleF Size
        {
            get
            {
                // Takes the minimum and maximum over all three corners: corners 0,0, 4,1 and 2,5
                // give left 0, top 0, right 4 and bottom 5.
                float left = Math.Min(mPoints[0].X, Math.Min(mPoints[1].X, mPoints[2].X));
                float top = Math.Min(mPoints[0].Y, Math.Min(mPoints[1].Y, mPoints[2].Y));
                float right = Math.Max(mPoints[0].X, Math.Max(mPoints[1].X, mPoints[2].X));
                float bottom = Math.Max(mPoints[0].Y, Math.Max(mPoints[1].Y, mPoints[2].Y));
                return RectangleF.FromLTRB(left, top, right, bottom);
            }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            var scale = (Scales)properties["SCALE"];
            bool grayStyle = properties.Contains("GrayStyle") && (bool)properties["GrayStyle"];
            PointF[] points = new PointF[3];
            // Each corner is mapped with the same offset and scale that the other target objects
            // use.
            for (int i = 0; i < 3; i++)
                points[i] = new PointF(scale.dx + mPoints[i].X * scale.scaleX, scale.dy + mPoints[i].Y * scale.scaleY);
            // Only the fill is drawn, with no outline.
            g.FillPolygon(DrawUtilCache.Instance.GetOrCreateBrush(GetFillColor(Color, grayStyle)), points);
        }
    }
}
