/*
 * Describes a text label on the target, drawn either once at a point or four times mirrored around
 * the scale's origin. The constructor parses a comma-separated string whose layout depends on
 * TextType and sets the coordinates, size, text and a white or black fore color. Size reports the
 * bounding rectangle covered by the label or its four copies. Draw scales the coordinates, sizes
 * an Arial font to the scaled height and passes each copy to DrawText, which centres the string
 * horizontally on its point.
 */
using System;
using System.Collections;
using System.Drawing;
using Bravorio.Legacy.Common.Helper;
using System.Globalization;

namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    ///  Type of text:
    ///         0: SINGLE TEXT
    ///         1: FOUR TIMES A TEXT, CENTER HORIZONTAL AND CENTER VERTIVAL  ( X ? X )
    ///                                                               ( ? X ? )
    ///         2: FOUR TIMES A TEXT, CENTER HORIZONTAL OR VERTICAL,     ( ? X ? )
    ///                               NON CENTER ON THE OTHER            ( X ? X )
    /// </summary>
    public class Text7 : TargetObject
    {
        /// <summary>
        /// These integer codes follow the numbering in the summary above; the constructor and Draw
        /// switch on the TextType enum instead.
        /// </summary>
        public const int cText = 0;
        public const int cTextXy = 1;
        public const int cTextHv = 2;

        #region constructors

        /// <summary>
        /// Create target text
        /// </summary>
        /// <param name="textType"></param>
        /// <param name="valueString"></param>
        public Text7(TextType textType, string valueString)
        {
            this.TextType = textType;
            // Each case reads a fixed number of fields, six for Text and five for the mirrored
            // types, so a shorter string throws IndexOutOfRangeException.
            String[] values = valueString.Split(',');

            // These defaults survive only for a type outside the three cases. TryParse writes 0 to
            // its out argument when parsing fails, so a malformed width or height becomes 0, not
            // 10.
            float locX = 0;
            float locY = 0;
            float width = 10;
            float height = 10;
            int color = 0;
            switch (textType)
            {
                case TextType.Text:
                    float.TryParse(values[0], NumberStyles.Any, CultureInfo.InvariantCulture, out locX);
                    float.TryParse(values[1], NumberStyles.Any, CultureInfo.InvariantCulture, out locY);
                    float.TryParse(values[2], NumberStyles.Any, CultureInfo.InvariantCulture, out width);
                    float.TryParse(values[3], NumberStyles.Any, CultureInfo.InvariantCulture, out height);
                    // The color code is parsed with the current culture and only decides between
                    // white and black below.
                    int.TryParse(values[4], out color);                    
                    this.Text = values[5].Trim();                    
                    break;
                // The mirrored types carry one offset used for both axes. For example, "3,2,2,1,A"
                // as TextXY places four copies of A at (±3,±3); as TextHV it places them at (±3,0)
                // and (0,±3).
                case TextType.TextXY:
                    float.TryParse(values[0], NumberStyles.Any, CultureInfo.InvariantCulture, out locX);
                    locY = locX;
                    float.TryParse(values[1], NumberStyles.Any, CultureInfo.InvariantCulture, out width);
                    float.TryParse(values[2], NumberStyles.Any, CultureInfo.InvariantCulture, out height);
                    int.TryParse(values[3], out color);                    
                    this.Text = values[4].Trim();                    
                    break;
                case TextType.TextHV:
                    float.TryParse(values[0], NumberStyles.Any, CultureInfo.InvariantCulture, out locX);
                    locY = locX;
                    float.TryParse(values[1], NumberStyles.Any, CultureInfo.InvariantCulture, out width);
                    float.TryParse(values[2], NumberStyles.Any, CultureInfo.InvariantCulture, out height);
                    int.TryParse(values[3], out color);                    
                    this.Text = values[4].Trim();                    
                    break;
                default:
                    break;
            }
            this.CoordinateX = locX;
            this.CoordinateY = locY;
            this.Width = width;
            this.Height = height;
            // A code of 0, including one that failed to parse, gives white; any other code gives
            // black.
            this.ForeColor = (color == 0 ? Color.White : Color.Black);
        }

        /// <summary>
        /// Create target text
        /// </summary>
        public Text7()
        {
        }
        #endregion

        public float CoordinateX { get; set; }
        public float CoordinateY { get; set; }

        /// <summary>
        /// Size in precise units
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// Hoehe in precise units
        /// </summary>
        public float Height { get; set; }

        public Color ForeColor { get; set; }
        public Color BackgroundColor { get; set; }
        public string Text { get; set; }
        public TextType TextType { get; set; }

        public override RectangleF Size
        {
            get
            {
                RectangleF retVal;
                //Info: see "DrawText" to get an idea of bounding rectangle
                if (this.TextType == TextType.Text)
                {
                    // For a single text, the rectangle is centered on the coordinate with the
                    // label's own width and height.
                    retVal = new RectangleF(this.CoordinateX - (this.Width / 2), this.CoordinateY - (this.Height / 2), this.Width, this.Height);
                }
                else
                {
                    // For the mirrored types, the rectangle spans both signs of each offset plus
                    // half the text size on each side. For example, offset 3 with width and height
                    // 2 gives (-4,-4) with size 8 by 8. It uses the full offset on both axes, so
                    // for TextHV it also covers the empty corners.
                    retVal = new RectangleF(-Math.Abs(this.CoordinateX) - this.Width / 2, -Math.Abs(this.CoordinateY) - this.Height / 2,
                        (2 * Math.Abs(this.CoordinateX)) + this.Width, (2 * Math.Abs(this.CoordinateY)) + this.Height);
                }

                return retVal;
            }
        }

        #region drawOnTarget method        
        /// <summary>
        /// The font must already be sized for the scaled height; h is that scaled height, and x and
        /// y are the point the text is centered on.
        /// </summary>
        private static void DrawText(Graphics g, string text, float x, float y, float h, Brush textBrush, Font font)
        {
            //only draw if h is larger than 4 (otherwise text would be fused
            if (h > 4)
            {
                //Note: Font is already adjusted
                var myWidth = g.MeasureString(text, font).Width;   //Width of text          

                //calculate topleft corner: //Note: MeasureString offers imprecise calculation for width and height, that's why we manipulate our own values
                var x0 = x - myWidth / 2;
                // The top edge is placed h/1.75 above the point instead of using the measured
                // height; for h = 10 the string starts about 5.71 units above y, slightly more
                // than half the height.
                var y0 = y - h / 1.75F;
                g.DrawString(text, font, textBrush, x0, y0);
            }
        }
        /// <summary>
        /// Create Target object text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="g"></param>
        /// <param name="properties"></param>
        public override void Draw(object sender, Graphics g, Hashtable properties)
        {
            // The properties table must supply a Scales value under "SCALE"; "GrayStyle" is
            // optional and defaults to false when absent.
            var scale = (Scales)properties["SCALE"];

            //Get Graystyle:
            bool grayStyle = false;
            if (properties.Contains("GrayStyle"))
            {
                grayStyle = (bool)properties["GrayStyle"];
            }

            // Coordinates scale per axis while the height uses the single scale factor; the
            // scale's dx and dy are added below as the drawing origin.
            var myX = this.CoordinateX * scale.scaleX;
            var myY = this.CoordinateY * scale.scaleY;
            var myHeight = this.Height * scale.scale;
            // In gray style a white fore color becomes black; every other color passes through
            // unchanged.
            var brush = DrawUtilCache.Instance.GetOrCreateBrush(TargetObject.GetGrayStyleAdaptedColor(this.ForeColor, grayStyle));

            //Font: Auto adjust font size (0.8 is factor for 80%)
            if (myHeight > 0) //calculate only if this makes sense
            {
                // The font size is 80% of the scaled height, converted by 96/DpiY; at 96 DPI a
                // scaled height of 10 gives an 8-point font. The using block disposes the font
                // after all copies are drawn.
                using (var myfont = new System.Drawing.Font("Arial", myHeight * 0.8F * 96 / g.DpiY))
                {
                    switch (this.TextType)
                    {
                        case TextType.Text:
                            DrawText(g, this.Text, scale.dx + myX, scale.dy + myY, myHeight, brush, myfont);
                            break;
                        case TextType.TextXY:
                            // TextXY draws at the four diagonal mirror points (±x, ±y) around the
                            // origin.
                            DrawText(g, this.Text, scale.dx + myX, scale.dy + myY, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx + myX, scale.dy - myY, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx - myX, scale.dy + myY, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx - myX, scale.dy - myY, myHeight, brush, myfont);
                            break;
                        case TextType.TextHV:
                            // TextHV draws on the axes through the origin: at ±x on the horizontal
                            // line and at ±y on the vertical line.
                            DrawText(g, this.Text, scale.dx + myX, scale.dy, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx - myX, scale.dy, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx, scale.dy + myY, myHeight, brush, myfont);
                            DrawText(g, this.Text, scale.dx, scale.dy - myY, myHeight, brush, myfont);
                            break;                    
                        default:
                            break;
                    }
                }
            }
        }


        #endregion        
    }
}
