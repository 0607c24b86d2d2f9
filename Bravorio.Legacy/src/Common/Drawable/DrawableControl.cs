/*
 * Hosts a PictureBox that fills the control and hands its painting to an IDrawable, passing a copy
 * of caller-supplied named properties plus a CLIP rectangle. BravorioTableLayoutControl is a
 * TableLayoutPanel that paints double-buffered.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.Drawable
{
   public class DrawableControl : System.Windows.Forms.UserControl
   {
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.PictureBox mPictureBox;
      private IDrawable mDrawable = null;
      public DrawableControl()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Designer generated code

      private void InitializeComponent()
      {
         this.mPictureBox = new System.Windows.Forms.PictureBox();
         this.SuspendLayout();
         // 
         // mPictureBox
         // 
         this.mPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mPictureBox.Location = new System.Drawing.Point(0, 0);
         this.mPictureBox.Name = "pictureBox";
         this.mPictureBox.Size = new System.Drawing.Size(150, 150);
         this.mPictureBox.TabIndex = 0;
         this.mPictureBox.TabStop = false;
         this.mPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
         // 
         // DrawableControl      // 
         this.Controls.Add(this.mPictureBox);
         this.Name = "DrawableControl";
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Names must be unique, since Hashtable.Add throws on a repeated key, and must not be CLIP,
      /// which every paint adds to its copy.
      /// </summary>
      private Hashtable properties = new System.Collections.Hashtable();

      public void AddProperty(string name, System.Object value)
      {
         properties.Add(name, value);
      }

      private void pictureBox_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
      {
         if (mDrawable != null)
         {
            // Painting is skipped when the clip region has no height or no width.
            if (e.Graphics.Clip.GetBounds(e.Graphics).Height > 0)
            {
               if (e.Graphics.Clip.GetBounds(e.Graphics).Width > 0)
               {
                  // Cloned so the CLIP entry stays out of the shared table and repeated paints do
                  // not add it twice.
                  Hashtable props = (Hashtable)properties.Clone();
                  // CLIP is always the whole picture box from 0,0, not just the region being
                  // repainted.
                  props.Add("CLIP", new RectangleF(0, 0, mPictureBox.Width, mPictureBox.Height));
                  mDrawable.Draw(sender, e.Graphics, props);
               }
            }
         }
      }

      public Image Image
      {
         get
         {
            return mPictureBox.Image;
         }
      }

      public IDrawable Drawable
      {
         get { return mDrawable; }
         set
         {
            if (mDrawable != value)
            {
               mDrawable = value;
               Refresh();
            }
         }
      }
   }

   public class BravorioTableLayoutControl : TableLayoutPanel
   {
      public BravorioTableLayoutControl()
      {
         // Painting goes to an off-screen buffer first, and the background is drawn within
         // WM_PAINT together with the rest.
         SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      }

      /// <summary>
      /// Registering with the container lets it dispose this control; the styles are set again
      /// because this constructor does not chain to the other.
      /// </summary>
      public BravorioTableLayoutControl(System.ComponentModel.IContainer container)
      {
         container.Add(this);
         SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      }
   }
}
