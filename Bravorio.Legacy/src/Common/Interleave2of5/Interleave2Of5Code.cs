using System;
using System.Collections;
using System.Drawing;

namespace Bravorio.Legacy.Common.Interleave2of5
{
    /// <summary>
    /// Draws one Interleaved 2 of 5 symbol: start, the digits in pairs (the first of a pair as
    /// bars, the second as the spaces between them), stop. A wide element is 2.5 narrow ones.
    /// </summary>
    public class Interleave2Of5Code : Drawable.IDrawable
    {
        private const float WIDE_NARROW_RATIO = 2.5f;
        private const float QUIET_ZONE = 10.0f;

        // wide (true) and narrow (false) elements of each digit
        private static readonly bool[][] sPatterns = new bool[][]
        {
            new bool[] { false, false, true, true, false },
            new bool[] { true, false, false, false, true },
            new bool[] { false, true, false, false, true },
            new bool[] { true, true, false, false, false },
            new bool[] { false, false, true, false, true },
            new bool[] { true, false, true, false, false },
            new bool[] { false, true, true, false, false },
            new bool[] { false, false, false, true, true },
            new bool[] { true, false, false, true, false },
            new bool[] { false, true, false, true, false }
        };

        private string code = string.Empty;

        /// <summary>
        /// Sets the digits to draw; with addCrc the two digits of Crc97 follow them, as the label
        /// shows. An odd number of digits gets a leading 0.
        /// </summary>
        public void SetCode(string digits, bool addCrc)
        {
            code = digits;
            if (addCrc)
                code += string.Format("{0:00}", Helper.Crc.Crc97(digits));
            if (code.Length % 2 == 1)
                code = "0" + code;
        }

        /// <summary>
        /// The bar (true) and space (false) widths in narrow units, from start to stop.
        /// </summary>
        private ArrayList GetElements()
        {
            ArrayList elements = new ArrayList();
            for (int i = 0; i < 4; i++)
                elements.Add(1.0f);
            for (int i = 0; i + 1 < code.Length; i += 2)
            {
                bool[] bars = sPatterns[code[i] - '0'];
                bool[] spaces = sPatterns[code[i + 1] - '0'];
                for (int j = 0; j < 5; j++)
                {
                    elements.Add(bars[j] ? WIDE_NARROW_RATIO : 1.0f);
                    elements.Add(spaces[j] ? WIDE_NARROW_RATIO : 1.0f);
                }
            }
            elements.Add(WIDE_NARROW_RATIO);
            elements.Add(1.0f);
            elements.Add(1.0f);
            return elements;
        }

        /// <summary>
        /// Draws the symbol into its band of "CLIP": band "INDEX_OF_DIGIT_STRING" of
        /// "NUMBER_OF_DIGIT_STRINGS" equal bands, one above the other.
        /// </summary>
        public void Draw(object sender, Graphics g, Hashtable properties)
        {
            RectangleF r = (RectangleF)properties["CLIP"];
            int count = properties.Contains("NUMBER_OF_DIGIT_STRINGS") ? (int)properties["NUMBER_OF_DIGIT_STRINGS"] : 1;
            int index = properties.Contains("INDEX_OF_DIGIT_STRING") ? (int)properties["INDEX_OF_DIGIT_STRING"] : 0;
            float bandHeight = r.Height / count;
            float gap = bandHeight * 0.1f;

            ArrayList elements = GetElements();
            float units = 2 * QUIET_ZONE;
            foreach (float e in elements)
                units += e;
            float narrow = r.Width / units;
            float x = r.X + QUIET_ZONE * narrow;
            float y = r.Y + index * bandHeight + gap;
            Brush brush = Brushes.Black;
            for (int i = 0; i < elements.Count; i++)
            {
                float width = (float)elements[i] * narrow;
                if (i % 2 == 0)
                    g.FillRectangle(brush, x, y, width, bandHeight - 2 * gap);
                x += width;
            }
        }
    }
}
