using System;
using System.Drawing;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Controls;
using Xunit;

namespace Bravorio.Tests
{
    [Collection("Windows Forms")]
    public class AboutBoxTests
    {
        [Fact]
        public void ShowsTheProductInfo()
        {
            var info = new ProductInfo("Barcode Library", "BRAVORIO", "Copyright BRAVORIO AG") { ApplicationVersion = "1.2.3" };
            using (var about = new AboutBox(info))
            {
                about.Show();
                Application.DoEvents();
                Assert.Equal("About Barcode Library", about.Text);
                Assert.Equal("Barcode Library", about.Controls["mLabelProductName"].Text);
                Assert.Equal("Version 1.2.3", about.Controls["mLabelVersion"].Text);
                Assert.Equal("Copyright BRAVORIO AG", about.Controls["mLabelCopyright"].Text);
                Assert.NotNull(((PictureBox)about.Controls["mPictureBoxApplicationIcon"]).Image);
                Assert.Contains("Bravorio.Legacy", about.Controls["mTextBoxDescription"].Text);
                ControlsTestHelper.Snap("aboutbox");
            }
        }
    }

    internal static class ControlsTestHelper
    {
        /// <summary>Saves a picture of the screen when BRAVORIO_SNAP names a folder (to look at a dialog).</summary>
        internal static void Snap(string name)
        {
            string folder = Environment.GetEnvironmentVariable("BRAVORIO_SNAP");
            if (string.IsNullOrEmpty(folder))
                return;
            Application.DoEvents();
            using (Bitmap screen = ScreenShot.CreateScreenshot())
                screen.Save(System.IO.Path.Combine(folder, name + ".png"));
        }
    }
}
