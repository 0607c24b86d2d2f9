/*
 * The print, clipboard, save, export, shortcut file, settings, about and help jobs of the barcode
 * library program, each started from its menu item on the real main window (under Xvfb). The window
 * works on a temp copy of the shipped Config; the program's settings are put back afterwards.
 * Modal dialogs are answered from a timer on the window's thread while their loop runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Xunit;
using static Bravorio.Tests.BarcodeLibraryProgramTests;
using Program = Bravorio.BarcodeLibrary.BarcodeLibrary;

namespace Bravorio.Tests
{
    [Collection("GUI")]
    public class BarcodeLibraryFileJobsTests : IDisposable
    {
        /// <summary>
        /// A new folder for each test instance, so the Config copy and any exported or shortcut
        /// files of one test never meet those of another; Dispose deletes it with everything under
        /// it.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "bcl-jobs-" + Guid.NewGuid().ToString("N"));
        readonly string config;
        /// <summary>
        /// The same settings object the program reads and saves, so values set here are what the
        /// window started by RunMainWindow sees.
        /// </summary>
        readonly ApplicationSettingsBase settings = Settings;
        /// <summary>
        /// Every setting's value as it was before this test changed any, put back in Dispose.
        /// </summary>
        readonly Dictionary<string, object> savedSettings = new Dictionary<string, object>();

        public BarcodeLibraryFileJobsTests()
        {
            // Each test works on its own copy of the shipped Config, so saves, renames and moved
            // files leave the shipped data as it is.
            config = CopyShippedConfig(temp);
            // The snapshot is taken before the overrides below, so Dispose restores the values the
            // collection fixture left and not this test's.
            foreach (SettingsProperty property in settings.Properties)
                savedSettings[property.Name] = settings[property.Name];
            // Each test starts with no export folder and English texts; the compared captions and
            // the folder question at the first update-data click depend on both.
            settings["ExportPath"] = "";
            settings["ApplicationLanguage"] = "ENGLISH";
        }

        public void Dispose()
        {
            // Restores all snapshotted values and saves them, so an export path, language or
            // system chosen through the program does not carry into the next test.
            foreach (var setting in savedSettings)
                settings[setting.Key] = setting.Value;
            settings.Save();
            // Resets the static field behind Program.FolderBrowserDialog, whose SelectedPath a
            // test sets, so no chosen path outlives the test.
            Program.sFolderBrowserDialog = null;
            // Recursive delete, because temp holds the Config copy and subfolders such as export.
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Menu items are private fields of the main window; Field reads them by name, searching
        /// base types too.
        /// </summary>
        static ToolStripMenuItem Menu(Program form, string menuItem)
        {
            return Field<ToolStripMenuItem>(form, menuItem);
        }

        static void Click(Program form, string menuItem)
        {
            // PerformClick runs the item's handler at once on the window's thread; a modal dialog
            // it opens blocks here until a WhenShown timer answers it.
            Menu(form, menuItem).PerformClick();
        }

        /// <summary>Answers the next message box with result and notes its caption and text.</summary>
        static void AnswerMessageBox(DialogResult result, List<string> asked)
        {
            // Must be registered before the click that shows the box, because the box's modal loop
            // blocks the caller; the note is "caption: text", for example "Save: Save the
            // changes?".
            WhenShown<Form>(IsMessageBox, dialog =>
            {
                asked.Add(dialog.Text + ": " + MessageText(dialog));
                // Setting DialogResult on a modal form ends its modal loop, and that value is what
                // MessageBox.Show returns to the program.
                dialog.DialogResult = result;
            });
        }

        /// <summary>
        /// Counts dark pixels (brightness below 0.5) on every second row and column, a quarter of
        /// the page, as a rough measure of what was drawn; a blank white page gives 0.
        /// </summary>
        static int Ink(Bitmap page)
        {
            int ink = 0;
            for (int y = 0; y < page.Height; y += 2)
                for (int x = 0; x < page.Width; x += 2)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        ink++;
            return ink;
        }

        static TreeNode Select(Program form, Func<Barcode, bool> which)
        {
            var treeView = (TreeView)form.BarcodeTree.Controls[0];
            // Searches the whole tree depth-first for the first node whose Barcode matches; First
            // throws when none does, which fails the test.
            TreeNode node = Flatten(treeView.Nodes).First(n => which((Barcode)n.Tag));
            // Selecting the node here makes the menu jobs that follow work on its barcode, as a
            // click on it would.
            treeView.SelectedNode = node;
            return node;
        }

        [Fact]
        public void PrintShowsThePreviewOfTheSelectedFolderPageByPage()
        {
            RunMainWindow(form =>
            {
                Barcode folder = (Barcode)Select(form, b => b.Name == "My programs").Tag;
                Barcode entry = folder.Children.Cast<Barcode>().First(b => b.Name == "Club evening");
                // Five more copies of the entry fill the folder beyond one page, so the preview
                // has to break it into pages.
                for (int i = 0; i < 5; i++)
                    folder.Add((Barcode)entry.Clone());
                // an entry taller than a page gets a page of its own, clipped
                Barcode tall = (Barcode)entry.Clone();
                // Eighty comment lines, "1" to "80", make the entry taller than a whole page.
                tall.Comment = string.Join("\n", Enumerable.Range(1, 80));
                folder.Add(tall);
                List<Bitmap> pages = null, again = null;
                // Mono's preview control, when it gets to draw, says "No printers are installed" in a message box of its own
                var noPrinters = new System.Windows.Forms.Timer { Interval = 50 };
                // Kept in timers so RunMainWindow disposes it after the window closes; it is never
                // stopped, as such boxes may come more than once.
                timers.Add(noPrinters);
                noPrinters.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => IsMessageBox(f) && f.Visible
                        && MessageText(f).Contains("printer")).ToList())
                        box.DialogResult = DialogResult.OK;
                };
                noPrinters.Start();
                // The preview dialog is modal; its document is rendered here with PrintPages and
                // the dialog closed, which lets the click below return.
                WhenShown<PrintPreviewDialog>(dialog =>
                {
                    pages = PrintPages(dialog.Document);
                    again = PrintPages(dialog.Document);            // printing from the preview starts anew
                    dialog.Close();
                });
                Click(form, "menuItemPrint");

                // Three pages: the filled folder's entries, with the tall entry on a page of its
                // own.
                Assert.Equal(3, pages.Count);
                // More than 1000 dark sampled pixels means each page carries content, not just an
                // empty sheet.
                Assert.All(pages, page => Assert.True(Ink(page) > 1000));
                // Equal ink per page on the second run shows the document begins again at the
                // first entry.
                Assert.Equal(pages.Select(Ink), again.Select(Ink));
            }, config);
        }

        [Fact]
        public void CopyToClipboardPutsTheCodeTheEntryOrTheFolderAsRtf()
        {
            RunMainWindow(form =>
            {
                Select(form, b => b.Name == "Club evening");
                Click(form, "menuItemClipboardCode");
                // The RTF comes back as a string; the code copy holds the name and code but not
                // the comment, while the entry copy also holds the comment.
                string code = (string)Clipboard.GetData(DataFormats.Rtf);
                Click(form, "menuItemClipboardEntry");
                string entry = (string)Clipboard.GetData(DataFormats.Rtf);
                Select(form, b => b.Name == "Free series");
                Click(form, "menuItemClipboardFolder");
                string folder = (string)Clipboard.GetData(DataFormats.Rtf);

                Assert.StartsWith(@"{\rtf", code);
                Assert.Contains("Club evening", code);
                Assert.Contains("711235000280794507786(65)", code);
                Assert.DoesNotContain("3 series of 10 shots", code);
                Assert.Contains("Club evening", entry);
                Assert.Contains("3 series of 10 shots", entry);
                // The folder copy lists each child under its path; RTF writes a backslash as two,
                // so the verbatim "\\" matches one escaped path separator.
                foreach (string label in new[] { "Air rifle, rings", "Air pistol, rings", "Running target, rings" })
                    Assert.Contains(@"Free series\\" + label, folder);
            }, config);
        }

        [Fact]
        public void SaveWritesTheCustomerFileWithADatedBackupOnlyWhenChanged()
        {
            string customerFile = Path.Combine(config, "CustomerBarcodes.txt");
            string shipped = File.ReadAllText(customerFile);
            RunMainWindow(form =>
            {
                // Saving an unchanged model neither rewrites the file nor makes a backup: the
                // content is as shipped and only one CustomerBarcodes file exists.
                Click(form, "menuItemSave");
                Assert.Equal(shipped, File.ReadAllText(customerFile));
                Assert.Single(Directory.GetFiles(config, "CustomerBarcodes*"));

                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                // After a rename the save writes the file and a backup of it.
                Click(form, "menuItemSave");
            }, config);
            string saved = File.ReadAllText(customerFile);
            Assert.Contains("\"Club night\"", saved);
            Assert.DoesNotContain("Club evening", saved);
            // The backup name adds eight digits, an underscore and four digits; the pattern's "2"
            // keeps CustomerBarcodes.txt itself out, and Single fails on zero or several backups.
            string backup = Directory.GetFiles(config, "CustomerBarcodes2*.txt").Single();
            Assert.Matches(@"CustomerBarcodes\d{8}_\d{4}\.txt$", backup);
            // The backup holds the content just saved, not the content before the save.
            Assert.Equal(saved, File.ReadAllText(backup));
        }

        [Fact]
        public void ExitAndCloseAskToSaveTheChanges()
        {
            string customerFile = Path.Combine(config, "CustomerBarcodes.txt");
            string shipped = File.ReadAllText(customerFile);
            var asked = new List<string>();

            RunMainWindow(form =>
            {
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                // With answerSave false this is the only answer to the close question, and No
                // leaves the file as shipped.
                AnswerMessageBox(DialogResult.No, asked);
            }, config, answerSave: false);
            // Closing with changes asks exactly once.
            Assert.Equal(new[] { "Save: Save the changes?" }, asked);
            Assert.Equal(shipped, File.ReadAllText(customerFile));

            RunMainWindow(form =>
            {
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                // Yes makes the exit save before closing.
                AnswerMessageBox(DialogResult.Yes, asked);
                // The exit closes the form inside check, so RunMainWindow's own Close is skipped
                // by its IsDisposed test.
                Click(form, "menuItemExit");
                Assert.True(form.IsDisposed);
            }, config);
            // asked collects both runs, so two entries mean the exit also asked just once.
            Assert.Equal(2, asked.Count);
            Assert.Contains("\"Club night\"", File.ReadAllText(customerFile));
        }

        [Fact]
        public void UpdateDataCopiesTheCustomerFileToTheExportFolder()
        {
            string export = Path.Combine(temp, "export");
            Directory.CreateDirectory(export);
            string exported = Path.Combine(export, "CustomerBarcodes.txt");
            var asked = new List<string>();
            RunMainWindow(form =>
            {
                // With no export path known, the first update opens a modal folder dialog; any
                // modal form matches, and its type name is noted.
                WhenShown<Form>(f => f.Modal, dialog =>
                {
                    asked.Add(dialog.GetType().Name);
                    // The path is set on the program's folder dialog object rather than on the
                    // found form, as that object is where the program reads the choice.
                    Program.FolderBrowserDialog.SelectedPath = export;
                    dialog.DialogResult = DialogResult.OK;
                });
                Click(form, "mMenuItemUpdateData");
                Assert.Equal(File.ReadAllText(Path.Combine(config, "CustomerBarcodes.txt")), File.ReadAllText(exported));
                // The chosen folder is stored as the export path for later updates.
                Assert.Equal(export, settings["ExportPath"]);

                // the folder is known now; the file there is overwritten only when the user says so
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                AnswerMessageBox(DialogResult.No, asked);
                Click(form, "mMenuItemUpdateData");
                Assert.DoesNotContain("Club night", File.ReadAllText(exported));
                AnswerMessageBox(DialogResult.Yes, asked);
                Click(form, "mMenuItemUpdateData");
                Assert.Contains("Club night", File.ReadAllText(exported));
            }, config);
            // One folder dialog and two overwrite questions; asked[1] is the first of the
            // questions.
            Assert.Equal(3, asked.Count);
            Assert.StartsWith("Information: The file " + exported + " exists already. Overwrite it", asked[1]);
        }

        [Fact]
        public void CreateShortcutFileWritesTheProgramsOfTheFolderAndKeepsANamedCopy()
        {
            // The file is written beside the program, outside temp, so any earlier content is kept
            // and put back in finally.
            string scPrograms = Path.Combine(Application.StartupPath, "SCPrograms.ini");
            byte[] existing = File.Exists(scPrograms) ? File.ReadAllBytes(scPrograms) : null;
            try
            {
                RunMainWindow(form =>
                {
                    Select(form, b => b.Name == "My programs");
                    WhenShown<Form>(f => f.Modal, dialog =>
                    {
                        // the name as typed; closed as its Save button does (which also stores Mono's dialog layout)
                        var saveFileDialog = Field<SaveFileDialog>(dialog, "owner");
                        // The name as typed; the folder and base name of this path decide where
                        // the named copy goes.
                        saveFileDialog.FileName = Path.Combine(temp, "club.txt");
                        // Sets the private FileDialog flag that its Save button sets before it
                        // closes, so ending the form through DialogResult finishes as a Save does.
                        typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(saveFileDialog, true);
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Click(form, "mMenuItemCreateShortcutFile");
                }, config);
                // One line per program of the folder, in tree order, each three quoted values
                // separated by commas.
                Assert.Equal(new[] { "\"CLUB\",\"Club evening\",\"71123500028079450778665\"", "\"Anna\",\"Anna Example\",\"8100123419\"" },
                    File.ReadAllLines(scPrograms));
                // The named copy is "SCPrograms_" plus the chosen name without its extension, in
                // the chosen folder: temp/club.txt gives temp/SCPrograms_club.ini.
                Assert.Equal(File.ReadAllText(scPrograms), File.ReadAllText(Path.Combine(temp, "SCPrograms_club.ini")));
            }
            finally
            {
                // Deletes the file if the test created it, else restores the bytes found before.
                if (existing == null)
                    File.Delete(scPrograms);
                else
                    File.WriteAllBytes(scPrograms, existing);
            }
        }

        [Fact]
        public void SettingsStoresTheChoicesRetranslatesAndAsksToRestartForAnotherSystem()
        {
            string export = Path.Combine(temp, "export");
            var asked = new List<string>();
            RunMainWindow(form =>
            {
                WhenShown<Bravorio.BarcodeLibrary.Forms.SettingsDialog>(dialog =>
                {
                    var languages = Field<ComboBox>(dialog, "mComboBoxLanguage");
                    // Picks the item equal to "GERMAN"; First throws if the list has none.
                    languages.SelectedItem = languages.Items.Cast<object>().First(language => language.Equals("GERMAN"));
                    Field<TextBox>(dialog, "mTextBoxPath").Text = export;
                    // The OK button stores the choices and applies them to the running window.
                    Field<Button>(dialog, "mButtonOk").PerformClick();
                });
                Click(form, "menuItemSettings");
                Assert.Equal("GERMAN", settings["ApplicationLanguage"]);
                Assert.Equal(export, settings["ExportPath"]);
                // Menu texts change on the running window, with no restart.
                Assert.Equal("Speichern", Menu(form, "menuItemSave").Text);
                Assert.Equal("Strichcode", Menu(form, "menuItemInsertBarcodeSimple").Text);
                // Tree nodes are retranslated too: the free-series folder shows its German label.
                Assert.Equal("Freie Serien", Select(form, b => b.Identifier == "FOLDER_FREE_SERIES").Text);

                WhenShown<Bravorio.BarcodeLibrary.Forms.SettingsDialog>(dialog =>
                {
                    // The system list is matched by the display text stored under
                    // SA_Version_9002_Text.
                    Field<ComboBox>(dialog, "mComboBoxSystem").SelectedItem = settings["SA_Version_9002_Text"];
                    // Registered before OK, because the restart question appears from the OK
                    // handler, inside the settings dialog's modal loop; Cancel declines the
                    // restart.
                    AnswerMessageBox(DialogResult.Cancel, asked);
                    Field<Button>(dialog, "mButtonOk").PerformClick();
                });
                Click(form, "menuItemSettings");
                Assert.Equal("9002", settings["SA_Version"]);
                Assert.Equal("_1", settings["FileVersion"]);                 // 9002 has no data version here
            }, config);
            // A single restart question, already in German because the language changed before.
            Assert.Equal(new[] { "Neustart erforderlich: Die Änderung wirkt nach einem Neustart. Jetzt neu starten?" }, asked);
        }

        [Fact]
        public void TheDataVersionIsStoredAsTheContainerComparesIt()
        {
            // Each "_1" data file is copied to a "2" name and moved to a "3" name, so no "_1" file
            // is left; for example "X_1.txt" becomes "X2.txt" and "X3.txt".
            foreach (string file in Directory.GetFiles(config, "*_1.*"))
            {
                File.Copy(file, file.Replace("_1.", "2."));
                File.Move(file, file.Replace("_1.", "3."));
            }
            // The stored version "2", without an underscore, is the one to be loaded from the
            // renamed files.
            settings["FileVersion"] = "2";
            // The window title ends with the data version in use.
            RunMainWindow(form => Assert.EndsWith(": 2", form.Text), config);
            // The stored value is still "2" after the run.
            Assert.Equal("2", settings["FileVersion"]);
            // A second start from that stored value opens the same version again.
            RunMainWindow(form => Assert.EndsWith(": 2", form.Text), config);
        }

        [Fact]
        public void AboutShowsTheProgramsNameVersionAndCopyright()
        {
            RunMainWindow(form =>
            {
                var labels = new List<string>();
                Image icon = null;
                WhenShown<Bravorio.Legacy.Common.Controls.AboutBox>(dialog =>
                {
                    // "Text" stands for the dialog's caption; the other names are private controls
                    // read by field name.
                    foreach (string label in new[] { "Text", "mLabelProductName", "mLabelVersion", "mLabelCopyright", "mTextBoxDescription" })
                        labels.Add(label == "Text" ? dialog.Text : Field<Control>(dialog, label).Text);
                    icon = Field<PictureBox>(dialog, "mPictureBoxApplicationIcon").Image;
                    dialog.Close();
                });
                Click(form, "menuItemAbout");
                Assert.Equal(new[] { "About Barcode library", "Barcode library", "Version " + typeof(Program).Assembly.GetName().Version.ToString(3), "Copyright © BRAVORIO AG" }, labels.Take(4));
                Assert.Contains("Bravorio.Legacy", labels[4]);          // the loaded modules
                Assert.NotNull(icon);
            }, config);
        }

        [Fact]
        public void HelpOpensTheManualOfTheLanguageOrTheEnglishOneAndIsHiddenWithoutOne()
        {
            // With no manual beside the program, the help item is not available.
            RunMainWindow(form => Assert.False(Menu(form, "menuItemHelpItem").Available), config);

            // the manual here is a script that notes it was opened
            string help = Path.Combine(Application.StartupPath, "Help");
            // Only an English manual is made, so a German run has to fall back to it.
            string manual = Path.Combine(help, "BarcodeLibrary_English.pdf");
            string opened = Path.Combine(temp, "opened");
            bool existed = Directory.Exists(help);
            Directory.CreateDirectory(help);
            try
            {
                // written aside and moved, so that the file is whole once it is there
                File.WriteAllText(manual, "#!/bin/sh\necho \"$0\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
                // Made executable so that, when the program opens it, it runs and leaves its note.
                Process.Start("chmod", "+x \"" + manual + "\"").WaitForExit();
                settings["ApplicationLanguage"] = "GERMAN";
                RunMainWindow(form =>
                {
                    Assert.True(Menu(form, "menuItemHelpItem").Available);
                    Click(form, "menuItemHelpItem");
                }, config);
                // Waits up to 400 times 50 ms, 20 seconds, because the opened process runs apart
                // from the window.
                for (int i = 0; i < 400 && !File.Exists(opened); i++)
                    Thread.Sleep(50);
                // The recorded path equals the English manual's, showing that it was the file
                // opened.
                Assert.Equal(manual, File.ReadAllText(opened).Trim());
            }
            finally
            {
                File.Delete(manual);
                if (!existed)
                    Directory.Delete(help);
            }
        }

        /// <summary>
        /// Prints the document as a print preview does, page after page onto A4 bitmaps at 100 dpi
        /// (Mono's own preview needs an installed printer for the page size).
        /// </summary>
        static List<Bitmap> PrintPages(PrintDocument document)
        {
            // OnPrintPage is protected; calling it raises PrintPage with these arguments, as a
            // print controller would.
            MethodInfo onPrintPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
            var pages = new List<Bitmap>();
            PrintPageEventArgs page;
            do
            {
                // 827 by 1169 pixels is A4 (8.27 by 11.69 inches) at 100 dpi.
                var bitmap = new Bitmap(827, 1169);
                pages.Add(bitmap);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    // One-inch margins on each side: 627 = 827 − 200 and 969 = 1169 − 200; the
                    // page bounds cover the whole sheet and no page settings are given.
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                    onPrintPage.Invoke(document, new object[] { page });
                }
            } while (page.HasMorePages && pages.Count < 20);
            return pages;
        }
    }
}
