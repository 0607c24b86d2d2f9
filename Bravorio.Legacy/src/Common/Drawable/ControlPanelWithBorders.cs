/*
 * A DevExpress panel that draws its own solid border on any chosen set of sides instead of the
 * built-in border. Padding always equals the border width on each drawn side, so child layout
 * stays inside the strips OnPaint fills, and every property setter updates padding where needed
 * and repaints at once.
 */
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bravorio.Legacy.Common.Drawable
{
   public class ControlPanelWithBorders : PanelControl
   {
      /// <summary>
      /// Defaults: all four sides, one pixel wide, black.
      /// </summary>
      private Borders mBorders = Borders.All;
      private int mBorderWidth = 1;
      private Color mBorderColor = Color.Black;

      public ControlPanelWithBorders()
      {
         // ControlPanel ohene Border, weil der Rand mit der Beschriftung und dem Marker verwechselt wird.
         BorderStyle = BorderStyles.NoBorder;
         // Done in the constructor so the padding matches the default borders before any property
         // is set.
         UpdatePadding();
      }

      protected override void OnPaint(PaintEventArgs e)
      {
         // The strips are filled after the base painting so they lie on top of it; adjacent strips
         // overlap at the corners.
         base.OnPaint(e);
         // Rand zeichne I
         int mWidth = Width;
         int mHeight = Height;
         System.Drawing.Brush brush = new SolidBrush(BorderColor);
         if ((mBorders & Borders.Top) != 0)
         {
            e.Graphics.FillRectangle(brush, 0, 0, mWidth, mBorderWidth);
         }
         if ((mBorders & Borders.Left) != 0)
         {
            e.Graphics.FillRectangle(brush, 0, 0, mBorderWidth, mHeight);
         }
         // On a 100 by 40 panel with width 2 the bottom strip fills rows 38 and 39.
         if ((mBorders & Borders.Bottom) != 0)
         {
            e.Graphics.FillRectangle(brush, 0, mHeight - mBorderWidth, mWidth, mBorderWidth);
         }
         if ((mBorders & Borders.Right) != 0)
         {
            e.Graphics.FillRectangle(brush, mWidth - mBorderWidth, 0, mBorderWidth, mHeight);
         }
         brush.Dispose();
      }

      private void UpdatePadding()
      {
         int paddingLeft = (mBorders & Borders.Left) != 0 ? mBorderWidth : 0;
         int paddingRight = (mBorders & Borders.Right) != 0 ? mBorderWidth : 0;
         int paddingTop = (mBorders & Borders.Top) != 0 ? mBorderWidth : 0;
         int paddingBottom = (mBorders & Borders.Bottom) != 0 ? mBorderWidth : 0;
         // For Left and Top with width 3 this gives Padding(3, 3, 0, 0).
         Padding = new Padding(paddingLeft, paddingTop, paddingRight, paddingBottom);
      }

      public Borders Borders
      {
         get { return mBorders; }
         set
         {
            if (mBorders != value)
            {
               mBorders = value;
               UpdatePadding();
               Refresh();
            }
         }
      }

      public int BorderWidth
      {
         get { return mBorderWidth; }
         set
         {
            if (mBorderWidth != value)
            {
               mBorderWidth = value;
               UpdatePadding();
               Refresh();
            }
         }
      }

      public Color BorderColor
      {
         get { return mBorderColor; }
         set
         {
            // Colour does not affect padding, so only a repaint is needed.
            if (! mBorderColor.Equals(value))
            {
               mBorderColor = value;
               Refresh();
            }
         }
      }
   }
}
