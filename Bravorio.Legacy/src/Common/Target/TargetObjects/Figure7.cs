/*
 * Embeds another target of the container by its target code, shifted by an offset in target units;
 * both the extent and the drawing look the target up in the container each time they are needed,
 * so the referenced target may be read after this object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// Another target of the container drawn into this one at the same scale:
    /// FIGURE = target code, x offset, y offset.
    /// </summary>
    public class Figure7 : TargetObject
    {
        private Target7Container mTargetContainer;

        public Figure7(Target7Container targetContainer, string valueString)
        {
            mTargetContainer = targetContainer;
            string[] values = valueString.Split(',');
            TargetCode = int.Parse(values[0]);
            // With fewer than three values the offset stays at 0, 0.
            if (values.Length > 2)
            {
                X = float.Parse(values[1], CultureInfo.InvariantCulture);
                Y = float.Parse(values[2], CultureInfo.InvariantCulture);
            }
        }

        public int TargetCode { get; set; }
        public float X { get; set; }
        public float Y { get; set; }

        public override RectangleF Size
        {
            get
            {
                Target7 target = mTargetContainer.GetTarget(TargetCode);
                // An unknown target code gives an empty extent, and Draw then draws nothing.
                if (target == null)
                    return RectangleF.Empty;
                RectangleF size = target.Size;
                size.Offset(X, Y);
                return size;
            }
        }

        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            Target7 target = mTargetContainer.GetTarget(TargetCode);
            if (target == null)
                return;
            var scale = (Scales)properties["SCALE"];
            var figureScale = scale;
            // The offset is scaled like any other coordinate: dx 5, scaleX 2 and X 10 give a new
            // dx of 25.
            figureScale.dx += X * scale.scaleX;
            figureScale.dy += Y * scale.scaleY;
            properties["SCALE"] = figureScale;
            // ISFIGURE marks the embedded target as drawn as a figure; nested figures find it
            // already set, so only the outermost one removes it, and SCALE is restored for the
            // objects drawn after this one.
            bool isFigure = properties.Contains("ISFIGURE");
            properties["ISFIGURE"] = true;
            target.Draw(sender, g, properties);
            if (!isFigure)
                properties.Remove("ISFIGURE");
            properties["SCALE"] = scale;
        }
    }
}
