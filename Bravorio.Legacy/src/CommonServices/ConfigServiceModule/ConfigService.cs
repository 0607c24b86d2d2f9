/*
 * Keeps the application's configuration categories, each holding groups, and serves three paths:
 * looking up groups by name, a settings control whose editors work on copies of group data until
 * the user accepts, and saving or loading every category through one XML file. Categories must be
 * registered before LoadConfiguration, because only those present at that call receive stored
 * values. GetSettingsControl fills the list of edited groups and records the dialog control that
 * HandleDialogResult and the ValuesChanged handler later act on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Properties;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule
{
    /// <summary>
    /// Konfigurationsdienst: registriert Gruppen nach Kategorien, zeigt ihre Editoren an und
    /// speichert sie in einer XML-Datei im Settings-Verzeichnis
    /// </summary>
    public class ConfigService : IConfigService
    {
        private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string cSettingsFileName = "Settings.xml";
        private const string cXmlRootElement = "Configuration";

        private static ConfigService sInstance;

        private readonly string mSettingsFile;
        private readonly List<IConfigCategory> mCategories = new List<IConfigCategory>();
        /// <summary>
        /// Groups shown in the last settings control; HandleDialogResult only looks at these.
        /// </summary>
        private readonly List<IConfigGroup> mEditedGroups = new List<IConfigGroup>();
        private ConfigDialogControl mDialogControl;

        #region Constructor

        public ConfigService()
            : this(Path.Combine(DirectoryHelper.SettingsDirForApplicationInCommonApplicationData, cSettingsFileName))
        {
        }

        /// <summary>
        /// Dienst, der die Konfiguration in der angegebenen Datei hält
        /// </summary>
        public ConfigService(string settingsFile)
        {
            mSettingsFile = settingsFile;
        }

        #endregion

        /// <summary>
        /// Dienst der Anwendung
        /// </summary>
        public static ConfigService Instance
        {
            get
            {
                // Created on first use with the default file; a service built directly through a
                // constructor does not become this instance.
                if (sInstance == null)
                    sInstance = new ConfigService();
                return sInstance;
            }
        }

        #region IConfigService Member

        public IConfigCategory GetOrRegisterCategory(string name, string caption, double sortPosition, Bitmap icon)
        {
            // The first registration of a name wins: a later call with the same name returns the
            // existing category and ignores the new caption, sort position and icon.
            IConfigCategory category = mCategories.Find(c => c.Name == name);
            if (category == null)
            {
                category = new ConfigCategory(name, caption, sortPosition, icon);
                mCategories.Add(category);
            }
            return category;
        }

        /// <summary>
        /// Sucht die Gruppe in allen Kategorien, auch unter den Untergruppen der Container
        /// </summary>
        public IConfigGroup GetConfigGroup(string groupIdentifier)
        {
            // Searches categories in registration order and their groups in sort order, depth
            // first, and returns the first group whose name matches, or null.
            foreach (IConfigCategory category in mCategories)
            {
                foreach (IConfigGroup group in category.ConfigGroups)
                {
                    IConfigGroup found = FindGroup(group, groupIdentifier);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public IConfigGroup[] GetConfigGroupsFromCategory(string categoryIdentifier)
        {
            IConfigCategory category = mCategories.Find(c => c.Name == categoryIdentifier);
            // An unknown category gives an empty array rather than null.
            return category == null ? new IConfigGroup[0] : category.ConfigGroups;
        }

        /// <summary>
        /// Control mit einer Seite je Kategorie, darauf die Editoren der Gruppen mit einer Kopie ihrer Werte
        /// </summary>
        public Control GetSettingsControl(ConfigUserLevel userLevel)
        {
            // Each call starts a new list of edited groups and replaces the dialog control that
            // ValuesChanged enables, so only the latest control is tracked.
            mEditedGroups.Clear();
            ConfigDialogControl dialogControl = new ConfigDialogControl();
            mDialogControl = dialogControl;
            TabEditorContainer tabContainer = new TabEditorContainer(Resources.Caption_Settings, null);

            List<IConfigCategory> categories = new List<IConfigCategory>(mCategories);
            categories.Sort((a, b) => a.SortPosition.CompareTo(b.SortPosition));
            foreach (IConfigCategory category in categories)
            {
                FlowEditorContainer flowContainer = new FlowEditorContainer(category.Caption,
                    category.Icon == null ? null : ImageHelper.IconFromBitmap(category.Icon));
                foreach (IConfigGroup group in category.ConfigGroups)
                {
                    // Groups without an editor are left out of the control and out of
                    // HandleDialogResult.
                    if (group.EditorControl == null)
                        continue;
                    // The editor works on a copy, so the group keeps its values until the dialog
                    // is accepted.
                    group.EditorControl.EditValue = group.CopyData();
                    // Removing the handler first keeps it attached only once when the same editor
                    // is shown again in a later control.
                    group.EditorControl.ValuesChanged -= EditorControl_ValuesChanged;
                    group.EditorControl.ValuesChanged += EditorControl_ValuesChanged;
                    flowContainer.InsertElement(group.EditorControl);
                    mEditedGroups.Add(group);
                }
                tabContainer.InsertElement(flowContainer);
            }

            dialogControl.ConfigEditorContainer = tabContainer;
            // Accepting applies the changes at once and disables the button until an editor
            // reports new changes.
            dialogControl.AcceptClicked += (sender, e) =>
            {
                HandleDialogResult(DialogResult.OK);
                dialogControl.EnableDisableAcceptButton(false);
            };
            return dialogControl;
        }

        /// <summary>
        /// OK: geänderte Werte der Editoren in die Gruppen übernehmen; Cancel: Änderungen verwerfen
        /// </summary>
        public void HandleDialogResult(DialogResult dialogResult)
        {
            foreach (IConfigGroup group in mEditedGroups)
            {
                IConfigEditor editor = group.EditorControl;
                // Editors without changes are skipped for every result.
                if (!editor.HasChanged)
                    continue;

                // Any result other than OK resets the editor to a fresh copy of the group data;
                // neither branch writes the file, which is left to SaveConfiguration.
                if (dialogResult == DialogResult.OK)
                    group.AssignData(editor.EditValue);
                else
                    editor.EditValue = group.CopyData();
            }
        }

        public void SaveConfiguration()
        {
            // Builds a new document each time, so the file is overwritten and holds only the
            // categories registered now.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(cXmlRootElement);
            doc.AppendChild(root);
            foreach (IConfigCategory category in mCategories)
            {
                category.Save(root);
            }

            string directory = Path.GetDirectoryName(mSettingsFile);
            // A file name without a directory part gives an empty directory, which is left alone.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            doc.Save(mSettingsFile);
        }

        public void LoadConfiguration()
        {
            XmlElement root = null;
            // A missing file, or one that is not valid XML, leaves root null and each category
            // loads its groups with null; only XmlException is caught, so other read errors
            // propagate.
            if (File.Exists(mSettingsFile))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(mSettingsFile);
                    root = doc.DocumentElement;
                }
                catch (XmlException ex)
                {
                    sLog.ErrorFormat("Settings file '{0}' could not be read: {1}", mSettingsFile, ex.Message);
                }
            }
            foreach (IConfigCategory category in mCategories)
            {
                category.Load(root);
            }
        }

        #endregion

        private void EditorControl_ValuesChanged(object sender, EventArgs e)
        {
            // Does nothing before the first settings control exists.
            if (mDialogControl != null)
                mDialogControl.EnableDisableAcceptButton(true);
        }

        private static IConfigGroup FindGroup(IConfigGroup group, string groupIdentifier)
        {
            // The group itself is checked before its subgroups, so a container with the searched
            // name wins over a subgroup of the same name.
            if (group.Name == groupIdentifier)
                return group;

            IConfigGroupContainer container = group as IConfigGroupContainer;
            if (container != null)
            {
                foreach (IConfigGroup subGroup in container.GetSubGroups())
                {
                    IConfigGroup found = FindGroup(subGroup, groupIdentifier);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }
}
