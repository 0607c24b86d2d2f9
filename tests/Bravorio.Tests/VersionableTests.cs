/*
 * Drives a RepositoryEditor shown on a form against an in-memory repository, checking the version
 * list, the initial selection, creating a version and opening one. Version implements IVersionable
 * and derives its status from its type's name. Repository keeps versions in a list and raises
 * VersionCreated for each new one. The class joins the Windows Forms collection, so it does not
 * run at the same time as the other form tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Versionable;
using Xunit;

namespace Bravorio.Tests
{
    [Collection("Windows Forms")]
    public class RepositoryEditorTests
    {
        private class Version : IVersionable
        {
            public Version(VersionableType type, int index) { VersionableType = type; VersionIndex = index; TimeStamp = DateTime.Now; }
            public VersionableType VersionableType { get; }
            /// <summary>
            /// The status is parsed from the type's name, so each type used needs a status member
            /// of the same name; otherwise Enum.Parse throws.
            /// </summary>
            public VersionableStatus VersionableStatus { get { return (VersionableStatus)Enum.Parse(typeof(VersionableStatus), VersionableType.ToString()); } }
            public bool IsDraft { get { return VersionableType == VersionableType.Draft; } }
            public bool IsIntermediate { get { return VersionableType == VersionableType.Intermediate; } }
            public bool IsPreliminary { get { return VersionableType == VersionableType.Preliminary; } }
            public bool IsApproved { get { return VersionableType == VersionableType.Approved; } }
            public int VersionIndex { get; set; }
            public DateTime TimeStamp { get; }
            public bool IsOutdated { get; set; }
            public bool IsPublished { get; set; }
            /// <summary>
            /// No image is returned, so the editor has to cope with a null image.
            /// </summary>
            public Image GetVersionableStatusImage() { return null; }
            public string ReleaseComment { get { return string.Empty; } }
        }

        /// <summary>A caller's repository: versions in a list, a new one is an Intermediate.</summary>
        private class Repository : IRepository
        {
            public readonly List<IVersionable> Versions = new List<IVersionable>();
            public IVersionable Opened;
            public IRepositoryOwner RepositoryOwner { get { return null; } }
            public bool RepositoryEnabled { get; set; } = true;
            /// <summary>
            /// A copy of the list is returned, so the editor cannot change Versions through it.
            /// </summary>
            public List<IVersionable> GetAllVersions() { return new List<IVersionable>(Versions); }
            /// <summary>
            /// Newest means the last one added, or the last one of the given type; both return null
            /// when there is none.
            /// </summary>
            public IVersionable GetNewestVersion() { return Versions.LastOrDefault(); }
            public IVersionable GetNewestVersion(VersionableType versionableType) { return Versions.LastOrDefault(v => v.VersionableType == versionableType); }
            public IVersionable GetDraftVersion() { return Versions.FirstOrDefault(v => v.IsDraft); }
            public VersionableStatus RepositoryStatus { get; set; }
            public bool IsChanged { get; set; }
            public string ChangeLog { get; set; }
            public void AddLogText(string logText) { ChangeLog += logText; }
            public bool IsCreateVersionEnabled(IVersionable selectedVersion) { return true; }
            public bool IsOpenVersionEnabled(IVersionable selectedVersion) { return selectedVersion != null; }
            /// <summary>
            /// The creation arguments ask for an Intermediate version, and the test expects the
            /// created version to have that type.
            /// </summary>
            public Hashtable GetCreationArguments(IVersionable selectedVersion) { return new Hashtable { { "VersionableType", VersionableType.Intermediate } }; }
            public IVersionable CreateVersion(VersionableType versionableType, IVersionable selectedVersion, Hashtable creationArguments)
            {
                // The index is the count before adding, so after the two seeded versions the new
                // one gets 2.
                var version = new Version(versionableType, Versions.Count);
                Versions.Add(version);
                // The event is raised after the version is added, so a handler calling
                // GetAllVersions already sees it.
                VersionCreated?.Invoke(this, new VersionableEventArgs(version));
                return version;
            }
            public event EventHandler<VersionableEventArgs> VersionCreated;
            public void OpenVersion(IVersionable selectedVersion, bool forceCreateNew) { Opened = selectedVersion; }
            public Image GetRepositoryStatusImage() { return null; }
        }

        [Fact]
        public void ListsCreatesAndOpensTheVersionsOfARepository()
        {
            var repository = new Repository();
            // The Approved version is added first with index 1, and the Draft second with index 0.
            repository.Versions.Add(new Version(VersionableType.Approved, 1));
            repository.Versions.Add(new Version(VersionableType.Draft, 0));
            using (var form = new Form { ClientSize = new Size(400, 60) })
            {
                var editor = new RepositoryEditor { Location = new Point(10, 10) };
                form.Controls.Add(editor);
                form.Show();
                // HideVersionTypes is set before Repository is assigned.
                editor.HideVersionTypes = false;
                editor.Repository = repository;
                Application.DoEvents();

                // The editor's child controls are found by name, and the combo box is the first
                // child of the lookup control.
                Control panel = editor.Controls["mPanelControl"];
                var list = (ComboBox)panel.Controls["mLookUpVersionable"].Controls[0];
                Assert.Same(repository.Versions[0], list.Items[0]); // newest (highest type) first
                // The draft is selected at first, in the editor and in the list alike.
                Assert.Same(repository.Versions[1], editor.SelectedVersion); // the draft
                Assert.Same(repository.Versions[1], list.SelectedItem);

                ((Button)panel.Controls["mSimpleButtonCreateNew"]).PerformClick();
                // After the create click the list holds three versions and the new Intermediate
                // one is selected.
                Assert.Equal(3, list.Items.Count);
                Assert.Equal(VersionableType.Intermediate, editor.SelectedVersion.VersionableType);

                list.SelectedIndex = 0;
                // Changing the list selection updates SelectedVersion, which the open button then
                // passes on to OpenVersion.
                Assert.Same(repository.Versions[0], editor.SelectedVersion);
                ((Button)panel.Controls["mSimpleButtonOpenVersion"]).PerformClick();
                Assert.Same(repository.Versions[0], repository.Opened);
            }
        }
    }
}
