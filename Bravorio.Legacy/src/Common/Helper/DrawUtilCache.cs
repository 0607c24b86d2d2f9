/*
 * Keeps one shared GDI+ pen, font, solid brush and centred string format for each distinct
 * setting, so drawing code can ask for them on every paint without building new objects. Pens and
 * fonts are filed under an XOR of their settings' hash codes. Each key holds a list, so settings
 * that hash alike still get their own object after a full field comparison. Every caller receives
 * the same instance, so changing or disposing a returned object affects all other users.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Bravorio.Legacy.Common.Helper
{
    public class DrawUtilCache
    {
        /// <summary>
        /// Created lazily on first access to Instance; the constructor is protected, so other code
        /// reaches the cache only through that property.
        /// </summary>
        private static DrawUtilCache sInstance = null;

        /// <summary>
        /// A list per hash key holds every pen or font whose combined hash matches, and the lookup
        /// then picks the exact match from that list.
        /// </summary>
        private Dictionary<int, List<Pen>> mPenLists;
        private Dictionary<int, List<Font>> mFontLists;
        private Dictionary<int, Brush> mBrushList;
        private StringFormat mStrFormat;

        public static DrawUtilCache Instance
        {
            get
            {
                if (sInstance == null)
                {
                    sInstance = new DrawUtilCache();
                }
                return sInstance;
            }
        }

        protected DrawUtilCache()
        {
            mPenLists = new Dictionary<int, List<Pen>>();
            mFontLists = new Dictionary<int, List<Font>>();
            mBrushList = new Dictionary<int, Brush>();
        }

        /// <summary>
        /// Builds the key from colour, dash style and width, adding the pattern array only when one
        /// is given; on a miss it creates and stores the pen, on a hit it scans the list for equal
        /// colour, style and width.
        /// </summary>
        public Pen GetOrCreatePen(Color color, DashStyle dashStyle, float[] dashPattern, float width)
        {
            Pen pen = null;
            int hashCode = color.GetHashCode() ^ dashStyle.GetHashCode() ^ width.GetHashCode();
            if (dashPattern != null)
            {
                // An array's hash follows its reference, not its values, so two arrays holding the
                // same numbers give different keys.
                hashCode = hashCode ^ dashPattern.GetHashCode();
            }
            List<Pen> pens;
            if (!mPenLists.TryGetValue(hashCode, out pens))
            {
                pens = new List<Pen>();
                pen = CreatePen(color, dashStyle, dashPattern, width);
                pens.Add(pen);
                mPenLists.Add(hashCode, pens);
            }
            else
            {
                foreach (Pen pen1 in pens)
                {
                    if (pen1.Color == color && pen1.DashStyle == dashStyle && pen1.Width == width)
                    {
                        // The pattern only matters for Custom style, and there it is compared
                        // element by element, a missing pattern standing for the default one.
                        if (pen1.DashStyle != DashStyle.Custom || pen1.DashPattern.SequenceEqual(dashPattern ?? new float[] { 6, 8 }))
                        {
                            pen = pen1;
                            break;
                        }
                    }
                }
                // No pen in the list matched, so the hash was shared by different settings, and
                // the new pen joins that list.
                if (pen == null)
                {
                    pen = CreatePen(color, dashStyle, dashPattern, width);
                    pens.Add(pen);
                }
            }

            return pen;
        }

        private static Pen CreatePen(Color color, DashStyle dashStyle, float[] dashPattern, float width)
        {
            Pen pen = new Pen(color, width);
            pen.DashStyle = dashStyle;
            if (dashStyle == DashStyle.Custom)
            {
                if (dashPattern == null)
                {
                    pen.DashPattern = new float[] { 6, 8 };
                }
                else
                {
                    pen.DashPattern = dashPattern;
                }
            }
            return pen;
        }

        public Pen GetOrCreatePen(Color color, DashStyle dashStyle, float width)
        {
            return GetOrCreatePen(color, dashStyle, null, width);
        }

        public Pen GetOrCreatePen(Color color)
        {
            return GetOrCreatePen(color, DashStyle.Solid, (float[])null, 1);
        }

        /// <summary>
        /// Sizes are in millimetres and narrowed to float; the match compares family name, float
        /// size and style, the same way the pen lookup does.
        /// </summary>
        public Font GetOrCreateFont(string familyName, double size, FontStyle fontStyle)
        {
            Font font = null;
            int hashCode = familyName.GetHashCode() ^ size.GetHashCode() ^ fontStyle.GetHashCode();
            List<Font> fonts;
            if (!mFontLists.TryGetValue(hashCode, out fonts))
            {
                font = new Font(familyName, (float)size, fontStyle, GraphicsUnit.Millimeter);
                mFontLists.Add(hashCode, new List<Font> {font});
            }
            else
            {
                foreach (Font font1 in fonts)
                {
                    if (font1.OriginalFontName == familyName && font1.Size == (float)size && font1.Style == fontStyle)
                    {
                        font = font1;
                        break;
                    }
                }
                if (font == null)
                {
                    font = new Font(familyName, (float)size, fontStyle, GraphicsUnit.Millimeter);
                    fonts.Add(font);
                }
            }
            return font;
        }

        public Brush GetOrCreateBrush(Color color)
        {
            // Brushes are keyed by the colour hash alone, one SolidBrush per key with no list
            // behind it.
            int hashCode = color.GetHashCode();
            Brush brush;
            if (!mBrushList.TryGetValue(hashCode, out brush))
            {
                brush = new SolidBrush(color);
                mBrushList.Add(hashCode, brush);
            }
            return brush;
        }

        /// <summary>
        /// Created once and reused; it centres text both horizontally and vertically in the layout
        /// rectangle.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            if (mStrFormat == null)
            {
                mStrFormat = new StringFormat();
                mStrFormat.Alignment = StringAlignment.Center;
                mStrFormat.LineAlignment = StringAlignment.Center;
            }
            return mStrFormat;
        }
    }
}
