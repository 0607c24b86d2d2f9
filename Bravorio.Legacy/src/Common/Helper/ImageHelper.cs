/*
 * Resizes, recolours and converts System.Drawing images. StretchImage ignores the aspect ratio,
 * while ResizeImage keeps it and pads to the exact size with a background colour. The first
 * ZoomImageInto computes the largest fitting size and lets ResizeImage draw it, and the second
 * centres that result on an existing image. ChangeColor builds a colour matrix from a pair of
 * colours, the next two convert images to and from PNG byte arrays, and IconFromBitmap makes an
 * icon that owns its handle.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Runtime.InteropServices;

  public class ImageHelper
  {
    public static Image StretchImage(Image sourceImage, Int32 newWidth, Int32 newHeight)
    {
      // A null source still returns a blank bitmap of the requested size.
      Bitmap destinationImage = new Bitmap(newWidth, newHeight);
      if (sourceImage != null)
      {
        destinationImage.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
        using (Graphics graphics = Graphics.FromImage(destinationImage))
        {
          graphics.DrawImage(sourceImage, 0, 0, newWidth, newHeight);
        }
      }
      return destinationImage;
    }

    public static Image ResizeImage(Image sourceImage, Int32 newWidth, Int32 newHeight, Color backgroundColor)
    {
      // '#### check this out: http://www.codeproject.com/KB/cs/resizeimage.aspx ####'
      // 'Get the image current width
      Int32 sourceWidth = sourceImage.Width;
      // 'Get the image current height
      Int32 sourceHeight = sourceImage.Height;
      Int32 sourceX = 0;
      Int32 sourceY = 0;
      Int32 destinationX = 0;
      Int32 destinationY = 0;

      Single scale = 0;
      float nPercentW = 0;
      float nPercentH = 0;

      // 'Calculate width with new desired size
      nPercentW = (newWidth / (float)sourceWidth);
      // 'Calculate height with new desired size
      nPercentH = (newHeight / (float)sourceHeight);
      // The smaller ratio wins, so the whole source fits. Example: 200x100 into 100x100 gives
      // ratios 0.5 and 1.0, so the scale is 0.5 and the 100x50 picture is drawn at y = (100 - 50)
      // / 2 = 25, leaving 25-pixel bands above and below.
      if (nPercentH < nPercentW)
      {
        scale = nPercentH;
        destinationX = Convert.ToInt16((newWidth - (sourceWidth * scale)) / 2);
      }
      else
      {
        scale = nPercentW;
        destinationY = Convert.ToInt16((newHeight - (sourceHeight * scale)) / 2);
      }

      //'New Width
      Int32 scaledWidth = (int)(sourceWidth * scale);
      //'New Height
      Int32 scaledHeight = (int)(sourceHeight * scale);
      // 24-bit RGB has no alpha, so the background colour fills the bands and also shows through
      // where the source is transparent.
      Bitmap destPic = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
      // 'Set resolution of new image
      destPic.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);
      // 'Create graphic object that will draw onto the bitmap
      Graphics gphoto = Graphics.FromImage(destPic);
      // 'fill drawing area with the background color
      gphoto.Clear(backgroundColor);
      gphoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
      // 'Draw image with new width and height
      gphoto.DrawImage(sourceImage,
          new Rectangle(destinationX, destinationY, scaledWidth, scaledHeight),
          new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight), GraphicsUnit.Pixel);
      gphoto.Dispose();

      return destPic;
    }

    public static Image ZoomImageInto(Image sourceImage, Int32 newWidth, Int32 newHeight, Color backgroundColor)
    {
      double widthZoomRatio = (double)newWidth / sourceImage.Width;
      double heightZoomRatio = (double)newHeight / sourceImage.Height;
      // Keeping the smaller ratio returns an image of exactly the fitted size, so ResizeImage adds
      // no bands; 200x100 into 100x100 returns 100x50.
      if (heightZoomRatio < widthZoomRatio)
      {
        widthZoomRatio = heightZoomRatio;
      }

      Int32 zoomWidth = (Int32)(sourceImage.Width * widthZoomRatio);
      Int32 zoomHeight = (Int32)(sourceImage.Height * widthZoomRatio);

      return ResizeImage(sourceImage, zoomWidth, zoomHeight, backgroundColor);
    }

    public static void ZoomImageInto(Image sourceImage, Image destinationImage, Color backgroundColor)
    {
      using (Graphics objGraphics = Graphics.FromImage(destinationImage))
      {
      // Clearing first gives the margins left uncovered by the centred image the background
      // colour.
      objGraphics.Clear(backgroundColor);
      using (Image zoomedImage = ZoomImageInto(sourceImage, destinationImage.Width, destinationImage.Height, backgroundColor))
      {
      // Centres the fitted image: for a 100x100 destination and a 100x50 zoomed image, x is 0 and
      // y is 25.
      Int32 x = (destinationImage.Width - zoomedImage.Width) / 2;
      Int32 y = (destinationImage.Height - zoomedImage.Height) / 2;
      objGraphics.DrawImage(zoomedImage, new Rectangle(x, y, zoomedImage.Width, zoomedImage.Height));
      }
      }
    }

    /// <summary>
    /// Every output channel is the pixel's R+G+B sum times newColor's channel divided by the old
    /// colour's sum, with R, G and B inputs weighted alike and alpha unchanged. Example: old
    /// (100,50,50) has sum 200, and new (200,0,0) gives rScale 1, so an old-coloured pixel becomes
    /// (200,0,0) while lighter or darker pixels scale with their brightness.
    /// </summary>
    private static ColorMatrix GetTranslationColorMatrix(Color originColor, Color newColor)
    {
      // 'convert new color to grayscale and scale colorintensity
      ColorMatrix colorMatrix = new ColorMatrix();
      if (newColor.Equals(originColor))
      {
        return colorMatrix;
      }

      // 'convert to grayscale (but keep new R, G, B)
      Single rScale = (float)newColor.R / (originColor.R + originColor.G + originColor.B);
      Single gScale = (float)newColor.G / (originColor.R + originColor.G + originColor.B);
      Single bScale = (float)newColor.B / (originColor.R + originColor.G + originColor.B);

      // 'convert to grayscale (but keep new R, G, B)
      colorMatrix.Matrix00 = rScale;
      colorMatrix.Matrix10 = rScale;
      colorMatrix.Matrix20 = rScale;
      colorMatrix.Matrix01 = gScale;
      colorMatrix.Matrix11 = gScale;
      colorMatrix.Matrix21 = gScale;
      colorMatrix.Matrix02 = bScale;
      colorMatrix.Matrix12 = bScale;
      colorMatrix.Matrix22 = bScale;
      return colorMatrix;
    }

    public static Image ChangeColor(Image original, Color oldColor, Color newColor)
    {
      Image returnValue = original;

      // A null image or an unchanged colour returns the same instance, and every other case
      // returns a new clone, so callers cannot assume a copy.
      if ((original == null) || oldColor.Equals(newColor))
      {
        return returnValue;
      }
      ColorMatrix colorMatrix = GetTranslationColorMatrix(oldColor, newColor);
      // 'Create image attributes class
      using (ImageAttributes ia = new ImageAttributes())
      {

      // 'Define the color matrix in the attributes
      ia.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
      // The clone gives a canvas of the same size and format, onto which the original is redrawn
      // through the matrix.
      returnValue = original.Clone() as Image;
      // 'Draw image with new attributes
      using (Graphics graphics = Graphics.FromImage(returnValue))
      {
        graphics.DrawImage(
          original,
          new Rectangle(0, 0, original.Width, original.Height),
          0, 0, original.Width, original.Height,
          GraphicsUnit.Pixel, ia);
      }
      }

      return returnValue;
    }

    public static Image ByteArrayToImage(Byte[] byteArray)
    {
      Image returnValue = null;
      // Null, empty or undecodable data gives null; decode errors go to WarningService with
      // message and stack trace instead of being thrown.
      if ((byteArray != null) && (byteArray.Length > 0))
      {
        try
        {
          using (MemoryStream ms = new MemoryStream(byteArray))
          {
            using (Image decoded = Image.FromStream(ms))
            {
              returnValue = new Bitmap(decoded);
            }
            ms.Close();
          }
        }
        catch (Exception e)
        {
          WarningService.AddWarningFormat("{0}{1}{2}", e.Message, Environment.NewLine, e.StackTrace);
        }
      }
      return returnValue;
    }

    public static byte[] ImageToByteArray(Image image)
    {
      byte[] returnValue = null;
      if (image != null)
      {
        using (MemoryStream ms = new MemoryStream())
        {
          // Copying into a new Bitmap and saving it as PNG makes the bytes PNG whatever the source
          // format was.
          using (Bitmap bitmap = new Bitmap(image))
          {
            bitmap.Save(ms, ImageFormat.Png);
          }
          returnValue = ms.ToArray();
          ms.Close();
        }
      }
      return returnValue;
    }

    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(IntPtr hIcon);

    /// <summary>
    /// Icon.FromHandle does not own the handle that GetHicon creates, so the icon is cloned and
    /// the handle destroyed.
    /// </summary>
    public static Icon IconFromBitmap(Bitmap bitmap)
    {
      IntPtr hIcon = bitmap.GetHicon();
      try
      {
        using (Icon icon = Icon.FromHandle(hIcon))
        {
          return (Icon)icon.Clone();
        }
      }
      finally
      {
        DestroyIcon(hIcon);
      }
    }
  }
}
