/*
 * The start job of the barcode library program: the real main window started on the shipped data
 * (Config/ beside the test assembly is a copy of Bravorio.BarcodeLibrary/Config/), under Xvfb.
 * GUI tests share the collection "GUI" so that no two windows run their message loops at once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;
using Xunit;
using Library = Bravorio.BarcodeLibrary.BarcodeLibrary;

namespace Bravorio.Tests
{
    [CollectionDefinition("GUI")]
    public class GuiCollection : ICollectionFixture<HomeFilesRestorer>
    {
    }

    /// <summary>
    /// The GUI tests start the program with the settings of a new installation, and afterwards put
    /// back what the program and Mono's file dialog write into the user's home (the stored program
    /// settings, user.config; Mono's ~/.mono/mwf_config).
    /// </summary>
    public sealed class HomeFilesRestorer : IDisposable
    {
        readonly string data = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        readonly Dictionary<string, byte[]> before = new Dictionary<string, byte[]>();

        public HomeFilesRestorer()
        {
            foreach (string file in Files())
                before[file] = File.ReadAllBytes(file);
            // the program starts as newly installed, whatever settings an earlier or parallel run left there
            var settings = BarcodeLibraryProgramTests.Settings;
            foreach (SettingsProperty property in settings.Properties)
                if (property.Attributes.ContainsKey(typeof(UserScopedSettingAttribute)))
                    settings[property.Name] = property.DefaultValue;
        }

        static IEnumerable<string> Folders(string folder)
        {
            try { return Directory.GetDirectories(folder); }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) { return new string[0]; }
        }

        /// <summary>data/company/program_evidence/[version/]user.config, and Mono's dialog settings.</summary>
        List<string> Files()
        {
            var programs = Folders(data).SelectMany(Folders).ToList();
            var files = programs.Concat(programs.SelectMany(Folders)).Select(f => Path.Combine(f, "user.config")).ToList();
            files.Add(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            return files.Where(File.Exists).ToList();
        }

        public void Dispose()
        {
            foreach (string file in Files().Where(f => !before.ContainsKey(f)))
            {
                File.Delete(file);
                for (var folder = new DirectoryInfo(Path.GetDirectoryName(file));
                     folder.FullName.StartsWith(data + Path.DirectorySeparatorChar) && !folder.EnumerateFileSystemInfos().Any();
                     folder = folder.Parent)
                    folder.Delete();
            }
            foreach (var file in before)
                File.WriteAllBytes(file.Key, file.Value);
        }
    }

    [Collection("GUI")]
    public class BarcodeLibraryProgramTests
    {
        internal const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The program's settings (its Properties.Settings.Default).</summary>
        internal static readonly ApplicationSettingsBase Settings = (ApplicationSettingsBase)typeof(Library).Assembly
            .GetType("Bravorio.BarcodeLibrary.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>The first failure inside a dialog of the running window.</summary>
        static Exception dialogError;

        /// <summary>The answer timers of the window running on this thread, stopped when it closes.</summary>
        [ThreadStatic] internal static List<System.Windows.Forms.Timer> timers;

        /// <summary>Copies the shipped Config folder (beside the test assembly) into folder/Config and returns its path.</summary>
        internal static string CopyShippedConfig(string folder)
        {
            string config = Path.Combine(folder, "Config");
            Directory.CreateDirectory(config);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config")))
                File.Copy(file, Path.Combine(config, Path.GetFileName(file)));
            return config;
        }

        /// <summary>
        /// Runs the program's main window on an STA thread, on the given Config folder (else on its
        /// own), and calls check once it is shown; then closes it, answering a save question with No
        /// unless answerSave is false. Fails when the window does not close in time (a dialog open).
        /// </summary>
        internal static void RunMainWindow(Action<Library> check, string config = null, bool answerSave = true)
        {
            Exception error = null;
            dialogError = null;
            RunOnStaThread(() =>
            {
                try
                {
                    timers = new List<System.Windows.Forms.Timer>();
                    var form = new Library();
                    string path = config;
                    if (config != null)
                        typeof(Library).GetField("mProjectFileContainer", Private).SetValue(form, new ProjectFileContainer((string)Settings["FileVersion"], ref path));
                    form.Shown += (s, e) =>
                    {
                        try { check(form); }
                        catch (Exception ex) { error = ex; }
                        if (answerSave)
                            WhenShown<Form>(IsMessageBox, box => box.DialogResult = DialogResult.No);
                        if (!form.IsDisposed)
                            form.Close();
                    };
                    Application.Run(form);
                    timers.ForEach(timer => timer.Dispose());
                }
                catch (Exception ex) { error = error ?? ex; }
            });
            if (dialogError != null)
                throw new Exception("in a dialog", dialogError);
            if (error != null)
                throw new Exception("in the main window", error);
        }

        /// <summary>Runs a window's message loop on an STA thread; fails when it does not end within a minute (a dialog open).</summary>
        internal static void RunOnStaThread(ThreadStart body)
        {
            var thread = new Thread(body);
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the main window did not close: a dialog is open");
        }

        internal static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Once a visible form of type T that matches is open, act is called on it once (on the
        /// window's thread, from a timer that also runs inside modal loops).
        /// </summary>
        internal static void WhenShown<T>(Func<T, bool> match, Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                T found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));
                if (found != null)
                {
                    timer.Stop();
                    try { act(found); }
                    catch (Exception ex)
                    {
                        dialogError = dialogError ?? ex;
                        found.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
        }

        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            WhenShown<T>(f => true, act);
        }

        /// <summary>The text a message box shows (Mono keeps it in a private field).</summary>
        internal static string MessageText(Form box)
        {
            return Field<string>(box, "msgbox_text");
        }

        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Private);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
        }

        static int AssertTreeMirrorsModel(TreeNodeCollection nodes, Barcode parent)
        {
            Assert.Equal(parent.ChildCount(), nodes.Count);
            int count = nodes.Count;
            for (int i = 0; i < nodes.Count; i++)
            {
                Barcode child = (Barcode)parent.ChildAt(i);
                Assert.Same(child, nodes[i].Tag);
                Assert.Equal(child.ToString(), nodes[i].Text);
                count += AssertTreeMirrorsModel(nodes[i].Nodes, child);
            }
            return count;
        }

        [Fact]
        public void StartShowsTheTreeOfTheShippedBarcodesAndClosingWritesNothing()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            var before = Directory.GetFiles(config).ToDictionary(f => f, File.ReadAllText);

            RunMainWindow(form =>
            {
                var treeView = (TreeView)form.BarcodeTree.Controls[0];
                Barcode root = form.BarcodeModel.Root;
                Assert.True(AssertTreeMirrorsModel(treeView.Nodes, root) > 0);

                var all = Flatten(treeView.Nodes).Select(n => (Barcode)n.Tag).ToList();
                Assert.Contains(all, b => b.IsSystem);
                Assert.Contains(all, b => !b.IsSystem);                      // the shipped customer barcodes
                Assert.Contains(all, b => b.Name != b.Identifier);          // labels are translated

                // selecting a barcode shows it
                TreeNode withCode = Flatten(treeView.Nodes).First(n => ((Barcode)n.Tag).NumberOfBarcodes > 0);
                treeView.SelectedNode = withCode;
                var barcodeControl = (BarcodeControl)Flatten(form).First(c => c is BarcodeControl);
                Assert.Same(withCode.Tag, barcodeControl.Barcode);
            }, answerSave: false);

            // the shipped data is as it was: nothing moved, deleted or saved
            Assert.Equal(before.Keys.OrderBy(f => f), Directory.GetFiles(config).OrderBy(f => f));
            foreach (var file in before)
                Assert.Equal(file.Value, File.ReadAllText(file.Key));
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Flatten));
        }
    }
}
