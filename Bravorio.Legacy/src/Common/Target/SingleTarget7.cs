/*
 * Renders one shooting target with its shots into a GDI+ Graphics, either onto a caller's surface
 * through Draw or onto a new bitmap through GetTargetPicture. Draw reads the clip rectangle from
 * the property table. It then adds a Scales entry built from Zoom and the Dx/Dy offsets, plus
 * PaperFeed and GrayStyle, and the helpers and drawable objects it calls read these entries back
 * from the same table. Painting runs in a fixed order: target face, sighter triangle, ruler,
 * shots, border texts, and last a translucent status overlay. One Line7 instance is kept and
 * reused for the ruler lines, and the appearance and border text objects are created lazily by
 * their properties.
 */
using System;
using System.Collections;
using System.Drawing;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Target.BorderTexts;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.Common.Target.TargetObjects;

namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// Stellt ein 50 Meter oder 10 Meter Target dar.
    /// </summary>
    public class SingleTarget7 : IDrawable
    {
        #region Variablendefinition
        /// <summary>
        /// Alpha source for the disabled overlay. PaintStatusColor halves it, so a disabled target
        /// without a status colour is covered by light gray at alpha 85.
        /// </summary>
        private const int cSaettigung = 170;
        /// <summary>
        /// Reused by PaintWhiteBlackLine for every ruler segment instead of allocating one per
        /// segment; it is created on first use.
        /// </summary>
        private Line7 mLine;
        /// <summary>
        /// Backing fields for the appearance properties below; a null value makes the next read
        /// create a default group.
        /// </summary>
        private IShotAppearance mAppereanceSightingShots;
        private IShotAppearance mAppereanceCompetitionShots;
        private ILastShotAppearance mAppereanceLastShot;
        /// <summary>
        /// Draw paints border texts only when this field is non-null; the BorderTexts getter fills
        /// it when read.
        /// </summary>
        private BorderTexts.BorderTexts mBorderTexts;
        #endregion

        #region Allgemeine Methoden
        /// <summary>
        /// Konstruktor der Klasse SingleTarget.
        /// </summary>

        public SingleTarget7()
        {
            // A fresh instance is enabled, has no status tint and draws at scale 1.
            Enabled = true;
            StatusColor = Color.Transparent;
            Zoom = 1;
        }

        /// <summary>
        /// Malt das Dreieck welches anzeigt, daß der letzte Schuss ein Probeschuss war.
        /// </summary>
        ///<param name="g">Grafik-Objekt</param>
        ///<param name="rect">Ausmaß des Dreiecks</param>
        internal void PaintSighterTriangle(Graphics g, RectangleF rect)
        {
            if (SighterTriangle)
            {
                // The triangle's leg is a third of the shorter side of rect. Rows run from
                // cornerValue up to the width, and each row ends at the right edge while starting
                // one pixel further right, which yields a right triangle in the top right corner.
                // Example: a 300 by 150 rect gives a leg of 50 and cornerValue 250, so row 0 spans
                // 50 pixels and row 49 spans 1.
                int cornerValue = (int)rect.Width - (int)(Math.Min(rect.Width, rect.Height) / 3f);
                for (int y = cornerValue; y < rect.Width; y++)
                {
                    int x = (int)(y + rect.X);
                    g.FillRectangle(Brushes.Gray, x, y - cornerValue, (int)(rect.Width - y), 1);
                }
            }
        }

        /// <summary>
        /// Malt eine weiss -schwarze Linie.
        /// </summary>
        /// 
        /// <param name="g">Grafik-Objekt</param>
        /// <param name="properties">Setzt Grafik Eigenschaften</param>
        /// <param name="x1">X-Koordinate des 1. Punktes</param>
        /// <param name="y1">Y-Koordinate des 1. Punktes</param>
        /// <param name="x2">X-Koordinate des 2. Punktes</param>
        /// <param name="y2">Y-Koordinate des 2. Punktes</param>
        private void PaintWhiteBlackLine(Graphics g, Hashtable properties, int x1, int y1, int x2, int y2)
        {
            // For a vertical line the white copy is shifted one unit in x, and for a horizontal
            // line one unit in y, so it shows beside the black line drawn afterwards on the exact
            // coordinates. A diagonal line gets no shift, and the black line covers the white one.
            int x1Diff = x1 == x2 ? 1 : 0;
            int y1Diff = y1 == y2 ? 1 : 0;
            if (mLine == null)
            {
                // Created once; its coordinates and colour are overwritten on every call, so
                // nothing from the previous segment carries over.
                mLine = new Line7(0, 0, 0, 0, Color.White, 1);
            }
            mLine.X1 = x1 + x1Diff;
            mLine.Y1 = y1 + y1Diff;
            mLine.X2 = x2 + x1Diff;
            mLine.Y2 = y2 + y1Diff;
            mLine.ForeColor = Color.White;
            mLine.Draw(this, g, properties);
            mLine.X1 = x1;
            mLine.Y1 = y1;
            mLine.X2 = x2;
            mLine.Y2 = y2;
            mLine.ForeColor = Color.Black;
            mLine.Draw(this, g, properties);
        }

        /// <summary>
        /// Zeichnet ein Messlineal (Rastergitter).
        /// </summary>
        /// 
        /// <param name="g">Grafik-Objekt</param>
        /// <param name="properties">Setzt Grafik Eigenschaften</param>
        private void PaintRuler(Graphics g, Hashtable properties)
        {
            if (RulerVisible)
            {
                // Both axes span -10000 to 10000 in the coordinates handed to Line7.
                int ruler = 10000;
                //Linien ziehen
                PaintWhiteBlackLine(g, properties, -ruler, 0, ruler, 0);
                PaintWhiteBlackLine(g, properties, 0, -ruler, 0, ruler);
                // Minor ticks come every 100 with half-length 20, middle ticks every 500 with
                // half-length 40, and major ticks every 1000 with half-length 100. The passes
                // overlap, so at each multiple of 1000 all three ticks are drawn and the longest
                // shows. Each axis gets 201 + 41 + 21 = 263 tick lines.
                for (int i = -ruler; i <= ruler; i += 100)
                {
                    PaintWhiteBlackLine(g, properties, i, -20, i, 20);
                }
                for (int i = -ruler; i <= ruler; i += 500)
                {
                    PaintWhiteBlackLine(g, properties, i, -40, i, 40);
                }
                for (int i = -ruler; i <= ruler; i += 1000)
                {
                    PaintWhiteBlackLine(g, properties, i, -100, i, 100);
                }
                // The same three tick passes on the vertical axis, drawn as short horizontal
                // lines.
                for (int i = -ruler; i <= ruler; i += 100)
                {
                    PaintWhiteBlackLine(g, properties, -20, i, 20, i);
                }
                for (int i = -ruler; i <= ruler; i += 500)
                {
                    PaintWhiteBlackLine(g, properties, -40, i, 40, i);
                }
                for (int i = -ruler; i <= ruler; i += 1000)
                {
                    PaintWhiteBlackLine(g, properties, -100, i, 100, i);
                }
            }
        }

        /// <summary>
        /// Malt das die Status-Farbe.
        /// </summary>
        ///<param name="g">Grafik-Objekt</param>
        ///<param name="rect">Bereich um den Anzeigen mit Farbe zu versehen</param>
        ///<param name="separatorColor">Trenn-Farbe Zwischen Targets</param>
        private void PaintStatusColor(Graphics g, RectangleF rect, Color separatorColor, int saettingung)
        {
            // An enabled target without a status colour gets no overlay. A set StatusColor takes
            // precedence over the disabled tint and is drawn at alpha 70. Only a disabled target
            // without a status colour gets separatorColor at alpha saettingung / 2.
            if (StatusColor != Color.Transparent || !Enabled)
            {
                //Netter transparenter Effekt
                int alpha = 70;
                SolidBrush brush;
                if (StatusColor != Color.Transparent)
                {
                    brush = new SolidBrush(Color.FromArgb(alpha, StatusColor));
                }
                else
                {
                    brush = new SolidBrush(Color.FromArgb(saettingung / 2, separatorColor));
                }
                g.FillRectangle(brush, rect);
                // The brush is created on each call and disposed right after the fill.
                brush.Dispose();
            }
        }

        /// <summary>
        /// Malt einen Treffer.
        /// </summary>
        /// 
        /// <param name="g">Grafik-Objekt</param>
        /// <param name="properties">Setzt Grafik Eigenschaften</param>
        /// <param name="fillColor">Ausfüll-Farbe des Kreuzes</param>
        /// <param name="borderColor">Rahmen-Farbe des Kreuzes</param>
        /// <param name="sx">X-Koordinate des Schusses</param>
        /// <param name="sy">Y-Koordinate des Schusses</param>
        /// <param name="d">Länge des Kreuzes</param>
        /// <param name="b">Halbe Breite des Kreuzes</param>
        private void PaintShotCross(Graphics g, Hashtable properties, Color fillColor, Color borderColor, float sx, float sy, double d, double b)
        {
            // The cross is built from two bars centred on the shot: a horizontal one 2d wide and
            // 2b high, and a vertical one 2b wide and 2d high. Example: d 8 and b 2 give bars of
            // 16 by 4 and 4 by 16.
            Box7 box;
            box = new Box7();
            box.X1 = (float)(sx - d);
            box.Y1 = (float)(sy - b);
            box.X2 = (float)(sx + d);
            box.Y2 = (float)(sy + b);
            box.FillColor = fillColor;
            box.BorderColor = borderColor;
            box.Draw(this, g, properties);
            box = new Box7();
            box.X1 = (float)(sx - b);
            box.Y1 = (float)(sy - d);
            box.X2 = (float)(sx + b);
            box.Y2 = (float)(sy + d);
            box.FillColor = fillColor;
            box.BorderColor = borderColor;
            box.Draw(this, g, properties);
            // The third box repaints the horizontal bar's interior, one unit inside its border and
            // without a border of its own. It covers the vertical bar's edges where they cross it,
            // so the outline reads as a single cross.
            box = new Box7();
            box.X1 = (float)(sx - d + 1);
            box.Y1 = (float)(sy - b + 1);
            box.X2 = (float)(sx + d - 1);
            box.Y2 = (float)(sy + b - 1);
            box.FillColor = fillColor;
            box.BorderColor = Color.Transparent;
            box.Draw(this, g, properties);
        }

        /// <summary>
        /// Malt die Schüsse.
        /// </summary>
        /// 
        /// <param name="g">Grafik-Objekt</param>
        /// <param name="properties">Setzt Grafik Eigenschaften</param>
        private void PaintShots(Graphics g, Hashtable properties)
        {
            if (Shots != null)
            {
                // Painted shots are stacked vertically, one step of PaperFeed * 10 each. The stack
                // starts half the group's count of steps above the origin, which centres it.
                // Example: 4 shots with PaperFeed 2 give offsets 40, 20, 0 and -20.
                int shootcount = Shots.Count;
                float sy;
                sy = (float)((shootcount / 2f) * (PaperFeed * 10));
                float sold = 0;
                float told = 0;
                int diff = 0;
                if (shootcount > 1)
                {
                    // Uses integer division: 4 shots give 150 / 3 = 50. With one shot or none,
                    // diff stays 0 and no division by zero occurs.
                    diff = 150 / (shootcount - 1);
                }
                int saettigung = 255;
                // Connecting lines are dropped for the whole group as soon as any shot in it is an
                // advance shot.
                bool paintLine = true;
                //Beginnt eine neue Serie?
                foreach (IShot7 shot in Shots)
                {
                    if (shot.IsAdvanceShot)
                    {
                        paintLine = false;
                        break;
                    }
                }

                for (int j = 0; j < shootcount; j++)
                {
                    IShot7 shot = Shots[j];
                    // Hidden shots, overtime shots and shots with invalid coordinates are skipped
                    // entirely. They neither advance the vertical offset nor become the start
                    // point of the next connecting line.
                    if (shot.Show && !shot.IsOverTime && !(shot.InvalidCoordinates))
                    {
                        // Nutze aktuelle Einstellungen
                        Color farb = Color.Empty;
                        IShotAppearance appearance;
                        // The last entry of the group always uses the last-shot appearance, even
                        // when it is a sighter. Its colour is picked from its score: inner ten
                        // first, then 10 or more, then 9 or more, otherwise below nine. Example: a
                        // score of 9 that is not an inner ten picks ColorNineOrBetter.
                        if (j == Shots.Count - 1)
                        {
                            appearance = AppereanceLastShot;
                            if (shot.IsInnerTen)
                            {
                                farb = AppereanceLastShot.ColorInnerTen;
                            }
                            else if (shot.Score >= 10)
                            {
                                farb = AppereanceLastShot.ColorTenOrBetter;
                            }
                            else if (shot.Score >= 9)
                            {
                                farb = AppereanceLastShot.ColorNineOrBetter;
                            }
                            else
                            {
                                farb = AppereanceLastShot.ColorLessThanNine;
                            }
                        }
                        else if (Shots[j].IsSighter)
                        {
                            appearance = AppereanceSightingShots;
                        }
                        else
                        {
                            appearance = AppereanceCompetitionShots;
                        }
                        appearance = appearance ?? new ShotApperance();
                          

                        // Stellt die Durchmessern eines Kreises fest 
                        float radius;
                        // An explicit symbol gets a fixed radius of 12 divided by the current
                        // scale, e.g. 6 at Zoom 2. SCALE must already be in properties, which Draw
                        // ensures. Automatic derives the radius from the caliber, so 0.004 gives
                        // 20, and uses 22.5 when no positive caliber is set.
                        if (appearance.ShotSymbol != ShotSymbol.Automatic)
                        {
                            //Überschreibe Schusseinstellungen mit gegebenen Werten
                            radius =
                                (float)
                                    (12 / (
                                        (Scales)
                                            properties[
                                                "SCALE"]
                                        ).scale);
                        }
                        else
                        {
                            if (shot.Caliber > 0)
                            {
                                radius =
                                    5000 *
                                    (float)shot.
                                        Caliber;
                            }
                            else
                            {
                                radius = 22.5f;
                            }
                        }

                        // Alpha for fill and border is 255 plus j * diff, clamped to 50..255.
                        // Example with diff 50: j 2 gives 355, which is clamped to 255.
                        int val = saettigung + (j * diff);
                        if (val < 50)
                        {
                            val = 50;
                        }
                        else if (val > 255)
                        {
                            val = 255;
                        }

                        // Only the last shot has a score colour; every other shot takes the
                        // appearance fill colour. Both cases get the alpha computed above.
                        if (farb == Color.Empty)
                        {
                            farb = Color.FromArgb(val, appearance.FillColor);
                        }
                        else
                        {
                            farb = Color.FromArgb(val, farb);
                        }
                        
                        Color border = Color.FromArgb(val, appearance.BorderColor);
                        // Shot coordinates are multiplied by ten and Y is negated; sy1 then adds
                        // the current paper feed offset.
                        float sx =
                            (float)
                                shot.CoordinateX * 10;
                        float ry =
                            -(float)shot.CoordinateY * 10;
                        float sy1 = ry + sy;
                        // Dies ist notwendig um die nächste Position zu berechnen
                        sy = sy - (float)(PaperFeed * 10);

                        //Weil sonst bei schlechter Zeichnungsauflösung
                        //die Treffer nichtmehr gezeichnet werden können.
                        double constant =
                            8 /
                            ((Scales)
                                properties["SCALE"]).scale;

                        // constant is 8 / scale. For Automatic, a radius above it draws a circle
                        // and a radius below it draws a cross. Example at scale 1: radius 20
                        // exceeds 8 and gives a circle.
                        if (appearance.ShotSymbol == ShotSymbol.Circle || appearance.ShotSymbol == ShotSymbol.Automatic)
                        {
                            if (appearance.ShotSymbol == ShotSymbol.Automatic && radius > constant)
                            {
                                PaintShotCircle(g,
                                                properties,
                                                radius,
                                                ref farb,
                                                ref border, sx, sy1);
                            }
                            // The Circle symbol is drawn as a circle whatever the radius.
                            if (appearance.ShotSymbol != ShotSymbol.Automatic)
                            {
                                PaintShotCircle(g,
                                                properties, radius, ref farb, ref border, sx, sy1);
                            }
                        }

                        if ((paintLine) && (appearance.DrawLineBetweenShots))
                        {
                            // A line runs from the previous painted shot to this one in this
                            // shot's colour. The first painted shot has no predecessor because
                            // sold and told start at 0, and a predecessor lying exactly at 0,0 is
                            // handled the same way.
                            if ((sold != 0) || (told != 0))
                            {
                                Line7 line = new Line7(sold,
                                                       told,
                                                       sx,
                                                       sy1, farb, 1);
                                line.Draw(this, g, properties);
                            }
                        }

                        // Wenn ausstehend ein Kreuz malen, ansonsten einen Kreis in der Farbe mit Kreisnummer
                        if ((appearance.ShotSymbol == ShotSymbol.Cross) || (appearance.ShotSymbol == ShotSymbol.ThinCross) ||
                            ((appearance.ShotSymbol == ShotSymbol.Automatic) &&
                             (radius < constant)))
                        {
                            // For Cross the half-width is constant / 4, which equals 2 / scale.
                            // ThinCross lengthens the arms to 24 / scale and keeps the half-width
                            // at 24 / 12 / scale = 2 / scale. Example at scale 1: Cross arms are
                            // ±8 by ±2, ThinCross arms ±24 by ±2.
                            double dd = constant / 4d;
                            if (appearance.ShotSymbol == ShotSymbol.ThinCross)
                            {
                                constant = 24 /
                                           ((Scales)
                                               properties[
                                                   "SCALE"]).scale;
                                dd = constant / 12;
                            }
                            PaintShotCross(g,
                                           properties,
                                           farb,
                                           border, sx,
                                           sy1,
                                           constant,
                                           dd);
                        }
                        // Numbers are drawn after circle, line and cross, so they lie on top of
                        // them. The text box sits at the shot position with width and height equal
                        // to the radius, and a shot whose Number is 0 or less gets no label.
                        if (shot.Number > 0)
                        {
                            if (appearance.ShowShotNumber)
                            {
                                Text7 text = new Text7();
                                text.CoordinateX = (float)sx;
                                text.CoordinateY = (float)sy1;
                                text.Width = radius;
                                text.Height = radius;
                                text.Text = (string) shot.NumberText;
                                text.ForeColor =
                                    appearance.NumberColor;
                                text.BackgroundColor =
                                    appearance.NumberBackgroundColor;
                                text.Draw(this, g, properties);
                            }
                        }
                        // The painted position becomes the start of the next connecting line.
                        told = sy1;
                        sold = sx;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the same circle twice with the same colours, first as CircleType.Default and then
        /// as FilledCircle. The colours are passed by reference but not changed here.
        /// </summary>
        private void PaintShotCircle(Graphics g, Hashtable properties, float radius, ref Color fillColor, ref Color borderColor, float sx, float sy)
        {
            Circle7 circle = new Circle7(sx,
                                         sy,
                                         radius,
                                         CircleType.Default,
                                         borderColor,
                                         fillColor);
            circle.Draw(this, g,
                        properties);
            //Aus Effektgründen(als Besipiel bei MST-Ansicht) soll die Blackfläche in Transparenten farben gemalt werden.
            circle.CircleType = CircleType.FilledCircle;
            circle.Draw(this, g,
                        properties);
        }
        #endregion

        #region IDrawable Member

        /// <summary>
        /// Zeichnet das Target.
        /// </summary>
        /// 
        /// <param name="g">Grafik-Objekt</param>
        /// <param name="properties">Setzt Grafik Eigenschaften</param>
        public void Draw(object sender, Graphics g, Hashtable properties)
        {
            // properties must hold a RectangleF under CLIP; unboxing a missing entry throws.
            RectangleF clip = (RectangleF) (properties["CLIP"]);
            RectangleF zielRect = new RectangleF(clip.Left,
                                                 clip.Top,
                                                 clip.Width,
                                                 clip.Height);

            // Muss target gezeichnet werden?
            if ((Target7 != null) && (zielRect.Width > 0) && (zielRect.Height > 0))
            {
                // Without a Target7, or with a clip of zero width or height, nothing is drawn, not
                // even the overlay. The centre is the clip centre shifted by Dx and Dy in units of
                // the clip size. Example: left 0, width 400 and Dx 0.25 give 0 + 400 * 1.5 / 2 =
                // 300; Dx 0 gives 200.
                Scales scale = new Scales();
                scale.dx = zielRect.Left + zielRect.Width*(1 + (2*(float) Dx)) / 2;
                scale.dy = zielRect.Top + zielRect.Height * (1 + (2 * (float)Dy)) / 2;
                scale.scale = (float) Zoom;
                scale.scaleX = (float) Zoom;
                scale.scaleY = (float) Zoom;
                // Hashtable.Add throws when a key already exists. Each Draw call therefore needs a
                // table without SCALE, PaperFeed and GrayStyle, and GetTargetPicture builds a
                // fresh one every time.
                properties.Add("SCALE", scale);
                properties.Add("PaperFeed", PaperFeed);
                properties.Add("GrayStyle", GrayStyle);
                // HideTarget skips the face, triangle, ruler and shots, but the border texts and
                // status overlay are still drawn.
                if (!HideTarget)
                {
                    // Am Anfang Target malen
                    Target7.Draw(this, g, properties);

                    PaintSighterTriangle(g, zielRect);
                    PaintRuler(g, properties);

                    PaintShots(g, properties);
                }
                // Reads the field, not the property. Border texts are drawn only after one was
                // assigned or the getter created one, and they receive the caller's sender instead
                // of this.
                if (mBorderTexts != null)
                {
                    mBorderTexts.Draw(sender, g, properties);
                }

                // Drawn last, so the translucent overlay covers everything. An enabled target
                // passes Transparent here, and then PaintStatusColor can only use StatusColor.
                PaintStatusColor(g,
                                 zielRect,
                                 Enabled
                                     ?
                                         Color.
                                         Transparent
                                     :
                                         Color.
                                         LightGray, cSaettigung);
            }
        }

        public Bitmap GetTargetPicture(SizeF size, float resolution)
        {
            // The size is truncated to whole pixels. The returned bitmap belongs to the caller,
            // while the Graphics is released before returning.
            Bitmap nFKarte = new Bitmap((int)size.Width, (int)size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            nFKarte.SetResolution(resolution, resolution);
            Graphics g = Graphics.FromImage(nFKarte);
            g.Clear(Color.White);

            Hashtable prop = new Hashtable();
            RectangleF rectangle = new RectangleF(0, 0, size.Width, size.Height);
            // The CLIP entry read by Draw and the Graphics clip both cover the whole bitmap.
            prop.Add("CLIP", rectangle);
            g.SetClip(rectangle);

            ((IDrawable)this).Draw(this, g, prop);
            g.Dispose();
            return nFKarte;
        }

        /// <summary>
        /// Never returns null: an unset or null-assigned value is replaced on the next read by a
        /// default ShotConfigGroup, which is then kept.
        /// </summary>
        public IShotAppearance AppereanceSightingShots
        {
            get
            {
                if (mAppereanceSightingShots == null)
                {
                    mAppereanceSightingShots = new ShotConfigGroup();
                }
                return mAppereanceSightingShots;
            }
            set { mAppereanceSightingShots = value; }
        }

        /// <summary>
        /// Same lazy default as the sighting appearance, kept in its own field, so each group is
        /// configured independently.
        /// </summary>
        public IShotAppearance AppereanceCompetitionShots
        {
            get
            {
                if (mAppereanceCompetitionShots == null)
                {
                    mAppereanceCompetitionShots = new ShotConfigGroup();
                }
                return mAppereanceCompetitionShots;
            }
            set { mAppereanceCompetitionShots = value; }
        }

        /// <summary>
        /// Lazily creates a LastShotConfigGroup, which supplies the score colours PaintShots uses
        /// for the last shot.
        /// </summary>
        public ILastShotAppearance AppereanceLastShot
        {
            get
            {
                if (mAppereanceLastShot == null)
                {
                    mAppereanceLastShot = new LastShotConfigGroup();
                }
                return mAppereanceLastShot;
            }
            set { mAppereanceLastShot = value; }
        }

        /// <summary>
        /// Gibt die Target-Klasse für den aktuellen Wettkampf zurück.
        /// </summary>
        public Target7 Target7 { get; set; }

        /// <summary>
        /// Holt oder setzt die Shots.
        /// </summary>
        public IShotGroup Shots { get; set; }

        /// <summary>
        /// The getter creates an empty BorderTexts on first read. The setter accepts null, which
        /// stops Draw from drawing border texts until the getter is read again.
        /// </summary>
        public BorderTexts.BorderTexts BorderTexts
        {
            get { 
                if(mBorderTexts == null)
                {
                    mBorderTexts = new BorderTexts.BorderTexts();
                }
                return mBorderTexts; 
            }
            set
            {
                // Es wird nun auch Null entgegen genommen
                if (mBorderTexts != value)
                {
                    mBorderTexts = value;
                }
            }
        }

        /// <summary>
        /// Holt oder setzt ob das Target versteckt wird.
        /// </summary>
        public bool HideTarget { get; set; }

        /// <summary>
        /// Aktiviert und deaktiviert das Target graphisch
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Holt oder setzt ob ein Messlineal gezeichnet werden soll.
        /// </summary>
        public bool RulerVisible { get; set; }

        /// <summary>
        /// Holt oder setzt ob das Target in Graustufen gezeichnet werden soll.
        /// </summary>
        public bool GrayStyle { get; set; }

        /// <summary>
        /// Holt oder setzt den Papiereinzug.
        /// </summary>
        public double PaperFeed { get; set; }
        /// <summary>
        /// Holt oder setzt die Statusfarbe.
        /// </summary>
        public Color StatusColor { get; set; }

        /// <summary>
        /// Holt oder setzt ob das Dreieck gemalt wird der letzte Schuss ein Probeschuss war.
        /// </summary>
        public bool SighterTriangle { get; set; }
        
        /// <summary>
        /// Holt oder setzt den Versatz der X-Koordinate des Targets.
        /// </summary>
        public double Dx { get; set; }

        /// <summary>
        /// Holt oder setzt den Versatz der Y-Koordinate des Targets.
        /// </summary>
        public double Dy { get; set; }

        /// <summary>
        /// Holt oder setzt der Zoom-Faktor des Targets.
        /// </summary>
        public double Zoom { get; set; }

        #endregion
    }
}
