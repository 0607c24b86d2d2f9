using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.Controls
{
    /// <summary>
    /// Class to create screenshots of various areas
    /// </summary>
    public class ScreenShot
    {
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        private static extern int GetForegroundWindow();

        /// <summary>
        /// needed for getting the window of the screen.
        /// </summary>
        private struct RECT
        {
            /// <summary>
            /// left wall
            /// </summary>
            public int Left;

            /// <summary>
            /// top wall
            /// </summary>
            public int Top;

            /// <summary>
            /// right wall
            /// </summary>
            public int Right;

            /// <summary>
            /// bottom wall
            /// </summary>
            public int Bottom;
        }

        /// <summary>
        /// Do not create an instance. Utility class only.
        /// </summary>
        private ScreenShot()
        {
        }

        /// <summary>
        /// Creates an image of the current active form.
        /// </summary>
        public static Bitmap CreateScreenshotOfActiveWindow()
        {
            return CreateScreenshot((IntPtr) GetForegroundWindow());
        }

        /// <summary>   
        /// Creates an image of the primary screen.  
        /// </summary>   
        public static Bitmap CreateScreenshot()
        {
            return CreateScreenshot(0);
        }

        public static Bitmap CreateScreenshot(int screenIndex)
        {
            Bitmap image = null;
            if (screenIndex < Screen.AllScreens.Length)
            {
                image = CreateScreenshot(Screen.AllScreens[screenIndex].Bounds.Left, Screen.AllScreens[screenIndex].Bounds.Top,
                                         Screen.AllScreens[screenIndex].Bounds.Width,
                                         Screen.AllScreens[screenIndex].Bounds.Height);
            }
            return image;
        }
        /// <summary>
        /// Creates an image of the topleft and bottomright point that were given as parameters.
        /// </summary>
        public static Bitmap CreateScreenshot(Point topleft, Point bottomRight)
        {
            return CreateScreenshot(topleft.X, topleft.Y, bottomRight.X - topleft.X, bottomRight.Y - topleft.Y);
        }

        /// <summary>
        /// Creates an image of the given area of the physical screen.
        /// </summary>
        public static Bitmap CreateScreenshot(int left, int top, int width, int height)
        {
            width = width < 1 ? 1 : width;
            height = height < 1 ? 1 : height;

            Bitmap bitmap = new Bitmap(width, height);

            // create the graphic
            Graphics g = Graphics.FromImage(bitmap);

            //bitblt the current screen to the bitmap.
            try
            {
                g.CopyFromScreen(left, top, 0, 0, new Size(width, height));
            }
            catch
            {
            }
            g.Dispose();
            return bitmap;
        }

        /// <summary>   
        /// Creates an image of a control.  
        /// </summary>   
        public static Bitmap CreateScreenshot(Control control)
        {
            Point location = control.Parent == null ? control.Location : control.Parent.PointToScreen(control.Location);
            return CreateScreenshot(location.X, location.Y, control.Width, control.Height);
        }

        /// <summary>
        /// Creates an image on handle level.
        /// </summary>
        public static Bitmap CreateScreenshot(IntPtr windowhandle)
        {
            RECT wallpos;
            GetWindowRect(windowhandle, out wallpos);
            return CreateScreenshot(wallpos.Left, wallpos.Top, wallpos.Right - wallpos.Left,
                                    wallpos.Bottom - wallpos.Top);
        }
    }
}
