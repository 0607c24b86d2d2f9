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
using Bravorio.Legacy.Common.Dictionary;
using Xunit;
using Program = Bravorio.BarcodeLibrary.BarcodeLibrary;

namespace Bravorio.Tests
{
    [Collection("GUI")]
    public class BarcodeLibraryFileJobsTests : IDisposable
    {
        readonly string temp = Path.Combine(Path.GetTempPath(), "bcl-jobs-" + Guid.NewGuid().ToString("N"));
        readonly string config;
        readonly ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(Program).Assembly
            .GetType("Bravorio.BarcodeLibrary.Properties.Settings").GetProperty("Default").GetValue(null);
        readonly Dictionary<string, object> savedSettings = new Dictionary<string, object>();

        public BarcodeLibraryFileJobsTests()
        {
            config = Path.Combine(temp, "Config");
            Directory.CreateDirectory(config);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config")))
                File.Copy(file, Path.Combine(config, Path.GetFileName(file)));
            foreach (SettingsProperty property in settings.Properties)
                savedSettings[property.Name] = settings[property.Name];
            settings["ExportPath"] = "";
            settings["ApplicationLanguage"] = "ENGLISH";
        }

        public void Dispose()
        {
            foreach (var setting in savedSettings)
                settings[setting.Key] = setting.Value;
            settings.Save();
            Program.sFolderBrowserDialog = null;
            Directory.Delete(temp, true);
        }

        /// <summary>
        /// Runs the main window on the temp Config on an STA thread, calls job once it is shown and
        /// closes it afterwards (answering a SAVE_CHANGES question with No, unless job has answered
        /// it). Fails when the window does not close in time.
        /// </summary>
        void Run(Action<Program> job, bool close = false)
        {
            Exception error = null;
            BarcodeLibraryProgramTests.RunOnStaThread(() =>
            {
                try
                {
                    timers = new List<System.Windows.Forms.Timer>();
                    var form = new Program();
                    string configPath = config;
                    Field(form, "mProjectFileContainer").SetValue(form, new ProjectFileContainer((string)settings["FileVersion"], ref configPath));
                    form.Shown += (s, e) =>
                    {
                        try { job(form); }
                        catch (Exception ex) { error = ex; }
                        if (!close)
                            Answer<Form>(dialog => dialog.DialogResult = DialogResult.No, "MessageBoxForm");
                        if (!form.IsDisposed)
                            form.Close();
                    };
                    Application.Run(form);
                    timers.ForEach(timer => timer.Dispose());
                }
                catch (Exception ex) { error = error ?? ex; }
            });
            if (error != null)
                throw new Exception("in the main window", error);
        }

        /// <summary>The answer timers of the window running on this thread, stopped when it closes.</summary>
        [ThreadStatic] static List<System.Windows.Forms.Timer> timers;

        static FieldInfo Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        static ToolStripMenuItem Menu(Program form, string menuItem)
        {
            return (ToolStripMenuItem)Field(form, menuItem).GetValue(form);
        }

        static void Click(Program form, string menuItem)
        {
            Menu(form, menuItem).PerformClick();
        }

        /// <summary>
        /// Answers the next modal dialog of type T that opens on this thread: a timer finds it among
        /// the open forms and hands it to answer, which sets its result or closes it.
        /// </summary>
        static void Answer<T>(Action<T> answer, string typeName = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible && !(f is Program) && (typeName == null || f.GetType().Name == typeName));
                if (dialog != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with result and notes its caption and text.</summary>
        static void AnswerMessageBox(DialogResult result, List<string> asked)
        {
            Answer<Form>(dialog =>
            {
                asked.Add(dialog.Text + ": " + Field(dialog, "msgbox_text").GetValue(dialog));
                dialog.DialogResult = result;
            }, "MessageBoxForm");
        }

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
            TreeNode node = treeView.Nodes.Cast<TreeNode>().SelectMany(BarcodeLibraryProgramTests.Flatten).First(n => which((Barcode)n.Tag));
            treeView.SelectedNode = node;
            return node;
        }

        [Fact]
        public void PrintShowsThePreviewOfTheSelectedFolderPageByPage()
        {
            Run(form =>
            {
                Barcode folder = (Barcode)Select(form, b => b.Name == "My programs").Tag;
                Barcode entry = folder.Children.Cast<Barcode>().First(b => b.Name == "Club evening");
                for (int i = 0; i < 5; i++)
                    folder.Add((Barcode)entry.Clone());
                List<Bitmap> pages = null, again = null;
                // Mono's preview control, when it gets to draw, says "No printers are installed" in a message box of its own
                var noPrinters = new System.Windows.Forms.Timer { Interval = 50 };
                timers.Add(noPrinters);
                noPrinters.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible
                        && ((string)Field(f, "msgbox_text").GetValue(f)).Contains("printer")).ToList())
                        box.DialogResult = DialogResult.OK;
                };
                noPrinters.Start();
                Answer<PrintPreviewDialog>(dialog =>
                {
                    pages = PrintPages(dialog.Document);
                    again = PrintPages(dialog.Document);            // printing from the preview starts anew
                    dialog.Close();
                });
                Click(form, "menuItemPrint");

