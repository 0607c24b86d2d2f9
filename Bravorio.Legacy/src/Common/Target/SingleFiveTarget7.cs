using System;
using System.Collections;
using System.Drawing;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart;
using Bravorio.Legacy.Common.Target.TargetObjects;

namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// Stellt die fünf Trefferzonen eines Fünf-Scheiben-Wettkampfs dar: jeder Schuss wird in der Zone
    /// seines LogicalTargetIndex (0-4) gezeichnet.
    /// </summary>
    public class SingleFiveTarget7 : IDrawable
    {
        #region Variablendefinition
        private const int cNumberOfTargets = 5;
        private const int cSaettigung = 170;
        private IShotAppearance mAppereanceSightingShots;
        private IShotAppearance mAppereanceCompetitionShots;
        private ILastShotAppearance mAppereanceLastShot;
        private FiveTargetEventConfigGroup mFiveTargetEventConfigGroup;
        #endregion

        public SingleFiveTarget7()
        {
            Enabled = true;
            StatusColor = Color.Transparent;
            Zoom = 1;
        }

        /// <summary>
        /// Radius der Trefferzone in Zehntelmillimetern (HitZoneRadius ist in 1/100 mm).
        /// </summary>
        private float HitZoneRadius
        {
            get { return FiveTargetEventConfigGroup.HitZoneRadius / 10f; }
        }

        /// <summary>
        /// Malt die Zone einer Scheibe: Target, Trefferzone und die Schüsse dieser Scheibe.
        /// </summary>
        private void PaintZone(object sender, Graphics g, Hashtable properties, int index, RectangleF zone)
        {
            float extent = Target != null ? Math.Max(Target.Size.Width, Target.Size.Height) : 2.5f * HitZoneRadius;
            Scales scale = new Scales();
            scale.scale = (float)(Zoom * Math.Min(zone.Width, zone.Height) / extent);
            scale.scaleX = scale.scale;
            scale.scaleY = scale.scale;
            scale.dx = zone.Left + zone.Width * (1 + (2 * (float)Dx)) / 2;
            scale.dy = zone.Top + zone.Height * (1 + (2 * (float)Dy)) / 2;
            properties["CLIP"] = zone;
            properties["SCALE"] = scale;

            Region clip = g.Clip;
            g.SetClip(zone);
            if (Target != null)
            {
                Target.Draw(sender, g, properties);
            }
            Circle7 hitZone = new Circle7(0, 0, HitZoneRadius, CircleType.DashedCircle, Color.Gray, Color.Transparent);
            hitZone.Draw(sender, g, properties);
            PaintShots(g, properties, index);
            g.Clip = clip;
        }

        /// <summary>
        /// Malt die Schüsse einer Scheibe.
        /// </summary>
        private void PaintShots(Graphics g, Hashtable properties, int index)
        {
            if (Shots == null)
            {
                return;
            }
            float pixel = 1 / ((Scales)properties["SCALE"]).scale;
            for (int j = 0; j < Shots.Count; j++)
            {
                IShot7 shot = Shots[j];
                if (shot.LogicalTargetIndex != index || !shot.Show || shot.IsOverTime || shot.InvalidCoordinates)
                {
                    continue;
                }
                IShotAppearance appearance;
                Color farb = Color.Empty;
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
                else if (shot.IsSighter)
                {
                    appearance = AppereanceSightingShots;
                }
                else
                {
                    appearance = AppereanceCompetitionShots;
                }
                if (farb == Color.Empty)
                {
                    farb = appearance.FillColor;
                }

                float radius;
                if (appearance.ShotSymbol != ShotSymbol.Automatic)
                {
                    radius = 6 * pixel;
                }
                else
                {
                    radius = shot.Caliber > 0 ? 5000 * (float)shot.Caliber : 22.5f;
                }

                if (FiveTargetEventConfigGroup.EnableHitMissMode)
                {
                    // Treffer füllen die Trefferzone, Fehler umranden sie gestrichelt
                    bool hit = shot.Score >= FiveTargetEventConfigGroup.ScoreLevelForHit;
                    new Circle7(0, 0, Math.Max(HitZoneRadius, radius), hit ? CircleType.FilledCircle : CircleType.DashedCircle, farb, farb)
                        .Draw(this, g, properties);
                    continue;
                }

                float sx = (float)shot.CoordinateX * 10;
                float sy = -(float)shot.CoordinateY * 10;
                if (appearance.ShotSymbol == ShotSymbol.Cross || appearance.ShotSymbol == ShotSymbol.ThinCross)
                {
                    float width = appearance.ShotSymbol == ShotSymbol.ThinCross ? 1 : 2;
                    new Line7(sx - radius, sy, sx + radius, sy, farb, width).Draw(this, g, properties);
                    new Line7(sx, sy - radius, sx, sy + radius, farb, width).Draw(this, g, properties);
                }
                else
                {
                    new Circle7(sx, sy, radius, CircleType.Default, appearance.BorderColor, farb).Draw(this, g, properties);
                }
                if (shot.Number > 0 && appearance.ShowShotNumber)
                {
                    Text7 text = new Text7();
                    text.CoordinateX = sx;
                    text.CoordinateY = sy;
                    text.Width = radius;
                    text.Height = radius;
                    text.Text = shot.NumberText;
                    text.ForeColor = appearance.NumberColor;
                    text.BackgroundColor = appearance.NumberBackgroundColor;
                    text.Draw(this, g, properties);
                }
            }
        }

        /// <summary>
        /// Malt das Dreieck welches anzeigt, daß der letzte Schuss ein Probeschuss war.
        /// </summary>
        private void PaintSighterTriangle(Graphics g, RectangleF rect)
        {
            new SingleTarget7 { SighterTriangle = SighterTriangle }.PaintSighterTriangle(g, rect);
        }

        #region IDrawable Member

        /// <summary>
        /// Zeichnet die fünf Scheiben nebeneinander.
        /// </summary>
        public void Draw(object sender, Graphics g, Hashtable properties)
        {
            RectangleF clip = (RectangleF)properties["CLIP"];
            if (clip.Width <= 0 || clip.Height <= 0)
            {
                return;
            }
            float zoneWidth = clip.Width / cNumberOfTargets;
            for (int i = 0; i < cNumberOfTargets; i++)
            {
                PaintZone(sender, g, properties, i, new RectangleF(clip.Left + i * zoneWidth, clip.Top, zoneWidth, clip.Height));
            }
            properties["CLIP"] = clip;
            properties.Remove("SCALE");

            PaintSighterTriangle(g, clip);
            if (StatusColor != Color.Transparent || !Enabled)
            {
                Color color = StatusColor != Color.Transparent ? Color.FromArgb(70, StatusColor) : Color.FromArgb(cSaettigung / 2, Color.LightGray);
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, clip);
                }
            }
        }

        #endregion

        public Bitmap GetTargetPicture(Size size, float resolution)
        {
            Bitmap picture = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            picture.SetResolution(resolution, resolution);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                Hashtable prop = new Hashtable();
                prop.Add("CLIP", new RectangleF(0, 0, size.Width, size.Height));
                Draw(this, g, prop);
            }
            return picture;
        }

        public IShotAppearance AppereanceSightingShots
        {
            get { return mAppereanceSightingShots ?? (mAppereanceSightingShots = new ShotApperance()); }
            set { mAppereanceSightingShots = value; }
        }

        public IShotAppearance AppereanceCompetitionShots
        {
            get { return mAppereanceCompetitionShots ?? (mAppereanceCompetitionShots = new ShotApperance()); }
            set { mAppereanceCompetitionShots = value; }
        }

        public ILastShotAppearance AppereanceLastShot
        {
            get { return mAppereanceLastShot ?? (mAppereanceLastShot = new LastShotApperance()); }
            set { mAppereanceLastShot = value; }
        }

        /// <summary>
        /// Trefferzone, Treffer/Fehler-Modus und Trefferwertung.
        /// </summary>
        public FiveTargetEventConfigGroup FiveTargetEventConfigGroup
        {
            get { return mFiveTargetEventConfigGroup ?? (mFiveTargetEventConfigGroup = new FiveTargetEventConfigGroup()); }
            set { mFiveTargetEventConfigGroup = value; }
        }

        /// <summary>
        /// Holt oder setzt die Target-Klasse, die in jeder Zone gezeichnet wird.
        /// </summary>
        public Target7 Target { get; set; }

        /// <summary>
        /// Holt oder setzt die Shots.
        /// </summary>
        public IShotGroup Shots { get; set; }

        public bool Enabled { get; set; }

        public Color StatusColor { get; set; }

        public bool SighterTriangle { get; set; }

        public double Dx { get; set; }

        public double Dy { get; set; }

        public double Zoom { get; set; }
    }
}
