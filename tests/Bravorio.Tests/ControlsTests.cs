/*
 * Tests the Windows Forms dialogs and controls by showing them and reading back their state or
 * pixels, plus the text form of IntegerRanges. The form-based classes share the "Windows Forms"
 * xUnit collection, so their tests do not run in parallel with each other. Modal dialogs are
 * driven from their Shown event, which fires inside ShowDialog, so the click that ends the dialog
 * comes from within its own message loop. Controls are looked up by their designer names, such as
 * mTextEdit, through the Controls collection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Drawable;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Xunit;

namespace Bravorio.Tests
{
    [Collection("Windows Forms")]
    public class DialogTests
    {
        [Fact]
        public void InputBoxReturnsTheTextOnOkOnly()
        {
            using (var box = new InputBox("Rename", "New name:", "old"))
            {
                // Shown fires once the modal loop runs, so setting the text and clicking OK there
                // lets ShowDialog return without a user.
                box.Shown += delegate
                {
                    box.Controls["mTextEdit"].Text = "new name";
                    ((Button)box.Controls["mSimpleButtonOk"]).PerformClick();
                };
                Assert.Equal(DialogResult.OK, box.ShowDialog());
                Assert.Equal("new name", box.TextBoxText);
            }
            // No initial text is passed here, and Cancel makes ShowDialog return
            // DialogResult.Cancel.
            using (var box = new InputBox("Rename", "New name:"))
            {
                box.Shown += delegate { ((Button)box.Controls["mSimpleButtonCancel"]).PerformClick(); };
                Assert.Equal(DialogResult.Cancel, box.ShowDialog());
            }
        }

        [Fact]
        public void FormDialogShowsAControlInADefaultWindow()
        {
            using (var dialog = new FormDialog())
            {
                var content = new Label { Text = "content", Size = new Size(200, 80) };
                // Show returns DialogResult.None, so the window is not modal. DoEvents then lets
                // it lay itself out before its properties are read.
                Assert.Equal(DialogResult.None, dialog.Show(content, new FormInfo("Settings")));
                Application.DoEvents();
                Assert.Same(content, dialog.ContentControl);
                Assert.Equal("Settings", dialog.Text);
                Assert.Equal(FormBorderStyle.Sizable, dialog.FormBorderStyle);
                Assert.True(dialog.ShowInTaskbar);
                // The client area takes the content's 200 by 80 size.
                Assert.Equal(new Size(200, 80), dialog.ClientSize);
            }
        }

        [Fact]
        public void ShowWarningShowsWarningsAndHidesOnlyWhenTheUserCloses()
        {
            using (var warning = new ShowWarning())
            {
                warning.Show();
                // The warning is added after Show and must reach the memo once DoEvents has
                // handled the update.
                WarningService.AddWarning("Target 3 does not answer");
                Application.DoEvents();
                Assert.Contains("Target 3 does not answer", warning.Controls["mMemoEditMessage"].Text);

                // Closing the form as the user would only hides it: it stays undisposed and
                // becomes invisible.
                warning.Close();
                Assert.False(warning.IsDisposed);
                Assert.False(warning.Visible);

                // OnFormClosing is protected, so it is called through reflection with an
                // application-exit reason, and that close is not cancelled.
                var exit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
                typeof(Form).GetMethod("OnFormClosing", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(warning, new object[] { exit });
                Assert.False(exit.Cancel);
                // WarningService is static, so the warning is cleared to keep other tests from
                // seeing it.
                WarningService.ClearWarnings();
            }
        }
    }

    [Collection("Windows Forms")]
    public class ControlTests
    {
        [Fact]
        public void ScreenShotOfAControlIsTakenWhereItIsOnTheScreen()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), ClientSize = new Size(200, 150) })
            {
                var red = new Panel { BackColor = Color.Red, Location = new Point(30, 40), Size = new Size(50, 30) };
                form.Controls.Add(red);
                form.Show();
                form.Refresh();
                Application.DoEvents();
                // The form sits at screen point 100,100 and the panel at 30,40 inside it. A shot
                // of the panel's 50 by 30 size that is red at its centre and near its corner shows
                // that the capture follows the control's own screen position.
                using (Bitmap shot = ScreenShot.CreateScreenshot(red))
                {
                    Assert.Equal(new Size(50, 30), shot.Size);
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(25, 15).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(1, 1).ToArgb());
                }
            }
        }

        [Fact]
        public void ScrollBarsMapDoubleAndLogarithmicValuesOntoTheBar()
        {
            using (var bar = new HorizontalScrollBar())
            {
                bar.DoubleMinimum = 1;
                bar.DoubleMaximum = 1000;
                bar.LogMode = true;
                bar.DoubleValue = 10; // a third of the way on the log scale; the bar reaches 100 - 10 + 1
                Assert.Equal(30, bar.Value);
                // Going the other way, 61 of 91 steps is about 0.67 of three decades, 10 to the
                // power 2.01, roughly 102.
                bar.Value = 61;
                Assert.InRange(bar.DoubleValue, 95, 110);
            }
            using (var bar = new VerticalScrollBar())
            {
                bar.DoubleMinimum = 0;
                bar.DoubleMaximum = 2;
                bar.DoubleValue = 1.5;
                // In linear mode 1.5 of the range 0 to 2 is three quarters, and three quarters of
                // 91 is 68.25, taken as 68.
                Assert.Equal(68, bar.Value);
            }
        }

        [Fact]
        public void AutoSizeableLabelFitsImageAndFontIntoItsSize()
        {
            using (var form = new Form())
            using (var image = new Bitmap(40, 20))
            {
                image.SetResolution(96, 96); // Mono makes new bitmaps with resolution 0, which ImageHelper can't copy
                var label = new AutoSizeableLabelControl { Size = new Size(300, 40) };
                form.Controls.Add(label);
                label.Text = "A long text that does not fit into the label at a big font size";
                // The 40 by 20 image is scaled to the label's 40 pixel height keeping its 2:1
                // ratio, so it becomes 80 by 40. With the long text the font size stays between 1
                // and 20.
                label.SetImage(image, Color.White);
                Assert.Equal(new Size(80, 40), label.Appearance.Image.Size);
                Assert.InRange(label.Font.Size, 1f, 20f);
            }
        }

        [Fact]
        public void PanelDrawsTheBordersItIsTold()
        {
            using (var panel = new ControlPanelWithBorders { Size = new Size(100, 40), BackColor = Color.White })
            {
                panel.Borders = Borders.Left | Borders.Top;
                panel.BorderWidth = 3;
                panel.BorderColor = Color.Blue;
                // A 3 pixel border on the left and top becomes a padding of 3 on those sides and 0
                // elsewhere.
                Assert.Equal(new Padding(3, 3, 0, 0), panel.Padding);
                using (var bitmap = new Bitmap(100, 40))
                {
                    panel.DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 40));
                    // Pixels 1 and 2 fall inside the 3 pixel left and top borders. Near the right
                    // and bottom edges, where no border is set, the white back colour shows.
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(1, 20).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(50, 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(98, 20).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(50, 38).ToArgb());
                }
            }
        }
    }

    public class IntegerRangesTests
    {
        [Fact]
        public void ParsesAndFormatsRanges()
        {
            // Ranges are separated by ';' and written as from-to. Formatting the five values folds
            // 1 to 4 back into one range.
            var ranges = new IntegerRanges("1-4;7");
            Assert.Equal(new[] { 1, 2, 3, 4, 7 }, ranges.Values);
            Assert.Equal("1-4;7", new IntegerRanges(new[] { 1, 2, 3, 4, 7 }).Text);
            // A range written high to low yields its values in descending order, and 0 is dropped
            // unless EnableZero is set.
            Assert.Equal(new[] { 5, 4, 3 }, new IntegerRanges("5-3").Values);
            Assert.Equal(new[] { 1, 2 }, new IntegerRanges("0-2").Values);
            // Object initializers assign in order, so EnableZero is set before Text is parsed and
            // 0 is kept.
            var withZero = new IntegerRanges(new int[0]) { EnableZero = true, Text = "0-2" };
            Assert.Equal(new[] { 0, 1, 2 }, withZero.Values);
        }
    }
}
