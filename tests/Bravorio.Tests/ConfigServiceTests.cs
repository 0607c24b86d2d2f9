/*
 * Windows Forms tests for the ConfigService settings dialog. Config groups are registered in
 * categories, the settings control is shown in a FormDialog, and the tests drive its DevExpress
 * and WinForms editors by control name. They check that edits reach a group only when
 * HandleDialogResult gets OK and that Cancel leaves it as it was. They also check that
 * SaveConfiguration and LoadConfiguration carry values through a settings file in a temporary
 * folder of each test. Container groups open their sub-groups in a modal dialog, which
 * CloseNextDialog handles from the Application.Idle event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.IntegerValues;
using Bravorio.Legacy.Common.LonAssembly;
using Bravorio.Legacy.Common.LonAssembly.ConfigPart;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these form tests do not overlap
    /// with one another.
    /// </summary>
    [Collection("Windows Forms")]
    public class ConfigServiceTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a folder of its own, named
        /// with a new guid.
        /// </summary>
        private readonly string mFolder = Path.Combine(Path.GetTempPath(), "ConfigServiceTests" + Guid.NewGuid().ToString("N"));

        private string SettingsFile
        {
            get { return Path.Combine(mFolder, "Settings.xml"); }
        }

        public void Dispose()
        {
            // The folder exists only if a test saved a configuration, hence the check before
            // deleting it with its contents.
            if (Directory.Exists(mFolder))
                Directory.Delete(mFolder, true);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls. Single fails the test when the name matches no control
            // or more than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>Raises the Validated event the editors take a value on when the focus leaves them.</summary>
        private static void Validate(Control control)
        {
            // OnValidated is protected on Control, so it is reached through reflection.
            typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Registers the group in a new service, opens its settings control in a form, lets
        /// <paramref name="edit"/> work on the group's editor and closes with <paramref name="result"/>.
        /// Returns how often the group raised ConfigChanged.
        /// </summary>
        private int EditInSettingsDialog(IConfigGroup group, Action<Control> edit, DialogResult result = DialogResult.OK)
        {
            var service = new ConfigService(SettingsFile);
            // Every helper call registers the group under the same category name and title, so the
            // group sits in a Target tab.
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(group);
            int changes = 0;
            // The handler is added before the dialog opens, so only changes made through the
            // dialog and its result are counted.
            group.ConfigChanged += delegate { changes++; };
            using (var form = new FormDialog())
            {
                Control settings = service.GetSettingsControl(ConfigUserLevel.Admin);
                form.Show(settings, new FormInfo("Settings"));
                // Pending messages are handled after Show so the editors exist and are laid out
                // before edit runs.
                Application.DoEvents();
                edit(group.EditorControl.Editor);
                // Messages raised by the edit are handled before the dialog result is applied.
                Application.DoEvents();
                service.HandleDialogResult(result);
            }
            return changes;
        }

        private T SavedAndLoaded<T>(T group, Func<T> newGroup) where T : IConfigGroup
        {
            var service = new ConfigService(SettingsFile);
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(group);
            service.SaveConfiguration();

            // The second group is new and only gets its values from the file written by the first
            // service, which is why the service and category are the same.
            T loaded = newGroup();
            var other = new ConfigService(SettingsFile);
            other.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(loaded);
            other.LoadConfiguration();
            return loaded;
        }

        [Fact]
        public void SettingsDialogShowsTheEditorsAndTakesTheChangedValuesOnOk()
        {
            var service = new ConfigService(SettingsFile);
            var shots = new ShotConfigGroup("CompetitionShots", "Competition shots", null, 1);
            var zoom = new ZoomConfigGroup("Zoom", "Zoom", null, 2);
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(shots);
            // Registering a category again by the same name returns it, so both groups end up on
            // one Target tab, in the order they were added.
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(zoom);
            bool shotsChanged = false;
            shots.ConfigChanged += delegate { shotsChanged = true; };

            using (var form = new FormDialog())
            {
                // The cast relies on GetSettingsControl returning a ConfigDialogControl.
                var settings = (ConfigDialogControl)service.GetSettingsControl(ConfigUserLevel.Admin);
                form.Show(settings, new FormInfo("Settings") { StartPosition = FormStartPosition.Manual });
                Application.DoEvents();

                var tabs = settings.Controls.OfType<XtraTabControl>().Single();
                // One category gives exactly one tab page, titled with the category's caption.
                Assert.Equal(new[] { "Target" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(new[] { "Competition shots", "Zoom" }, settings.Controls.Find("mLabelControlName", true).Select(l => l.Text));
                Control shotEditor = shots.EditorControl.Editor;
                Assert.True(shotEditor.Visible && shotEditor.Width > 300 && shotEditor.Height > 200);
                // Index 2 of these items is Cross, which the assertion after OK relies on.
                Assert.Equal(new[] { "Automatic", "Circle", "Cross", "Thin cross" },
                    Find<RadioGroup>(shotEditor, "mRadioGroupShotSymbol").Properties.Items.Cast<DevExpress.XtraEditors.Controls.RadioGroupItem>().Select(i => i.Description));

                Find<ColorEdit>(shotEditor, "mColorEditFill").Color = Color.Red;
                Find<RadioGroup>(shotEditor, "mRadioGroupShotSymbol").SelectedIndex = 2;
                // The zoom kind combo's index is the numeric value of ZoomKind.
                Find<ComboBoxEdit>(zoom.EditorControl.Editor, "mComboBoxEditZoomKind").SelectedIndex = (int)ZoomKind.Predefined;
                Find<ComboBoxEdit>(zoom.EditorControl.Editor, "mComboBoxEditMinPredifined").SelectedItem = "200%";
                // Before OK the group still holds its Turquoise default; the edits are held in the
                // editor only.
                Assert.Equal(Color.Turquoise, shots.FillColor);

                service.HandleDialogResult(DialogResult.OK);
            }

            Assert.True(shotsChanged);
            Assert.Equal(Color.Red, shots.FillColor);
            Assert.Equal(ShotSymbol.Cross, shots.ShotSymbol);
            Assert.Equal(ZoomKind.Predefined, zoom.ZoomKind);
            Assert.Equal(200, zoom.PredefinedValue);
            // The service returns the registered instance itself when asked for the group by name.
            Assert.Same(shots, service.GetConfigGroup("CompetitionShots"));
        }

        [Fact]
        public void CancelLeavesTheGroupUnchanged()
        {
            var shots = new ShotConfigGroup("SightingShots", "Sighting shots", null, 1);
            // The border is changed in the editor and the dialog is closed with Cancel.
            int changes = EditInSettingsDialog(shots, editor => Find<ColorEdit>(editor, "mColorEditBorder").Color = Color.Blue, DialogResult.Cancel);

            Assert.Equal(0, changes);
            Assert.Equal(Color.DimGray, shots.BorderColor);
            // The editor's EditValue is also back at DimGray, so the dropped edit is gone from the
            // editor as well as from the group.
            Assert.Equal(Color.DimGray, ((SimpleShotConfigGroup)shots.EditorControl.EditValue).BorderColor);
            Assert.False(shots.EditorControl.HasChanged);
            // the settings open again, showing the group's colour
            EditInSettingsDialog(shots, editor => Assert.Equal(Color.DimGray, Find<ColorEdit>(editor, "mColorEditBorder").Color));
        }

        [Fact]
        public void SavedConfigurationIsLoadedByANewService()
        {
            // These values differ from the defaults, so loading them shows they came from the
            // file.
            var shots = new ShotConfigGroup("CompetitionShots", "Competition shots", null, 1) { FillColor = Color.FromArgb(10, 20, 30), ShotSymbol = ShotSymbol.ThinCross, SymbolSize = 9 };
            var sighting = new ShotConfigGroup("SightingShots", "Sighting shots", null, 2) { FillColor = Color.Green };
            var scoreBoard = new ScoreBoardConfigGroup("ScoreBoard", "Scoreboard", null, 3) { HeaderFont = new Font("Arial", 12f, FontStyle.Bold), BorderWidth = 4 };
            var service = new ConfigService(SettingsFile);
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(shots);
            service.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(sighting);
            service.GetOrRegisterCategory("ScoreBoardSettings", "Scoreboard", 2, null).AddGroup(scoreBoard);
            service.SaveConfiguration();

            var other = new ConfigService(SettingsFile);
            var loadedShots = new ShotConfigGroup("CompetitionShots", "Competition shots", null, 1);
            var loadedSighting = new ShotConfigGroup("SightingShots", "Sighting shots", null, 2);
            var loadedScoreBoard = new ScoreBoardConfigGroup("ScoreBoard", "Scoreboard", null, 3);
            // Zoom is not in the saved file. MaxZoomValue is set to 1000 here so the load can be
            // seen to reset it.
            var untouched = new ZoomConfigGroup("Zoom", "Zoom", null, 3) { MaxZoomValue = 1000 };
            other.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(loadedShots);
            other.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(loadedSighting);
            other.GetOrRegisterCategory("TargetSettings", "Target", 1, null).AddGroup(untouched);
            other.GetOrRegisterCategory("ScoreBoardSettings", "Scoreboard", 2, null).AddGroup(loadedScoreBoard);
            other.LoadConfiguration();

            // Colours are compared by ARGB value, because Color equality also compares how a
            // colour was created, not only its components.
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), loadedShots.FillColor.ToArgb());
            Assert.Equal(ShotSymbol.ThinCross, loadedShots.ShotSymbol);
            Assert.Equal(9, loadedShots.SymbolSize);
            Assert.Equal(Color.Green, loadedSighting.FillColor);
            Assert.Equal(4, loadedScoreBoard.BorderWidth);
            Assert.Equal(12f, loadedScoreBoard.HeaderFont.Size);
            Assert.True(loadedScoreBoard.HeaderFont.Bold);
            // a group missing in the file takes its defaults
            Assert.Equal(500, untouched.MaxZoomValue);
            // Zoom comes third in TargetSettings, after the two shot groups, even though the file
            // held no values for it.
            Assert.Equal(new[] { "Zoom" }, other.GetConfigGroupsFromCategory("TargetSettings").Skip(2).Select(g => g.Name));
        }

        [Fact]
        public void LastShotGroupTakesItsColours()
        {
            var lastShot = new LastShotConfigGroup("LastShot", "Last shot", null, 1);
            // Three editor changes in one dialog are made before OK.
            int changes = EditInSettingsDialog(lastShot, editor =>
            {
                Find<ColorEdit>(editor, "mColorEditInnerTen").Color = Color.Red;
                Find<ColorEdit>(editor, "mColorEditLessThanNine").Color = Color.Black;
                Find<CheckEdit>(editor, "mCheckEditShowShotNr").Checked = true;
            });

            // The three edits raise ConfigChanged only once.
            Assert.Equal(1, changes);
            Assert.Equal(Color.Red, lastShot.ColorInnerTen);
            Assert.Equal(Color.Black, lastShot.ColorLessThanNine);
            Assert.True(lastShot.ShowShotNumber);
            Assert.Equal(Color.Red, SavedAndLoaded(lastShot, () => new LastShotConfigGroup("LastShot", "Last shot", null, 1)).ColorInnerTen);
        }

        [Fact]
        public void TargetContentGroupTakesItsFlags()
        {
            var content = new TargetContentConfigGroup("TargetContent", "Target content", null, 1);
            // This editor uses a plain WinForms CheckBox, not a DevExpress CheckEdit.
            EditInSettingsDialog(content, editor => Find<CheckBox>(editor, "mCheckBoxShowHeader").Checked = true);

            Assert.True(content.ShowHeader);
            Assert.True(SavedAndLoaded(content, () => new TargetContentConfigGroup("TargetContent", "Target content", null, 1)).ShowHeader);
        }

        [Fact]
        public void LonInterfaceGroupListsTheDevicesAndForgetsAMissingOne()
        {
            // The test needs at least one LON device, since First throws on an empty list.
            string device = LonDriverPool.GetAvailableDeviceNames().First();
            var lon = new LonInterfaceConfigGroup("LonInterface", "LON interface", null, 1);
            EditInSettingsDialog(lon, editor =>
            {
                var combo = Find<ComboBoxEdit>(editor, "mComboBoxEditLonDevice");
                // With no device stored, the combo shows this text in place of a device name.
                Assert.Equal("No LonInterface selected", combo.SelectedItem);
                combo.SelectedItem = device;
            });

            Assert.Equal(device, lon.LonDevice);
            Assert.Equal(device, SavedAndLoaded(lon, () => new LonInterfaceConfigGroup("LonInterface", "LON interface", null, 1)).LonDevice);
            lon.LonDevice = "LON-gone";
            // A stored device name that is not among the available ones loads as an empty string.
            Assert.Equal(string.Empty, SavedAndLoaded(lon, () => new LonInterfaceConfigGroup("LonInterface", "LON interface", null, 1)).LonDevice);
        }

        [Fact]
        public void ScoreBoardGroupTakesItsColours()
        {
            var scoreBoard = new ScoreBoardConfigGroup("ScoreBoard", "Scoreboard", null, 1);
            EditInSettingsDialog(scoreBoard, editor =>
            {
                // The font button shows the default header font, written with size 26.25pt and
                // style Regular.
                Assert.EndsWith(", 26.25pt, Regular", Find<ButtonEdit>(editor, "mButtonEditHeaderFont").Text);
                Find<ColorEdit>(editor, "mColorEditBackground").Color = Color.Black;
            });

            Assert.Equal(Color.Black, scoreBoard.BackgroundColor);
        }

        [Fact]
        public void ScoreBoardDocumentsGroupTakesAColumnAndKeepsTheHeaderSetting()
        {
            var documents = new SBDocumentsConfigGroup("ScoreBoardDocuments", "Ranking lists", null, 1);
            EditInSettingsDialog(documents, editor =>
            {
                var nation = Find<ComboBoxEdit>(editor, "mComboBoxEditNation");
                nation.EditValue = ScoreBoardConstants.SettingValueOffOnAuto.Off;
                // These combos take their value on Validated, so each change is followed by
                // Validate.
                Validate(nation);
                var series = Find<ComboBoxEdit>(editor, "mComboBoxEditNumberOfVisibleSeries");
                // Index 3 maps to SettingValuesOffNumbersAuto._3.
                series.SelectedIndex = 3;
                Validate(series);
            });

            Assert.Equal(ScoreBoardConstants.SettingValueOffOnAuto.Off, documents.ShowHideNation);
            Assert.Equal(ScoreBoardConstants.SettingValuesOffNumbersAuto._3, documents.NumberOfVisibleSeries);

            // "ShowHeader" goes to the editor and back
            documents.ShowHeader = ScoreBoardConstants.SettingValueOffOnAuto.Off;
            // ShowHeader is not set through the dialog here; CopyData and AssignData carry it to
            // the editor's data object and back.
            var copy = (SimpleSBDocumentsConfigGroup)documents.CopyData();
            Assert.Equal(ScoreBoardConstants.SettingValueOffOnAuto.Off, copy.ShowHeader);
            copy.ShowHeader = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            documents.AssignData(copy);
            Assert.Equal(ScoreBoardConstants.SettingValueOffOnAuto.Auto, documents.ShowHeader);
        }

        [Fact]
        public void ScoreBoardTargetsGroupTakesTheTargetSelection()
        {
            var targets = new SBTargetsConfigGroup("ScoreBoardTargets", "Targets", null, 1);
            EditInSettingsDialog(targets, editor =>
            {
                var selection = Find<IntegerValuesEditor>(editor, "mRangesEditorTargetSelection");
                foreach (string text in new[] { "1-x", "5;1;2;3;0" })
                {
                    selection.Text = text;
                    var cancel = new CancelEventArgs();
                    // OnValidating is invoked with its own CancelEventArgs so the test can read
                    // whether the text was refused.
                    typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(selection, new object[] { cancel });
                    Assert.Equal(text == "1-x", cancel.Cancel); // text is refused
                }
                Validate(selection);
                Find<RadioGroup>(editor, "mRadioGroupTargetDisplayOrder").SelectedIndex = 1;
            });

            // The accepted text 5;1;2;3;0 is stored as 5;1-3: the 0 is dropped, 1, 2 and 3 become
            // one range, and 5 stays first.
            Assert.Equal("5;1-3", targets.TargetSelection);
            // Index 1 of the display order group is right to left.
            Assert.False(targets.TargetOrderLeftToRight);
        }

        [Fact]
        public void FiveTargetEventGroupTakesItsSettings()
        {
            var fiveTargets = new FiveTargetEventConfigGroup("FiveTargetEvent", "Five target events", null, 1);
            EditInSettingsDialog(fiveTargets, editor =>
            {
                Find<CheckEdit>(editor, "mCheckEditEnableFiveTargetEventView").Checked = true;
                var zoom = Find<SpinEdit>(editor, "mSpinEditZoomFactor");
                // The spin edit takes its value on Validated too; ZoomFactor is a uint, hence 250u
                // below.
                zoom.Value = 250;
                Validate(zoom);
            });

            Assert.True(fiveTargets.EnableFiveTargetEventView);
            Assert.Equal(250u, fiveTargets.ZoomFactor);
        }

        [Fact]
        public void ShotAndScoreBoardContainersOpenTheirSubGroupsInTabs()
        {
            var container = new ShotConfigGroupContainer("ReportShots", "Shots", null, 1);
            var service = new ConfigService(SettingsFile);
            // Adding the container also registers its three sub-groups, so each can be found by
            // name.
            service.GetOrRegisterCategory("ReportSettings", "Report", 1, null).AddGroup(container);
            Assert.Same(container.LastShot, service.GetConfigGroup("LastShot"));
            Assert.Equal(new[] { "SightingShots", "CompetitionShots", "LastShot" }, service.GetOrRegisterCategory("ReportSettings", "Report", 1, null).GetGroupNames("ReportShots"));
            int changes = 0;
            container.CompetitionShots.ConfigChanged += delegate { changes++; };
            string[] tabs = null;

            using (var form = new FormDialog())
            {
                form.Show(service.GetSettingsControl(ConfigUserLevel.Admin), new FormInfo("Settings"));
                Application.DoEvents();
                // The handler is set up before the click, because the click opens a modal dialog
                // and only returns once that dialog is closed.
                CloseNextDialog(dialog =>
                {
                    tabs = dialog.Controls.Find("ConfigControl", true).OfType<TabEditorContainer>().Single().TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    Find<ColorEdit>(container.CompetitionShots.EditorControl.Editor, "mColorEditFill").Color = Color.Orange;
                    return DialogResult.OK;
                });
                Find<SimpleButton>(container.EditorControl.Editor, "mSimpleButtonShotSettings").PerformClick();

                Assert.Equal(new[] { "Sighting shots", "Competition shots", "Last shot" }, tabs);
                // An OK in the sub-dialog alone leaves the group unchanged until the main dialog
                // also gets OK.
                Assert.Equal(Color.Turquoise, container.CompetitionShots.FillColor);
                service.HandleDialogResult(DialogResult.OK);
            }

            Assert.Equal(Color.Orange, container.CompetitionShots.FillColor);
            // Only one ConfigChanged is raised for the colour set in the sub-dialog.
            Assert.Equal(1, changes);

            // a sub-dialog edit dropped by the main dialog's Cancel is gone when the sub-dialog opens again
            var shown = new System.Collections.Generic.List<Color>();
            // In the first run the sub-dialog gets OK and the main dialog Cancel. In the second
            // run the sub-dialog gets Cancel and the main dialog OK.
            foreach (DialogResult result in new[] { DialogResult.Cancel, DialogResult.OK })
                EditInSettingsDialog(container, editor =>
                {
                    CloseNextDialog(dialog =>
                    {
                        // The fill is recorded as the sub-dialog opens, before it is set to Red,
                        // so the list shows what each run started from.
                        shown.Add(((SimpleShotConfigGroup)container.CompetitionShots.EditorControl.EditValue).FillColor);
                        Find<ColorEdit>(container.CompetitionShots.EditorControl.Editor, "mColorEditFill").Color = Color.Red;
                        return result == DialogResult.Cancel ? DialogResult.OK : DialogResult.Cancel;
                    });
                    Find<SimpleButton>(editor, "mSimpleButtonShotSettings").PerformClick();
                }, result);
            // Both runs open at Orange, so neither red edit stayed, whichever dialog dropped it.
            Assert.Equal(new[] { Color.Orange, Color.Orange }, shown);

            // the scoreboard content container opens its sub-groups the same way
            var content = new SBContentConfigGroupContainer("ScoreBoardContent", "Scoreboard content", null, 1);
            EditInSettingsDialog(content, editor =>
            {
                CloseNextDialog(dialog =>
                {
                    tabs = dialog.Controls.Find("ConfigControl", true).OfType<TabEditorContainer>().Single().TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                    Find<CheckEdit>(content.FiveTargetEvents.EditorControl.Editor, "mCheckEditShowShots").Checked = true;
                    // Cancelling the sub-dialog drops the checked ShowShots, even though the main
                    // dialog gets OK.
                    return DialogResult.Cancel;
                });
                Find<SimpleButton>(editor, "mSimpleButtonShotSettings").PerformClick();
            });
            Assert.Equal(new[] { "Ranking lists", "Targets", "Five target events" }, tabs);
            Assert.False(content.FiveTargetEvents.ShowShots);
        }

        /// <summary>When the next modal dialog shows, lets <paramref name="handle"/> work in it and closes it with the result it returns.</summary>
        private static void CloseNextDialog(Func<Form, DialogResult> handle)
        {
            // The variable is declared first so the handler can refer to itself when removing
            // itself.
            EventHandler idle = null;
            idle = delegate
            {
                // Idle is raised again and again. The handler does nothing until a visible modal
                // form is open, which is the dialog the click opened.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Removing the handler first means only the next dialog is handled, and a later
                // dialog is left alone.
                Application.Idle -= idle;
                // Setting DialogResult on a modal form closes it, which ends the modal loop and
                // lets the click return.
                dialog.DialogResult = handle(dialog);
            };
            Application.Idle += idle;
        }
    }
}
