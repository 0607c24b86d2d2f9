/*
 * Lays out and paints up to five text panels that frame a rectangle. Top and bottom span the full
 * width, left and right fill the band between them, and center takes what remains. Draw reads the
 * clip from its property table and re-runs the layout only when the clip differs from the last
 * one. It then paints each panel that exists and is visible. Any Changed from a panel or from
 * AppereanceAll recalculates the layout and raises this object's Changed, except between
 * BeginUpdate and EndUpdate.
 */
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Helper;
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.Target.BorderTexts
{
    public class BorderTexts : IDrawable
    {
        public BorderTexts()
        {
        }

        #region Fields (18) 

        /// <summary>
        /// Each panel stays null until its getter is first read. A null panel gets a zero-size
        /// rectangle and is skipped by Draw.
        /// </summary>
        private BorderText mTextTop;
        private BorderText mTextRight;
        private BorderText mTextBottom;
        private BorderText mTextLeft;
        private BorderText mTextCenter;
        /// <summary>
        /// Computed by UpdateLayout and reused by Draw until the clip, a panel or the appearance
        /// changes.
        /// </summary>
        private Rectangle mRectTextTop;
        private Rectangle mRectTextRight;
        private Rectangle mRectTextBottom;
        private Rectangle mRectTextLeft;
        private Rectangle mRectTextCenter;
        /// <summary>
        /// Set by BeginUpdate to suppress re-layout and Changed. One EndUpdate clears it, because
        /// nested calls are not counted.
        /// </summary>
        private bool mIsUpdating;
        private Appereance mAppereanceAll;
        /// <summary>
        /// Tab splits a panel's text into a first part and further parts.
        /// </summary>
        private char[] sTab = new char[] { '\t' };
        /// <summary>
        /// Joins the parts in a panel wider than tall; sLineFeeds joins them with a blank line in a
        /// taller panel.
        /// </summary>
        private const string sSpaces = "   ";
        private const string sLineFeeds = "\r\n\r\n";
        /// <summary>
        /// Pixel inset kept between a panel's edge and its text or image.
        /// </summary>
        private const int cBorder = 2;
        /// <summary>
        /// Shrinking stops at this size, even if the text still does not fit.
        /// </summary>
        private const int cMinFontSize = 5;
        /// <summary>
        /// The last clip seen by Draw; comparing against it avoids a re-layout on every paint.
        /// </summary>
        private RectangleF mClip;

        #endregion Fields 

        #region Events (1) 

        public event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        #endregion Events 

        #region Methods (2) 

        // Private Methods (2) 

        private void PaintText(Graphics g, BorderText borderText, Rectangle rect)
        {
            // A panel with no text draws nothing at all, not even its background or image.
            if (borderText != null && !String.IsNullOrEmpty(borderText.Text))
            {
                // The panel's own appearance wins, then the shared AppereanceAll, then the
                // default.
                Appereance appereance = borderText.Appereance ?? this.AppereanceAll ?? Appereance.AppereanceDefault;

                bool lVertical = false;
                string lSeperators;
                // Orientation follows the rectangle's shape, and a square counts as vertical.
                if (rect.Width > rect.Height)
                {
                    lSeperators = sSpaces;
                    lVertical = false;
                }
                else
                {
                    lSeperators = sLineFeeds;
                    lVertical = true;
                }

                String[] lTexts;
                String lText;
                // nText is the first tab part, fText joins the remaining parts, and lText joins
                // all of them for measuring. Example in a wide panel: "A\tB\tC" gives nText "A",
                // fText "B   C" and lText "A   B   C".
                lTexts = (borderText.Text).Split(sTab);
                string fText = string.Empty;
                string nText = lTexts[0];
                string aText = lTexts[0];
                for (int i = 1; i < lTexts.Length; i++)
                {
                    aText = string.Format("{0}{1}{2}", aText, lSeperators, lTexts[i]);
                    if (i == 1)
                        fText = lTexts[1];
                    else
                        fText = string.Format("{0}{1}{2}", fText, lSeperators, lTexts[i]);
                }
                lText = aText;

                Rectangle rectText;
                Rectangle rectImage = Rectangle.Empty;

                if (borderText.Image == null)
                {
                    rectText = rect;
                }
                else
                {
                    if (lVertical)
                    {
                        // ImageScale is capped at 1, and the image is fitted to the panel width
                        // minus both insets, keeping its aspect ratio. Example: width 100, scale
                        // 0.5 and a 200x100 image give 50 - 4 = 46 wide and 46*100/200 = 23 high.
                        int imageWidth = (int)(Math.Min(1, borderText.ImageScale) * rect.Width - 2 * cBorder);
                        int imageHeight = (borderText.Image.Height * imageWidth) / borderText.Image.Width;
                        // The alternative position puts the image at the bottom. Otherwise it sits
                        // at the top, and the text starts below it.
                        if (borderText.ImageAlternativePosition)
                        {
                            // unten
                            rectImage = new Rectangle(rect.Left + cBorder, rect.Bottom - imageHeight - cBorder, imageWidth, imageHeight);
                            int left = rect.Left;
                            int top = rect.Top;
                            int width = rect.Width;
                            // The text height shrinks by the image and one inset, and is clamped
                            // at zero for tiny panels.
                            int height = Math.Max(0, rect.Height - imageHeight - cBorder);
                            rectText = new Rectangle(left, top, width, height);
                        }
                        else
                        {
                            // oben
                            rectImage = new Rectangle(rect.Left + cBorder, rect.Top + cBorder, imageWidth, imageHeight);
                            int left = rect.Left;
                            int top = rectImage.Bottom;
                            int width = rect.Width;
                            int height = Math.Max(0, rect.Height - imageHeight - cBorder);
                            rectText = new Rectangle(left, top, width, height);
                        }
                    }
                    else
                    {
                        // In a wide panel the image is fitted to the height instead, and the
                        // alternative position puts it at the right edge rather than the left.
                        int imageHeight = (int)(Math.Min(1, borderText.ImageScale) * rect.Height - 2 * cBorder);
                        int imageWidth = (borderText.Image.Width * imageHeight) / borderText.Image.Height;

                        if (borderText.ImageAlternativePosition)
                        {
                            // rechts
                            rectImage = new Rectangle(rect.Right - cBorder - imageWidth, rect.Top + cBorder, imageWidth, imageHeight);
                            int left = rect.Left;
                            int top = rect.Top;
                            int width = Math.Max(0, rect.Width - imageWidth - cBorder);
                            int height = rect.Height;
                            rectText = new Rectangle(left, top, width, height);
                        }
                        else
                        {
                            // links 
                            rectImage = new Rectangle(rect.Left + cBorder, rect.Top + cBorder, imageWidth, imageHeight);
                            // Moves a left image down by half the spare height so that it sits
                            // roughly centred.
                            rectImage.Offset(0, (rect.Height - cBorder - rectImage.Height) / 2);
                            int left = rectImage.Right;
                            int top = rect.Top;
                            int width = Math.Max(0, rect.Width - imageWidth - cBorder);
                            int height = rect.Height;
                            rectText = new Rectangle(left, top, width, height);
                        }
                    }
                }

                // The starting size is capped by the text area's height. The loop decrements
                // before its first measurement, so even text that fits is drawn one size smaller;
                // a 12-point font in a 30-pixel area is first measured at 11.
                float fontSize = Math.Min(rectText.Height, borderText.Font.Size);
                int width1 = rectText.Width - 2 * cBorder;
                int height1 = rectText.Height - 2 * cBorder;
                // At or below cMinFontSize the loop is skipped, and the starting size is used as
                // it is.
                if (fontSize > cMinFontSize)
                {
                    SizeF szf;
                    do
                    {
                        fontSize--;

                        using (var font = new Font(borderText.Font.FontFamily, fontSize, borderText.Font.Style))
                        {
                            szf = g.MeasureString(lText, font);
                        }
                        // Fitting is judged on the combined lText against the area inside the
                        // insets.
                        if (szf.Height < height1 && szf.Width < width1)
                            break;

                    } while (fontSize > cMinFontSize);
                }
                // A zero or negative size, as from a zero-height text area, skips both text and
                // background, but the image is still drawn below.
                if (fontSize > 0)
                {
                    using (var font = new Font(borderText.Font.FontFamily, fontSize, borderText.Font.Style))
                    {
                        // Hintergrund einfärben
                        g.FillRectangle(DrawUtilCache.Instance.GetOrCreateBrush(Color.FromArgb(appereance.Alpha, appereance.BackgroundColor)), rect);

                        // Texte zeichnen
                        var brush = DrawUtilCache.Instance.GetOrCreateBrush(appereance.ForeColor);
                        // Clipping to the text rectangle keeps long text out of the image area.
                        // The clip is reset before the image is drawn.
                        using (var region = new Region(rectText)) g.Clip = region;

                        Rectangle rectArea;
                        rectArea = new Rectangle(rectText.Left + cBorder, rectText.Top + cBorder, rectText.Width - 2 * cBorder, rectText.Height - 2 * cBorder);
                        if (!lVertical)
                        {
                            // In a wide panel the first part moves down by half the difference
                            // between the panel height and its text height.
                            rectArea.Offset(0, (int)(rect.Height - g.MeasureString(nText, font).Height) / 2);
                        }
                        g.DrawString(nText, font, brush, rectArea, borderText.StringFormat);
                        if (!string.IsNullOrEmpty(fText))
                        {
                            // The panel's StringFormat is copied, so the right-to-left flag never
                            // reaches the first part or a later paint.
                            using (var format = new StringFormat(borderText.StringFormat))
                            {
                                if (!lVertical)
                                {
                                    // Right-to-left formatting makes the further parts hug the
                                    // right edge of a wide panel.
                                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                                }
                                var fsize = g.MeasureString(fText, font);
                                Rectangle rectArea2;
                                if (lVertical)
                                {
                                    // In a tall panel the further parts sit at the bottom of the
                                    // text area, in a box one measured text height high.
                                    rectArea2 = new Rectangle(rectText.Left + cBorder, rectText.Bottom - (int)fsize.Height - cBorder, rectText.Width - 2 * cBorder, (int)fsize.Height);
                                }
                                else
                                {
                                    // In a wide panel the further parts get a box as wide as their
                                    // measured text plus one inset, ending at the text area's
                                    // right edge. It is centred vertically like the first part.
                                    rectArea2 = new Rectangle(rectText.Right - (int)(fsize.Width) - cBorder, rectText.Top + cBorder, (int)(fsize.Width) + cBorder, rectText.Height - 2 * cBorder);
                                    rectArea2.Offset(0, (int)(rect.Height - g.MeasureString(fText, font).Height) / 2);
                                }
                                g.DrawString(fText, font, brush, rectArea2, format);
                            }
                        }
                        g.ResetClip();
                    }
                }
                if (borderText.Image != null)
                {
                    g.DrawImage(borderText.Image, rectImage);
                }
            }
        }

        private RectangleF Clip
        {
            get { return mClip; }
            // Assigning an equal clip does nothing, so repeated Draw calls with the same clip keep
            // the cached layout.
            set
            {
                if (!mClip.Equals(value))
                {
                    mClip = value;
                    UpdateLayout();
                }
            }
        }

        private void UpdateLayout()
        {
            // The available area is the clip minus Margins, with fractional clip coordinates
            // truncated.
            Rectangle rectClip = new System.Drawing.Rectangle(
                (int)this.Clip.Left + this.Margins.Left,
                (int)this.Clip.Top + this.Margins.Top,
                (int)this.Clip.Width - this.Margins.Horizontal,
                (int)this.Clip.Height - this.Margins.Vertical);
            // Top takes its preferred height and bottom at most what top left. Right takes its
            // preferred width and left at most what right left, both in the band between top and
            // bottom; center gets the rest. Example: a 400x300 clip, no margins, and preferred
            // sizes 40, 40, 50 and 60 for top, bottom, right and left give top (0,0,400,40),
            // bottom (0,260,400,40), right (350,40,50,220), left (0,40,60,220) and center
            // (60,40,290,220).
            int height;
            if (mTextTop != null)
                height = Math.Min(mTextTop.PreferedSize, rectClip.Height);
            else
                height = 0;
            mRectTextTop = new Rectangle(rectClip.Left, rectClip.Top, rectClip.Width, height);
            if (mTextBottom != null)
                height = Math.Max(0, Math.Min(mTextBottom.PreferedSize, rectClip.Height - mRectTextTop.Height));
            else
                height = 0;
            mRectTextBottom = new Rectangle(rectClip.Left, rectClip.Bottom - height, rectClip.Width, height);
            int width;
            if (mTextRight != null)
                width = Math.Max(0, Math.Min(mTextRight.PreferedSize, rectClip.Width));
            else
                width = 0;
            mRectTextRight = new Rectangle(rectClip.Right - width, mRectTextTop.Bottom, width, rectClip.Height - mRectTextTop.Height - mRectTextBottom.Height);
            if (mTextLeft != null)
                width = Math.Max(0, Math.Min(mTextLeft.PreferedSize, rectClip.Width - mRectTextRight.Width));
            else
                width = 0;
            mRectTextLeft = new Rectangle(rectClip.Left, mRectTextTop.Bottom, width, mRectTextRight.Height);
            mRectTextCenter = new Rectangle(mRectTextLeft.Right, mRectTextTop.Bottom, rectClip.Width - mRectTextLeft.Width - mRectTextRight.Width, mRectTextLeft.Height);
        }

        #endregion Methods 

        #region Properties (7) 

        public BorderText TextTop
        {
            get
            {
                // The first read creates the panel through the private setter. That subscribes to
                // the panel and raises Changed, unless an update is in progress.
                if (mTextTop == null)
                    TextTop = new BorderText();
                return mTextTop;
            }
            private set
            {
                // Unsubscribing from the old panel before subscribing to the new one keeps
                // Text_Changed attached once. This setter raises Changed without recalculating the
                // layout.
                if (mTextTop != value)
                {
                    if (mTextTop != null) mTextTop.Changed -= Text_Changed;
                    mTextTop = value;
                    if (mTextTop != null) mTextTop.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        /// <summary>
        /// This property and the three panel properties below use the same lazy creation and
        /// subscription as TextTop.
        /// </summary>
        public BorderText TextRight
        {
            get
            {
                if (mTextRight == null)
                    TextRight = new BorderText();
                return mTextRight;
            }
            private set
            {
                if (mTextRight != value)
                {
                    if (mTextRight != null) mTextRight.Changed -= Text_Changed;
                    mTextRight = value;
                    if (mTextRight != null) mTextRight.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        public BorderText TextBottom
        {
            get
            {
                if (mTextBottom == null)
                    TextBottom = new BorderText();
                return mTextBottom;
            }
            private set
            {
                if (mTextBottom != value)
                {
                    if (mTextBottom != null) mTextBottom.Changed -= Text_Changed;
                    mTextBottom = value;
                    if (mTextBottom != null) mTextBottom.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        public BorderText TextLeft
        {
            get
            {
                if (mTextLeft == null)
                    TextLeft = new BorderText();
                return mTextLeft;
            }
            private set
            {
                if (mTextLeft != value)
                {
                    if (mTextLeft != null) mTextLeft.Changed -= Text_Changed;
                    mTextLeft = value;
                    if (mTextLeft != null) mTextLeft.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        public BorderText TextCenter
        {
            get
            {
                if (mTextCenter == null)
                    TextCenter = new BorderText();
                return mTextCenter;
            }
            private set
            {
                if (mTextCenter != value)
                {
                    if (mTextCenter != null) mTextCenter.Changed -= Text_Changed;
                    mTextCenter = value;
                    if (mTextCenter != null) mTextCenter.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        /// <summary>
        /// Reading never returns null, because the default appearance is stored on first access.
        /// </summary>
        public Appereance AppereanceAll
        {
            get
            {
                if (mAppereanceAll == null)
                    mAppereanceAll = Appereance.AppereanceDefault;
                return mAppereanceAll;
            }
            set
            {
                // Appearance changes go to the same handler as panel changes, so they also
                // re-layout and raise Changed.
                if (mAppereanceAll != value)
                {
                    if (mAppereanceAll != null) mAppereanceAll.Changed -= Text_Changed;
                    mAppereanceAll = value;
                    if (mAppereanceAll != null) mAppereanceAll.Changed += Text_Changed;
                    if (!mIsUpdating) OnChanged();
                }
            }
        }

        /// <summary>
        /// Subtracted from the clip in UpdateLayout. A change takes effect only at the next layout.
        /// </summary>
        public Padding Margins { get; set; }

        #endregion Properties 

        #region Draw implements DrawLib.Draw

        public void Draw(object sender, Graphics g, Hashtable properties)
        {
            // The property table must hold a RectangleF under "CLIP"; a missing entry makes the
            // unboxing cast throw.
            Clip = (RectangleF)properties["CLIP"];
            // Reads the fields rather than the properties, so drawing never creates a panel.
            if (mTextTop != null && mTextTop.Visible)
                PaintText(g, mTextTop, mRectTextTop);
            if (mTextRight != null && mTextRight.Visible)
                PaintText(g, mTextRight, mRectTextRight);
            if (mTextBottom != null && mTextBottom.Visible)
                PaintText(g, mTextBottom, mRectTextBottom);
            if (mTextLeft != null && mTextLeft.Visible)
                PaintText(g, mTextLeft, mRectTextLeft);
            if (mTextCenter != null && mTextCenter.Visible)
                PaintText(g, mTextCenter, mRectTextCenter);
        }

        #endregion Draw implements DrawLib.Draw

        #region UpdateHandler

        public void Refresh()
        {
            if (!mIsUpdating)
            {
                UpdateLayout();
                OnChanged();
            }
        }

        private void Text_Changed(object sender, EventArgs e)
        {
            if (!mIsUpdating)
            {
                UpdateLayout();
                OnChanged();
            }
        }

        public void BeginUpdate()
        {
            mIsUpdating = true;
        }

        /// <summary>
        /// Always re-lays out and raises Changed, whether or not anything changed during the
        /// update.
        /// </summary>
        public void EndUpdate()
        {
            mIsUpdating = false;
            UpdateLayout();
            OnChanged();
        }

        #endregion
    }
}
