/*
 * The edit jobs of the barcode library program (edit, insert, rename, delete, search, drag and
 * drop), each started as a user starts it on the real main window under Xvfb. The window works on
 * a temporary copy of the shipped Config data, so nothing a job changes reaches the shipped files.
 * Modal dialogs are answered from a timer on the window's thread while they are open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Drawable;
using Xunit;
using static Bravorio.Tests.BarcodeLibraryProgramTests;
using Bravorio.BarcodeLibrary;
using Library = Bravorio.BarcodeLibrary.BarcodeLibrary;

namespace Bravorio.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so these window tests never run
    /// in parallel with others in the "GUI" collection. xUnit also builds a new instance for each
    /// test, so the constructor and Dispose give every test its own copy of the Config data.
    /// </summary>
    [Collection("GUI")]
    public class ProgramEditJobsTests : IDisposable
    {
        /// <summary>
        /// A fresh Guid in "N" format (32 hex digits, no hyphens) keeps each instance's directory
        /// apart from any other.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "EditJobs" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The path CopyShippedConfig returns; every test hands it to RunMainWindow so the window
        /// loads the copy.
        /// </summary>
        readonly string config;

        public ProgramEditJobsTests()
        {
            config = CopyShippedConfig(temp);
        }

        public void Dispose()
        {
            // The recursive delete removes the copy together with everything the test's jobs wrote
            // into it.
            Directory.Delete(temp, true);
        }

        /// <summary>The barcode of this identifier (the names of system barcodes are translated).</summary>
        static Barcode Find(Library form, string identifier)
        {
            // Matches on Identifier, not on the shown name. First throws when no entry has it, so
            // a missing entry fails the test at the lookup. Cast throws if the flat list holds
            // anything that is not a Barcode.
            return form.BarcodeModel.DeepFirstList.Cast<Barcode>().First(b => b.Identifier == identifier);
        }

        static TreeView InnerTree(Library form)
        {
            // The cast takes the BarcodeTree's first child control to be the WinForms TreeView
            // that holds the nodes.
            return (TreeView)form.BarcodeTree.Controls[0];
        }

        static TreeNode TreeNodeOf(Library form, Barcode barcode)
        {
            // Tag is compared with ==, a reference comparison on object, so the node found is the
            // one bound to this very barcode object, not one with equal contents.
            return Flatten(InnerTree(form).Nodes).First(n => n.Tag == barcode);
        }

        static bool PressKey(Control control, Keys keys)
        {
            // 0x0100 is WM_KEYDOWN, whose wParam carries only the key code; keyData below keeps
            // the modifiers. So Control+F sends 'F' in wParam and Control|F as keyData.
            Message msg = Message.Create(control.Handle, 0x0100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
            object[] args = { msg, keys };
            // ProcessCmdKey is protected, so it is called by reflection. The call dispatches to
            // the control's override and returns whether the key was handled as a command, which
            // the tests assert.
            return (bool)typeof(Control).GetMethod("ProcessCmdKey", Private).Invoke(control, args);
        }

        /// <summary>
        /// Drops the dragged barcode on target as a drag in the tree does: the data is the path
        /// that barcodeTree_ItemDrag hands to DoDragDrop, the point the target's row on screen.
        /// </summary>
        static DragDropEffects DragAndDrop(Library form, Barcode dragged, Barcode target)
        {
            TreeView tree = InnerTree(form);
            TreeNode node = TreeNodeOf(form, target);
            // EnsureVisible expands and scrolls the tree so that Bounds describe a real row on
            // screen.
            node.EnsureVisible();
            // The point lies four pixels in from the row's left edge at half its height. It is
            // converted to screen coordinates because DragEventArgs carries X and Y that way.
            System.Drawing.Point p = tree.PointToScreen(new System.Drawing.Point(node.Bounds.X + 4, node.Bounds.Y + node.Bounds.Height / 2));
            // Key state 0 means no mouse button or modifier key is held. Move and Copy are both
            // allowed so the tree can pick either, and no effect is set yet.
            var e = new DragEventArgs(new DataObject(DataFormats.Text, dragged.PathIndizes), 0, p.X, p.Y,
                DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.None);
            // OnDragEnter raises DragEnter, whose handlers set Effect for this target.
            typeof(Control).GetMethod("OnDragEnter", Private).Invoke(tree, new object[] { e });
            // A real drop only follows an accepted enter, so a target refused with None gets no
            // OnDragDrop call. The effect is returned so tests can tell a move from a copy.
            if (e.Effect != DragDropEffects.None)
                typeof(Control).GetMethod("OnDragDrop", Private).Invoke(tree, new object[] { e });
            return e.Effect;
        }

        static void Click(object owner, string name)
        {
            // The field is read by name from the private members of the form or dialog.
            object item = Field<object>(owner, name);
            // Menu and context-menu items are ToolStripItems. Anything else is cast to Button, so
            // a field of another type throws InvalidCastException.
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
        }

        static int Index(Barcode barcode)
        {
            // Gives the position among its siblings; IndexOf gives -1 when the barcode is not in
            // its parent's list.
            return barcode.Parent.Children.IndexOf(barcode);
        }

        [Fact]
        public void EditCustomerBarcodeEncodesItsNewValuesAndKeepsItsPlace()
        {
            RunMainWindow(form =>
            {
                Barcode club = Find(form, "Club evening");
                // This is the same object as club under its customer type, so the asserts after
                // the edit read the edited object. The cast throws if the entry is not a customer
                // barcode.
                var customer = (BarcodeCustomer)club;
                form.BarcodeTree.SelectedNode = club;
                // Kept so the dialog handler can show that the original stays unchanged until OK.
                string before = club.DigitString;

                // Entry > Edit: group 2 on the pistol target as rapid fire, another group of 7
                // rounds, legalisation 2, external number 45, OK
                bool edited = false;
                // The handler is set up before the click that opens the dialog, because the click
                // returns only after the dialog has closed. edited turns true only at the
                // handler's end, which the assert after the click checks.
                WhenShown<BarcodeEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownLegalisation").Value = 2;
                    Field<NumericUpDown>(editor, "numericUpDownExternalNumber").Value = 45;
                    var groups = Field<Panel>(editor, "panel_Footer").Controls.OfType<GroupEditor>().ToList();
                    ComboBox target = Field<ComboBox>(groups[1], "mComboBoxTarget");
                    // Single fails unless exactly one entry of the combo equals the identifier.
                    target.SelectedItem = target.Items.Cast<object>().Single(t => t.Equals("TARGET_AIR_PISTOL"));
                    Click(groups[1], "button1");
                    // Same checks reference identity: the panel draws the very target object of
                    // the group's Vcode.
                    Assert.Same(groups[1].PracticeGroup.Vcode.Target, Field<DrawableControl>(groups[1], "targetPanel").Drawable);
                    Click(editor, "buttonInsert");
                    // Hidden GroupEditors are skipped, so the last visible one is the group that
                    // buttonInsert just added.
                    GroupEditor last = Field<Panel>(editor, "panel_Footer").Controls.OfType<GroupEditor>().Last(g => g.Visible);
                    // The new editor works on group index 4 of the dialog's working copy, not on
                    // club. There were four groups at 0 to 3 before, so the insert makes five, as
                    // asserted after OK.
                    Assert.Same(last.PracticeGroup, Field<BarcodeCustomer>(editor, "barcodeWorkingCopy").GetPracticeGroup(4));
                    Field<NumericUpDown>(last, "numericUpDown1").Value = 7;
                    Assert.Equal(before, club.DigitString);                  // the original waits for OK
                    Click(editor, "buttonOk");
                    edited = true;
                });
                Click(form, "menuItemEdit");
                Assert.True(edited);

                // The same object is still found, so OK wrote the values into the existing barcode
                // rather than replacing it.
                Assert.Same(club, Find(form, "Club evening"));
                Assert.Equal(0, Index(club));                                   // kept its place
                Assert.StartsWith("72045", club.DigitString);
                Assert.Equal(5, customer.NumberOfGroups);
                Assert.Equal(7, customer.GetPracticeGroup(4).NumberOfRounds);
                Assert.Equal("TARGET_AIR_PISTOL", customer.GetPracticeGroup(1).Vcode.Target.Identifier);
                Assert.Equal(2, customer.GetPracticeGroup(1).FireKind);
                // The node text equals ToString after the edit, so the tree was refreshed along
                // with the model.
                Assert.Equal(club.ToString(), TreeNodeOf(form, club).Text);
                Assert.Same(club, form.BarcodeTree.SelectedNode);

                // context menu Edit, a change, Cancel: nothing changes
                string after = club.DigitString;
                WhenShown<BarcodeEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownLegalisation").Value = 5;
                    ComboBox mode = Field<ComboBox>(editor, "comboBoxMode");
                    mode.SelectedIndex = 1;
                    // Choosing a mode changes group 0 of the working copy at once. So the changes
                    // made here exist in the copy when Cancel discards them.
                    Assert.Same(mode.SelectedItem, Field<BarcodeCustomer>(editor, "barcodeWorkingCopy").GetPracticeGroup(0).Mode);
                    Click(editor, "buttonDelete");
                    Click(editor, "buttonCancel");
                });
                Click(form, "mToolStripMenuItemEdit");
                Assert.Equal(after, club.DigitString);
                // There are still five groups although buttonDelete was clicked, because the
                // delete happened only in the working copy.
                Assert.Equal(5, customer.NumberOfGroups);
                Assert.Same(customer.Mode, customer.GetPracticeGroup(0).Mode);
                Assert.Equal(0, Index(club));

                // a system match edited by double-click stays a system barcode, so it is not saved as a customer one
                Barcode match = Find(form, "MATCH_AR_30");
                form.BarcodeTree.SelectedNode = match;
                WhenShown<BarcodeEditor>(editor => Click(editor, "buttonOk"));
                // OnDoubleClick is protected and raised by reflection. The handler set up first
                // closes the dialog with OK and no change.
                typeof(Control).GetMethod("OnDoubleClick", Private).Invoke(InnerTree(form), new object[] { EventArgs.Empty });
                Assert.True(match.IsSystem);
                Assert.Equal(0, Index(match));

                // its copy among the customer barcodes, edited, shows its translated name
                DragAndDrop(form, match, club.Parent);
                var copy = (BarcodeCustomer)club.Parent.Children[2];
                Assert.Equal("MATCH_AR_30", copy.Identifier);
                form.BarcodeTree.SelectedNode = copy;
                WhenShown<BarcodeEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownExternalNumber").Value = 7;
                    Click(editor, "buttonOk");
                });
                Click(form, "menuItemEdit");
                Assert.StartsWith("70007", copy.DigitString);
                // The node shows Name, and the next assert proves that Name differs from
                // Identifier, so the tree shows the translated name.
                Assert.Equal(copy.Name, TreeNodeOf(form, copy).Text);
                Assert.NotEqual(copy.Identifier, copy.Name);
            }, config);
        }

        [Fact]
        public void DoubleClickOnAFirerEditsItsNumberInPlace()
        {
            RunMainWindow(form =>
            {
                Barcode anna = Find(form, "Anna Example");
                form.BarcodeTree.SelectedNode = anna;
                // Set up before the double-click, which returns only once the dialog is closed.
                WhenShown<FirerEditor>(editor =>
                {
                    Field<TextBox>(editor, "textBoxName").Text = "Anna Smith";
                    Field<NumericUpDown>(editor, "numericUpDownLegalisation").Value = 3;
                    Field<NumericUpDown>(editor, "numericUpDownFirerId").Value = 4321;
                    Click(editor, "buttonOk");
                });
                typeof(Control).GetMethod("OnDoubleClick", Private).Invoke(InnerTree(form), new object[] { EventArgs.Empty });

                Assert.Equal("Anna Smith", anna.Name);
                Assert.StartsWith("83004321(", anna.DigitString);
                // The entry is still the second child of its folder after the edit.
                Assert.Equal(1, Index(anna));
                Assert.Equal("Anna Smith", TreeNodeOf(form, anna).Text);

                WhenShown<FirerEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownFirerId").Value = 99;
                    Click(editor, "buttonCancel");
                });
                // The context-menu Edit opens the same editor; Cancel keeps the digits from the
                // first edit.
                Click(form, "mToolStripMenuItemEdit");
                Assert.StartsWith("83004321(", anna.DigitString);
            }, config);
        }

        [Fact]
        public void EditOfCopiedSimpleBarcodeAndProgramTakesTheirNewDigits()
        {
            RunMainWindow(form =>
            {
                Barcode mine = Find(form, "My programs");
                // The folder starts with two children, so the two dropped copies land at indices 2
                // and 3. The casts throw if a copy has another type.
                DragAndDrop(form, Find(form, "SIMPLE_CLEAR_LANE"), mine);
                DragAndDrop(form, Find(form, "PRACTICE_AR_40"), mine);
                var simple = (BarcodeSimple)mine.Children[2];
                var program = (BarcodePractice)mine.Children[3];

                form.BarcodeTree.SelectedNode = simple;
                WhenShown<SimpleEditor>(editor =>
                {
                    // The simple barcode opens the plain simple editor, not the program editor.
                    Assert.IsNotType<InternalProgramEditor>(editor);
                    Assert.Equal("900100", Field<TextBox>(editor, "textBoxBarcodeString").Text);
                    Field<TextBox>(editor, "textBoxBarcodeString").Text = "900111";
                    Click(editor, "buttonOk");
                });
                Click(form, "menuItemEdit");
                Assert.Equal("900111", simple.BarcodeString);
                Assert.Equal("SIMPLE_CLEAR_LANE", simple.Identifier);          // the unchanged name is not written back as its translation
                Assert.Equal(2, Index(simple));

                form.BarcodeTree.SelectedNode = program;
                string message = null;
                WhenShown<InternalProgramEditor>(editor =>
                {
                    Field<TextBox>(editor, "textBoxName").Text = "Air rifle 20.";
                    // This is set up inside the editor's handler, before OK shows the message box.
                    // Setting DialogResult on the modal box closes it after its text has been
                    // kept.
                    WhenShown<Form>(IsMessageBox, box => { message = MessageText(box); box.DialogResult = DialogResult.OK; });
                    Field<TextBox>(editor, "textBoxBarcodeString").Text = "3100020";
                    Click(editor, "buttonOk");
                });
                Click(form, "menuItemEdit");
                Assert.Equal("3100020", program.BarcodeString);
                // "Air rifle 20." comes back as "Air rifle 20": the message is shown and the dot
                // is removed, rather than the edit being refused.
                Assert.Equal("Air rifle 20", TreeNodeOf(form, program).Text);
                // The expected text is read from the program's own resources under the same
                // resource name.
                Assert.Contains(new System.Resources.ResourceManager("Bravorio.BarcodeLibrary.Properties.Resources", typeof(Library).Assembly).GetString("Message_DotsNotAllowed"), message);
                Assert.Equal(3, Index(program));
            }, config);
        }

        [Fact]
        public void InsertPutsEachNewItemUnderTheSelectedNode()
        {
            RunMainWindow(form =>
            {
                Barcode mine = Find(form, "My programs");
                // Each insert puts its new item under the selected node, so the folder is selected
                // again before each one.
                form.BarcodeTree.SelectedNode = mine;

                // customer barcode: cancelled first, then OK
                WhenShown<BarcodeEditor>(editor => Click(editor, "buttonCancel"));
                // The folder holds two children; Cancel adds none, so the count stays 2.
                Click(form, "menuItemInsertBarcodeCustomer");
                Assert.Equal(2, mine.Children.Count);
                WhenShown<BarcodeEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownExternalNumber").Value = 12;
                    Click(editor, "buttonOk");
                });
                Click(form, "mToolStripMenuItemBarcode");
                // OK appends the new customer barcode after the two existing children, at index 2.
                // IsType also fails for a subclass.
                var customer = Assert.IsType<BarcodeCustomer>(mine.Children[2]);
                Assert.False(customer.IsSystem);
                Assert.StartsWith("70012", customer.DigitString);

                // simple barcode from the context menu
                form.BarcodeTree.SelectedNode = mine;
                WhenShown<SimpleEditor>(editor =>
                {
                    Field<TextBox>(editor, "textBoxBarcodeString").Text = "901234";
                    Click(editor, "buttonOk");
                });
                Click(form, "mToolStripMenuItemBarcodeSimple");
                var simple = Assert.IsType<BarcodeSimple>(mine.Children[3]);
                Assert.Equal("901234", simple.BarcodeString);

                // firer info
                form.BarcodeTree.SelectedNode = mine;
                WhenShown<FirerEditor>(editor =>
                {
                    Field<NumericUpDown>(editor, "numericUpDownFirerId").Value = 77;
                    Click(editor, "buttonOk");
                });
                Click(form, "menuItemInsertFirerInfo");
                var firer = Assert.IsType<BarcodeFirer>(mine.Children[4]);
                // Only the first eight digits are compared.
                Assert.Equal("80000077", firer.DigitString.Substring(0, 8));

                // directory: at once, selected and opened for its name
                form.BarcodeTree.SelectedNode = mine;
                // No dialog opens here: the directory is inserted at once.
                Click(form, "mToolStripMenuItemDirectory");
                Barcode directory = mine.Children.Cast<Barcode>().Last();
                // The exact type Barcode, not a subclass, marks a plain folder entry. With it the
                // folder holds six children: two old ones and four inserts.
                Assert.Equal(typeof(Barcode), directory.GetType());
                Assert.Equal(6, mine.Children.Count);
                Assert.Same(directory, form.BarcodeTree.SelectedNode);
                // The new directory's label is open for editing. EndEdit(true) cancels that edit,
                // so the default name stays.
                Assert.True(TreeNodeOf(form, directory).IsEditing);
                TreeNodeOf(form, directory).EndEdit(true);

                // The node texts under the folder match the model's children in order, so every
                // insert reached the tree too.
                Assert.Equal(mine.Children.Cast<Barcode>().Select(b => b.ToString()),
                    TreeNodeOf(form, mine).Nodes.Cast<TreeNode>().Select(n => n.Text));
            }, config);
        }

        [Fact]
        public void RenameRefusesDotsAndEditRenamesAFolderInPlace()
        {
            RunMainWindow(form =>
            {
                Barcode mine = Find(form, "My programs");
                form.BarcodeTree.SelectedNode = mine;
                // As in the insert test, the new directory is left selected with its label open
                // for editing.
                Click(form, "menuItemInsertDirectory");
                Barcode directory = (Barcode)form.BarcodeTree.SelectedNode;
                TreeNode node = TreeNodeOf(form, directory);

                string message = null;
                // Set up before EndEdit commits the name, the step that shows the message box.
                WhenShown<Form>(IsMessageBox, box => { message = MessageText(box); box.DialogResult = DialogResult.OK; });
                // Single fails unless exactly one TextBox child is on the tree while the label is
                // edited.
                InnerTree(form).Controls.OfType<TextBox>().Single().Text = "Club.Night";
                // false commits the typed text instead of cancelling it.
                node.EndEdit(false);
                Assert.Contains(new System.Resources.ResourceManager("Bravorio.BarcodeLibrary.Properties.Resources", typeof(Library).Assembly).GetString("Message_DotsNotAllowed"), message);
                // "Club.Night" is stored as "ClubNight": the dot is removed in the model and in
                // the node text alike.
                Assert.Equal("ClubNight", directory.Name);
                Assert.Equal("ClubNight", node.Text);
                Assert.Equal("ClubNight", InnerTree(form).Controls.OfType<TextBox>().Single().Text);   // edited again
                node.EndEdit(true);

                // Entry > Edit on a folder: its name is edited in the tree
                form.BarcodeTree.SelectedNode = directory;
                // A folder has no editor dialog, so no handler is set up; Edit opens the label
                // edit instead.
                Click(form, "menuItemEdit");
                Assert.True(node.IsEditing);
                InnerTree(form).Controls.OfType<TextBox>().Single().Text = "Juniors";
                node.EndEdit(false);
                Assert.Equal("Juniors", directory.Name);
                Assert.Equal("Juniors", node.Text);
                // The rename leaves the folder at index 2 in its parent.
                Assert.Same(directory, mine.Children[2]);
            }, config);
        }

        [Fact]
        public void DeleteAsksAndRemovesTheNodeWithItsChildren()
        {
            RunMainWindow(form =>
            {
                Barcode mine = Find(form, "My programs");
                Barcode club = Find(form, "Club evening");
                Barcode anna = Find(form, "Anna Example");
                // My programs then holds only Club evening, with Anna Example under it.
                DragAndDrop(form, anna, club);                   // Anna now lies in Club evening
                Assert.Same(club, anna.Parent);

                // context menu, answered No: nothing goes
                form.BarcodeTree.SelectedNode = club;
                string message = null;
                // No must leave everything in place; the message is kept so its text can be
                // checked.
                WhenShown<Form>(IsMessageBox, box => { message = MessageText(box); box.DialogResult = DialogResult.No; });
                Click(form, "mToolStripMenuItemDelete");
                // The question is the dictionary's DELETE_SUBOBJECTS text with the entry's name
                // put in at {0}.
                Assert.Contains(string.Format(Field<Dictionary7>(form, "dictionary")["DELETE_SUBOBJECTS"], club.Name), message);
                Assert.Contains(club.Name, message);                  // the question names the entry
                Assert.Same(mine, club.Parent);

                // the Del key, answered Yes: the entry goes with its child
                WhenShown<Form>(IsMessageBox, box => box.DialogResult = DialogResult.Yes);
                // Club evening is still selected, so the Delete key acts on it. ProcessCmdKey
                // returns true when the key is handled.
                Assert.True(PressKey(InnerTree(form), Keys.Delete));
                Assert.Empty(mine.Children);
                Assert.Empty(TreeNodeOf(form, mine).Nodes);
                // Anna went with her parent: she is no longer anywhere in the model's flat list.
                Assert.DoesNotContain(anna, form.BarcodeModel.DeepFirstList.Cast<Barcode>());

                // Entry > Delete on a copy of a system barcode
                DragAndDrop(form, Find(form, "FIRER_GUEST"), mine);
                form.BarcodeTree.SelectedNode = mine.Children[0] as Barcode;
                WhenShown<Form>(IsMessageBox, box => box.DialogResult = DialogResult.Yes);
                Click(form, "menuItemDelete");
                Assert.Empty(mine.Children);
                // Find throws when no entry has the identifier. So this shows that only the copy
                // was deleted and the system original remains.
                Assert.NotNull(Find(form, "FIRER_GUEST"));
            }, config);
        }

        [Fact]
        public void SearchFindsNameCommentAndDigitsInTurnAndWraps()
        {
            RunMainWindow(form =>
            {
                TreeView tree = InnerTree(form);
                var hits = new System.Collections.Generic.List<string>();
                // Types the text, clicks Next the given number of times, and records the
                // identifier of the node selected after each click.
                Action<SearchDialoge, string, int> search = (dialog, text, times) =>
                {
                    Field<TextBox>(dialog, "textBoxSearchText").Text = text;
                    for (int i = 0; i < times; i++)
                    {
                        Click(dialog, "buttonSearchNext");
                        hits.Add(((Barcode)form.BarcodeTree.SelectedNode).Identifier);
                    }
                };
                WhenShown<SearchDialoge>(dialog =>
                {
                    // The digit string matches three entries, so the fourth click wraps around to
                    // the first match again.
                    search(dialog, "0000000000", 4);                  // digits, then round again
                    search(dialog, "10 shots", 1);                     // a comment
                    search(dialog, "example", 1);                      // a name
                    Click(dialog, "buttonCancel");
                });
                // Control+F opens the search dialog, and the handler set up above answers it while
                // it is open.
                Assert.True(PressKey(tree, Keys.Control | Keys.F));
                Assert.Equal(new[] { "FREE_AR_RINGS", "FREE_AP_RINGS", "FREE_RT_RINGS", "FREE_AR_RINGS",
                    "Club evening", "Anna Example" }, hits);

                // the last hit is deleted: a search without a match still ends, and the next one finds
                WhenShown<Form>(IsMessageBox, box => box.DialogResult = DialogResult.Yes);
                Click(form, "menuItemDelete");
                // Sets the starting point of the next search, since Anna's node is gone.
                form.BarcodeTree.SelectedNode = Find(form, "Club evening");
                WhenShown<SearchDialoge>(dialog =>
                {
                    // One click without a match must return; whatever node is selected then is
                    // recorded.
                    search(dialog, "no such text", 1);
                    search(dialog, "80000001", 1);
                    Click(dialog, "buttonCancel");
                });
                // The menu route opens the same dialog; the last hit is the firer found by its
                // digits.
                Click(form, "menuItemSearch");
                Assert.Equal("FIRER_GUEST", hits.Last());
            }, config);
        }

        [Fact]
        public void DragMovesCustomerNodesCopiesSystemNodesAndRefusesTheOwnSubtree()
        {
            RunMainWindow(form =>
            {
                Barcode mine = Find(form, "My programs");
                Barcode club = Find(form, "Club evening");
                Barcode anna = Find(form, "Anna Example");

                // a customer node moves
                Assert.Equal(DragDropEffects.Move, DragAndDrop(form, anna, club));
                Assert.Same(club, anna.Parent);
                Assert.Equal(new object[] { club }, mine.Children.Cast<object>());
                Assert.Same(anna, TreeNodeOf(form, club).Nodes[0].Tag);
                // The moved entry ends up selected.
                Assert.Same(anna, form.BarcodeTree.SelectedNode);

                // into its own subtree: refused
                DragAndDrop(form, club, anna);
                Assert.Same(mine, club.Parent);
                Assert.Same(club, anna.Parent);

                // a system folder entry is copied, the original stays
                Barcode free = Find(form, "FREE_AP_RINGS");
                Barcode system = free.Parent;
                // A system entry is copied, not moved; the copy is appended after Club evening at
                // index 1.
                DragAndDrop(form, free, mine);
                Assert.Same(system, free.Parent);
                Barcode copy = (Barcode)mine.Children[1];
                Assert.NotSame(free, copy);
                // The copy keeps the original's type and digits but is not a system barcode.
                Assert.IsType<BarcodeFreeSeries>(copy);
                Assert.False(copy.IsSystem);
                Assert.Equal(free.DigitString, copy.DigitString);
                Assert.Same(copy, TreeNodeOf(form, mine).Nodes[1].Tag);
            }, config);
        }
    }
}