                Assert.Equal(2, pages.Count);
                Assert.All(pages, page => Assert.True(Ink(page) > 1000));
                Assert.Equal(pages.Select(Ink), again.Select(Ink));
            });
        }

        [Fact]
        public void CopyToClipboardPutsTheCodeTheEntryOrTheFolderAsRtf()
        {
            Run(form =>
            {
                Select(form, b => b.Name == "Club evening");
                Click(form, "menuItemClipboardCode");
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
                foreach (string label in new[] { "Air rifle, rings", "Air pistol, rings", "Running target, rings" })
                    Assert.Contains(@"Free series\\" + label, folder);
            });
        }

        [Fact]
        public void SaveWritesTheCustomerFileWithADatedBackupOnlyWhenChanged()
        {
            string customerFile = Path.Combine(config, "CustomerBarcodes.txt");
            string shipped = File.ReadAllText(customerFile);
            Run(form =>
            {
                Click(form, "menuItemSave");
                Assert.Equal(shipped, File.ReadAllText(customerFile));
                Assert.Single(Directory.GetFiles(config, "CustomerBarcodes*"));

                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                Click(form, "menuItemSave");
            });
            string saved = File.ReadAllText(customerFile);
            Assert.Contains("\"Club night\"", saved);
            Assert.DoesNotContain("Club evening", saved);
            string backup = Directory.GetFiles(config, "CustomerBarcodes2*.txt").Single();
            Assert.Matches(@"CustomerBarcodes\d{8}_\d{4}\.txt$", backup);
            Assert.Equal(saved, File.ReadAllText(backup));
        }

        [Fact]
        public void ExitAndCloseAskToSaveTheChanges()
        {
            string customerFile = Path.Combine(config, "CustomerBarcodes.txt");
            string shipped = File.ReadAllText(customerFile);
            var asked = new List<string>();

            Run(form =>
            {
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                AnswerMessageBox(DialogResult.No, asked);
            }, close: true);
            Assert.Equal(new[] { "Save: Save the changes?" }, asked);
            Assert.Equal(shipped, File.ReadAllText(customerFile));

            Run(form =>
            {
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                AnswerMessageBox(DialogResult.Yes, asked);
                Click(form, "menuItemExit");
                Assert.True(form.IsDisposed);
            });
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
            Run(form =>
            {
                Answer<Form>(dialog =>
                {
                    asked.Add(dialog.GetType().Name);
                    Program.FolderBrowserDialog.SelectedPath = export;
                    dialog.DialogResult = DialogResult.OK;
                });
                Click(form, "mMenuItemUpdateData");
                Assert.Equal(File.ReadAllText(Path.Combine(config, "CustomerBarcodes.txt")), File.ReadAllText(exported));
                Assert.Equal(export, settings["ExportPath"]);

                // the folder is known now; the file there is overwritten only when the user says so
                ((Barcode)Select(form, b => b.Name == "Club evening").Tag).SetName("Club night");
                AnswerMessageBox(DialogResult.No, asked);
                Click(form, "mMenuItemUpdateData");
                Assert.DoesNotContain("Club night", File.ReadAllText(exported));
                AnswerMessageBox(DialogResult.Yes, asked);
                Click(form, "mMenuItemUpdateData");
                Assert.Contains("Club night", File.ReadAllText(exported));
            });
            Assert.Equal(3, asked.Count);
            Assert.StartsWith("Information: The file " + exported + " exists already. Overwrite it", asked[1]);
        }

        [Fact]
        public void CreateShortcutFileWritesTheProgramsOfTheFolderAndKeepsANamedCopy()
        {
            string scPrograms = Path.Combine(Application.StartupPath, "SCPrograms.ini");
            byte[] existing = File.Exists(scPrograms) ? File.ReadAllBytes(scPrograms) : null;
            try
            {
                Run(form =>
                {
                    Select(form, b => b.Name == "My programs");
                    Answer<Form>(dialog =>
                    {
                        // the name as typed; closed as its Save button does (which also stores Mono's dialog layout)
                        var saveFileDialog = (SaveFileDialog)Field(dialog, "owner").GetValue(dialog);
                        saveFileDialog.FileName = Path.Combine(temp, "club.txt");
                        typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(saveFileDialog, true);
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Click(form, "mMenuItemCreateShortcutFile");
                });
                Assert.Equal(new[] { "\"CLUB\",\"Club evening\",\"71123500028079450778665\"", "\"Anna\",\"Anna Example\",\"8100123419\"" },
                    File.ReadAllLines(scPrograms));
                Assert.Equal(File.ReadAllText(scPrograms), File.ReadAllText(Path.Combine(temp, "SCPrograms_club.ini")));
            }
            finally
            {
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
            Run(form =>
            {
                Answer<Bravorio.BarcodeLibrary.Forms.SettingsDialog>(dialog =>
                {
                    var languages = (ComboBox)Field(dialog, "mComboBoxLanguage").GetValue(dialog);
                    languages.SelectedItem = languages.Items.Cast<object>().First(language => language.Equals("GERMAN"));
                    ((TextBox)Field(dialog, "mTextBoxPath").GetValue(dialog)).Text = export;
                    ((Button)Field(dialog, "mButtonOk").GetValue(dialog)).PerformClick();
                });
                Click(form, "menuItemSettings");
                Assert.Equal("GERMAN", settings["ApplicationLanguage"]);
                Assert.Equal(export, settings["ExportPath"]);
                Assert.Equal("Speichern", Menu(form, "menuItemSave").Text);
                Assert.Equal("Strichcode", Menu(form, "menuItemInsertBarcodeSimple").Text);
                Assert.Equal("Freie Serien", Select(form, b => b.Identifier == "FOLDER_FREE_SERIES").Text);

                Answer<Bravorio.BarcodeLibrary.Forms.SettingsDialog>(dialog =>
                {
                    ((ComboBox)Field(dialog, "mComboBoxSystem").GetValue(dialog)).SelectedItem = settings["SA_Version_9002_Text"];
                    AnswerMessageBox(DialogResult.Cancel, asked);
                    ((Button)Field(dialog, "mButtonOk").GetValue(dialog)).PerformClick();
                });
                Click(form, "menuItemSettings");
                Assert.Equal("9002", settings["SA_Version"]);
                Assert.Equal("_1", settings["FileVersion"]);                 // 9002 has no data version here
            });
            Assert.Equal(new[] { "Neustart erforderlich: Die Änderung wirkt nach einem Neustart. Jetzt neu starten?" }, asked);
        }

        [Fact]
        public void TheDataVersionIsStoredAsTheContainerComparesIt()
        {
            foreach (string file in Directory.GetFiles(config, "*_1.*"))
            {
                File.Copy(file, file.Replace("_1.", "2."));
                File.Move(file, file.Replace("_1.", "3."));
            }
            settings["FileVersion"] = "2";
            Run(form => Assert.EndsWith(": 2", form.Text));
            Assert.Equal("2", settings["FileVersion"]);
            Run(form => Assert.EndsWith(": 2", form.Text));
        }

        [Fact]
        public void AboutShowsTheProgramsNameVersionAndCopyright()
        {
            Run(form =>
            {
                var labels = new List<string>();
                Image icon = null;
                Answer<Bravorio.Legacy.Common.Controls.AboutBox>(dialog =>
                {
                    foreach (string label in new[] { "Text", "mLabelProductName", "mLabelVersion", "mLabelCopyright", "mTextBoxDescription" })
                        labels.Add(label == "Text" ? dialog.Text : ((Control)Field(dialog, label).GetValue(dialog)).Text);
                    icon = ((PictureBox)Field(dialog, "mPictureBoxApplicationIcon").GetValue(dialog)).Image;
                    dialog.Close();
                });
                Click(form, "menuItemAbout");
                Assert.Equal(new[] { "About Barcode library", "Barcode library", "Version " + typeof(Program).Assembly.GetName().Version.ToString(3), "Copyright © BRAVORIO AG" }, labels.Take(4));
                Assert.Contains("Bravorio.Legacy", labels[4]);          // the loaded modules
                Assert.NotNull(icon);
            });
        }

        [Fact]
        public void HelpOpensTheManualOfTheLanguageOrTheEnglishOneAndIsHiddenWithoutOne()
        {
            Run(form => Assert.False(Menu(form, "menuItemHelpItem").Available));

            // the manual here is a script that notes it was opened
            string help = Path.Combine(Application.StartupPath, "Help");
            string manual = Path.Combine(help, "BarcodeLibrary_English.pdf");
            string opened = Path.Combine(temp, "opened");
            bool existed = Directory.Exists(help);
            Directory.CreateDirectory(help);
            try
            {
                // written aside and moved, so that the file is whole once it is there
                File.WriteAllText(manual, "#!/bin/sh\necho \"$0\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
                Process.Start("chmod", "+x \"" + manual + "\"").WaitForExit();
                settings["ApplicationLanguage"] = "GERMAN";
                Run(form =>
                {
                    Assert.True(Menu(form, "menuItemHelpItem").Available);
                    Click(form, "menuItemHelpItem");
                });
                for (int i = 0; i < 400 && !File.Exists(opened); i++)
                    Thread.Sleep(50);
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
            MethodInfo onPrintPage = typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
            var pages = new List<Bitmap>();
            PrintPageEventArgs page;
            do
            {
                var bitmap = new Bitmap(827, 1169);
                pages.Add(bitmap);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), null);
                    onPrintPage.Invoke(document, new object[] { page });
                }
            } while (page.HasMorePages && pages.Count < 20);
            return pages;
        }
    }
}
