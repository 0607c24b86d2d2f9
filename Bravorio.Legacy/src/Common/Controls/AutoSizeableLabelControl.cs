/*
 * Picks the largest font size at which the label's text fits 85% of the client area within the
 * allowed number of lines. It recomputes that size whenever the text, base font, size cap, line
 * limit, image or control size changes. An optional image is scaled to the client height and shown
 * left of the text, which narrows the room for text. The control owns the generated font and the
 * scaled bitmap and disposes the old one whenever it replaces either.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Bravorio.Legacy.Common.Helper;

#endregion

namespace Bravorio.Legacy.Common.Controls
{
  public class AutoSizeableLabelControl : LabelControl
  {
    #region Members
    /// <summary>
    /// Upper cap on the chosen point size; UpdateFont clamps it into the range 4 to 1024.
    /// </summary>
    private float mFontSizeMaximum = 256;
    private int mNumberOfAllowedLines = 10;
    private Font mAutoFont;
    private Bitmap mFittedImage;
    #endregion
    #region Constructors

    public AutoSizeableLabelControl()
    {
      InitializeComponent();
    }

    #endregion
    #region Class Implementation
    private void InitializeComponent()
    {
      SuspendLayout();
      // 
      // AutoSizeableLabelControl...
      // 
			Appearance.Options.UseTextOptions = true;
			Appearance.TextOptions.WordWrap = WordWrap.Wrap;
      AutoSizeMode = LabelAutoSizeMode.None;
      ImageAlignToText = ImageAlignToText.LeftCenter;
      
      ResumeLayout(false);
    }

    public void UpdateFont()
    {
      // With empty text no measuring happens and the current font stays as it is.
      if (!string.IsNullOrEmpty(base.Text))
      {
        SuspendLayout();

        mFontSizeMaximum = Math.Min(mFontSizeMaximum, 1024);
        mFontSizeMaximum = Math.Max(mFontSizeMaximum, 4); 
        // Starts the search at the power of two above the cap. For example, a cap of 256 gives
        // log2 = 8, so the search starts at 2^9 = 512 with a step of 512.
        float doSizeMax = (float)Math.Pow(2, (int)(Math.Log(mFontSizeMaximum) / Math.Log(2)) + 1); 
        float pointSize = doSizeMax;
        float doSteps = doSizeMax;

        float fWidth = this.ClientSize.Width;
        if (Appearance.Image != null)
          fWidth -= Appearance.Image.Width;
        fWidth *= 0.85f;
        float fHeight = this.ClientSize.Height * 0.85f;
        // The layout area is twice the allowed height, so overflowing text is still measured and
        // caught by the height test below.
        SizeF sizeMax = new SizeF(fWidth, 2 * fHeight);
        SizeF size = SizeF.Empty;
        bool firstTime = true;
        using (Graphics g = this.CreateGraphics())
        {
          while (true)
          {
            int iOutCharacterFitted, iOutQuotient;
            float wantedLinesHeight;
            using (Font fnt = new Font(this.Font.FontFamily, pointSize, this.Font.Style))
            {
              size = g.MeasureString(this.Text, fnt, sizeMax, StringFormat.GenericTypographic, out iOutCharacterFitted, out iOutQuotient);
              // Line count times font height; it replaces the measured height when larger, so
              // spacing between lines counts.
              wantedLinesHeight = iOutQuotient * fnt.Height;
            } //using font.
            if (wantedLinesHeight > size.Height)
            {
              size = new SizeF(size.Width, wantedLinesHeight);
            }

            //compare numbers of lines. If the wanted lines is bigger than this, we should reduce the font size.
            if ((iOutQuotient > NumberOfAllowedLines) || (size.Height > fHeight) || (iOutCharacterFitted == 0))
            {
              // The size does not fit, so it becomes the new upper bound and the step halves. From
              // 512, the next try is 512 - 256 = 256. The search stops once the size drops below
              // 1.
              doSizeMax = pointSize;
              doSteps = doSteps / 2;
              pointSize = doSizeMax - doSteps;
              if (pointSize < 1)
              {
                break;
              }
            }
            else
            {
              // The text fits at the very first size tried, so no smaller size is needed.
              if (firstTime)
                break;
              if (doSteps < 0.5f)
                break;
              // The size fits, so the search goes back to the upper bound and keeps halving the
              // step until it is under half a point.
              pointSize = doSizeMax;
            }
            firstTime = false;
          } //WHILE TRUE loop
        } //using graphics
        // The search can end above the cap, for example at 512, so the result is clamped back down
        // to the cap.
        pointSize = Math.Min(pointSize, mFontSizeMaximum);
        Font previousFont = mAutoFont;
        mAutoFont = new Font(this.Font.FontFamily, pointSize, this.Font.Style);
        base.Font = mAutoFont;
        // The old font is disposed only after base.Font points at the new one.
        if (previousFont != null)
          previousFont.Dispose();

        this.ResumeLayout(false);
      }
    }

    #endregion
    #region Properties
    public override Font Font
    {
      get
      {
        return base.Font;
      }
      set
      {
        base.Font = value;
        UpdateFont();
      }
    }

    [DefaultValue(256f)]
    public float FontSizeMaximum
    {
      get
      {
        return mFontSizeMaximum;
      }
      set
      {
        if (mFontSizeMaximum != value)
        {
          mFontSizeMaximum = value;
          UpdateFont();
        }
      }
    }

    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        if (base.Text != value)
        {
          base.Text = value;
          UpdateFont();
        }
      }
    }

    public int NumberOfAllowedLines
    {
      get
      {
        return mNumberOfAllowedLines;
      }
      set
      {
        if (mNumberOfAllowedLines != value)
        {
          mNumberOfAllowedLines = value;
          UpdateFont();
        }
      }
    }
    #endregion
    #region Public Methods
    public void ClearImage()
    {
      Appearance.Image = null;
      if (mFittedImage != null)
      {
        mFittedImage.Dispose();
        mFittedImage = null;
      }
    }
    /// <summary>
    /// Scales the image to the client height and keeps its aspect ratio. For example, a 200x100
    /// image at client height 50 gives a width of 200*50/100 = 100. The caller's image is not
    /// disposed here. Only the bitmap created here is owned, and it is disposed once a newer one
    /// replaces it. A null image clears the picture.
    /// </summary>
    public void SetImage(Image image,Color backColor)
    {
      Bitmap previousImage = mFittedImage;
      mFittedImage = null;
      if (image != null)
      {
        int width = image.Width * ClientSize.Height / image.Height;
        Bitmap fittedImage = new Bitmap(width, ClientSize.Height);
        ImageHelper.ZoomImageInto(image, fittedImage, backColor);
        Appearance.Image = fittedImage;
        mFittedImage = fittedImage;
      }
      else
        Appearance.Image = image;
      if (previousImage != null)
        previousImage.Dispose();

      UpdateFont();
    }
    #endregion
    protected override void OnResize(EventArgs e)
    {
      base.OnResize(e);
      // A new size changes the room for text, so the font size is searched again.
      UpdateFont();
    }
  }
}
