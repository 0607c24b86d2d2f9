/*
 * The start job of the barcode library program: the real main window started on the shipped data
 * (Config/ beside the test assembly is a copy of 001_BravorioBarcodeLibrary/Config/), under Xvfb.
 * GUI tests share the collection "GUI" so that no two windows run their message loops at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Xunit;

namespace Bravorio.Tests
{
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
            var thread = new Thread(() =>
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
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), "the main window did not close: a dialog is open");
            if (error != null)
                throw new Exception("in the main window", error);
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

        static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNode node)
        {
            return new[] { node }.Concat(node.Nodes.Cast<TreeNode>().SelectMany(Flatten));
        }

        static System.Collections.Generic.IEnumerable<Control> Flatten(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Flatten));
        }
    }
}
