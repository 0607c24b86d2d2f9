/*
 * The start job of the barcode library program: the real main window started on the shipped data
 * (Config/ beside the test assembly is a copy of 001_BravorioBarcodeLibrary/Config/), under Xvfb.
 * GUI tests share the collection "GUI" so that no two windows run their message loops at once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Xunit;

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
            var settings = (ApplicationSettingsBase)typeof(Bravorio.BarcodeLibrary.BarcodeLibrary).Assembly
                .GetType("Bravorio.BarcodeLibrary.Properties.Settings").GetProperty("Default").GetValue(null);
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
        /// <summary>
        /// Runs the program's main window on an STA thread and calls check once it is shown; the
        /// window is closed afterwards. Fails when the window does not close in time (a dialog open).
        /// </summary>
        static void RunMainWindow(Action<Bravorio.BarcodeLibrary.BarcodeLibrary> check)
        {
            Exception error = null;
            RunOnStaThread(() =>
            {
                try
                {
                    var form = new Bravorio.BarcodeLibrary.BarcodeLibrary();
                    form.Shown += (s, e) =>
                    {
                        try { check(form); }
                        catch (Exception ex) { error = ex; }
                        form.Close();
                    };
                    Application.Run(form);
                }
                catch (Exception ex) { error = error ?? ex; }
            });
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

                var all = treeView.Nodes.Cast<TreeNode>().SelectMany(Flatten).Select(n => (Barcode)n.Tag).ToList();
                Assert.Contains(all, b => b.IsSystem);
                Assert.Contains(all, b => !b.IsSystem);                      // the shipped customer barcodes
                Assert.Contains(all, b => b.Name != b.Identifier);          // labels are translated

                // selecting a barcode shows it
                TreeNode withCode = treeView.Nodes.Cast<TreeNode>().SelectMany(Flatten).First(n => ((Barcode)n.Tag).NumberOfBarcodes > 0);
                treeView.SelectedNode = withCode;
                var barcodeControl = (BarcodeControl)Flatten(form).First(c => c is BarcodeControl);
                Assert.Same(withCode.Tag, barcodeControl.Barcode);
            });

            // the shipped data is as it was: nothing moved, deleted or saved
            Assert.Equal(before.Keys.OrderBy(f => f), Directory.GetFiles(config).OrderBy(f => f));
            foreach (var file in before)
                Assert.Equal(file.Value, File.ReadAllText(file.Key));
        }

        internal static IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Flatten));
        }
    }
}
