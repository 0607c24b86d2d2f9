/*
 * Shows and saves the user settings for export folder, interface language, system and data file
 * version. OnCreateControl fills the combo boxes from comma lists in the resources and from the
 * stored settings. When no dictionary or project file container was passed, it takes a reduced
 * path instead. mIsInitialising mutes the system combo's change handler while the boxes are filled
 * in code; afterwards, changing the system rebuilds the file version list through
 * UpdateAvailableFileVersions. The OK handler writes back changed values and saves them, then
 * offers an application restart when the system or the file version changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Dictionary;

using Dictionary = Bravorio.Legacy.Common.Dictionary.Dictionary7;


namespace Bravorio.BarcodeLibrary.Forms
{
    public partial class SettingsDialog : Form
    {
        #region Private Fields

        /// <summary>
        /// Used to look up captions, language names and the restart prompt; it is null when the
        /// parameterless constructor is used.
        /// </summary>
        private Dictionary mDictionary;
        private ProjectFileContainer mProjectFileContainer;
        /// <summary>
        /// True while the combo boxes are filled in code, so that setting
        /// mComboBoxSystem.SelectedItem does not make the change handler rebuild the file version
        /// list a second time.
        /// </summary>
        private bool mIsInitialising;

        #endregion


        #region Public Constructors

        public SettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are only stored here. The combo boxes are filled later in
        /// OnCreateControl, and a null in either argument selects the reduced setup there.
        /// </summary>
        public SettingsDialog(Dictionary dictionary, ProjectFileContainer projectFileContainer)
            : this()
        {
            mDictionary = dictionary;
            mProjectFileContainer = projectFileContainer;
        }

        #endregion


        #region Protected Methods

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // If either argument is missing, translation and the language list are skipped; only
            // the path, system and file version are set up.
            if ((mDictionary == null) || (mProjectFileContainer == null))
            {
                SetUpVersionChooserWithoutDictionary();
            }
            else
            {
                UpdateLanguage();

                mTextBoxPath.Text = Properties.Settings.Default.ExportPath;

                string companyName = ProjectFileContainer.CompanyName;

                // The resource key is CompanyName plus "Filters" and holds a comma list of ids;
                // empty entries are dropped. Example: "9021,9026,9002,9003" gives four ids.
                List<string> lDeviceIds = new List<string>(((string)Properties.Resources.ResourceManager.GetObject(companyName + "Filters")).Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries));
                // 9003 is always added, so the system combo has at least that entry even when the
                // resource list lacks it.
                if (!lDeviceIds.Contains("9003"))
                {
                    lDeviceIds.Add("9003");    // Use SA93x what is in this program not in the dictionary of BRAVORIO_SHOOTING (2017-11-07)
                }

                mIsInitialising = true;

                mComboBoxSystem.Items.Clear();
                // Ids are matched by substring, and only ids containing 9002 or 9003 add an entry.
                // With the example list, 9021 and 9026 add nothing, leaving two entries.
                foreach (string id in lDeviceIds)
                {
                    if (id.Contains("9002"))
                    {
                        mComboBoxSystem.Items.Add(Properties.Settings.Default.SA_Version_9002_Text);
                    }
                    if (id.Contains("9003"))
                    {
                        mComboBoxSystem.Items.Add(Properties.Settings.Default.SA_Version_9003_Text);
                    }
                }

                // Any stored value other than 9002, including an empty one, selects the 9003
                // entry.
                if (Properties.Settings.Default.SA_Version == "9002")
                {
                    mComboBoxSystem.SelectedItem = Properties.Settings.Default.SA_Version_9002_Text;
                }
                else
                {
                    mComboBoxSystem.SelectedItem = Properties.Settings.Default.SA_Version_9003_Text;
                }

                // Called directly because the change handler is muted by mIsInitialising at this
                // point.
                UpdateAvailableFileVersions();

                // Add GERMAN if missing
                List<string> languageList = new List<string>(((string)Properties.Resources.ResourceManager.GetObject(companyName + "Languages")).Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries));
                if (!languageList.Contains("GERMAN"))
                {
                    languageList.Add("GERMAN");
                }

                // Check supported language once again
                for (int i = (languageList.Count - 1); i >= 0; --i)
                {
                    // Walks backwards so that RemoveAt does not shift entries not yet checked.
                    // Languages the dictionary cannot translate are dropped, the added GERMAN
                    // included.
                    if (!mDictionary.ContainsLanguage(languageList[i]))
                    {
                        languageList.RemoveAt(i);
                    }
                }

                mComboBoxLanguage.Items.Clear();
                foreach (string language in languageList)
                {
                    // The item displays the translated name through ToString and keeps the
                    // untranslated language name as Id.
                    mComboBoxLanguage.Items.Add(new TranslatedObject(language, mDictionary[language]));
                }

                // Selected with a plain string; a match depends on TranslatedObject.Equals
                // comparing a string with Id.
                mComboBoxLanguage.SelectedItem = Properties.Settings.Default.ApplicationLanguage;
                mComboBoxLanguage.Focus();

                mIsInitialising = false;
            }
        }

        #endregion


        #region Private Methods - SetUp Version Chooser

        /// <summary>
        /// Runs the same system and file version setup as OnCreateControl, but without the language
        /// list or translated captions.
        /// </summary>
        private void SetUpVersionChooserWithoutDictionary()
        {
            mTextBoxPath.Text = Properties.Settings.Default.ExportPath;

            string companyName = ProjectFileContainer.CompanyName;

            List<string> lDeviceIds = new List<string>(((string)Properties.Resources.ResourceManager.GetObject(companyName + "Filters")).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            if (!lDeviceIds.Contains("9003"))
            {
                lDeviceIds.Add("9003");    // Use SA93x what is in this program not in the dictionary of BRAVORIO_SHOOTING (2017-11-07)
            }

            mIsInitialising = true;

            mComboBoxSystem.Items.Clear();
            foreach (string id in lDeviceIds)
            {
                if (id.Contains("9002"))
                {
                    mComboBoxSystem.Items.Add(Properties.Settings.Default.SA_Version_9002_Text);
                }
                if (id.Contains("9003"))
                {
                    mComboBoxSystem.Items.Add(Properties.Settings.Default.SA_Version_9003_Text);
                }
            }

            if (Properties.Settings.Default.SA_Version == "9002")
            {
                mComboBoxSystem.SelectedItem = Properties.Settings.Default.SA_Version_9002_Text;
            }
            else
            {
                mComboBoxSystem.SelectedItem = Properties.Settings.Default.SA_Version_9003_Text;
            }

            UpdateAvailableFileVersions();
            mIsInitialising = false;
        }

        /// <summary>
        /// Rebuilds the file version list for the selected system. The 9002 entry keeps only
        /// versions whose text is "_33r", and any other selection keeps all the rest.
        /// </summary>
        private void UpdateAvailableFileVersions()
        {
            mComboBoxSoftwareVersion.Items.Clear();
            if (mProjectFileContainer == null)
            {
                return;
            }

            List<FileVersion> lAvailableVersions = new List<FileVersion>();
            string system = "9003";
            if (mComboBoxSystem.SelectedItem.ToString() == Properties.Settings.Default.SA_Version_9002_Text)
            {
                system = "9002";
            }

            foreach (FileVersion fileVersion in mProjectFileContainer.FileVersions)
            {
                if (system == "9002")
                {
                    if (fileVersion.ToString() == "_33r")
                    {
                        lAvailableVersions.Add(fileVersion);
                    }
                }
                else
                {
                    if (fileVersion.ToString() != "_33r")
                    {
                        lAvailableVersions.Add(fileVersion);
                    }
                }
            }

            mComboBoxSoftwareVersion.Items.AddRange(lAvailableVersions.ToArray());

            // Update the last selected item
            if (lAvailableVersions.Contains(mProjectFileContainer.CurrentVersion))
            {
                // Keeps the current version selected when it is valid for the chosen system.
                mComboBoxSoftwareVersion.SelectedItem = mProjectFileContainer.CurrentVersion;
            }
            else
            {
                // Falls back to the last entry: three entries give index 2, and an empty list
                // gives -1, which leaves nothing selected.
                mComboBoxSoftwareVersion.SelectedIndex = (mComboBoxSoftwareVersion.Items.Count - 1);
            }
        }

        #endregion


        #region Private Methods - Event Handler

        private void mButtonFileBrowser_Click(object sender, EventArgs e)
        {
            // Uses the static folder browser on BarcodeLibrary; the path changes only when the
            // user confirms with OK.
            if (BarcodeLibrary.FolderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                mTextBoxPath.Text = BarcodeLibrary.FolderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// The button also carries DialogResult.OK, so the form closes after this handler runs.
        /// Only system and file version changes set restartRequired; the path and language are just
        /// stored.
        /// </summary>
        private void mButtonOk_Click(object sender, EventArgs e)
        {
            bool restartRequired = false;

            // Store values only if there are changes

            if (mTextBoxPath.Text != Properties.Settings.Default.ExportPath)
            {
                Properties.Settings.Default.ExportPath = mTextBoxPath.Text;
            }

            // A null language selection leaves the stored language unchanged.
            if (mComboBoxLanguage.SelectedItem != null)
            {
                string language = ((TranslatedObject)mComboBoxLanguage.SelectedItem).Id;
                if (language != Properties.Settings.Default.ApplicationLanguage)
                {
                    Properties.Settings.Default.ApplicationLanguage = language;
                }
            }

            // Maps the display text back to its id, the reverse of the selection made when the
            // form is set up.
            string value = "9003";
            if (mComboBoxSystem.SelectedItem.ToString() == Properties.Settings.Default.SA_Version_9002_Text)
            {
                value = "9002";
            }
            if (value != Properties.Settings.Default.SA_Version)
            {
                Properties.Settings.Default.SA_Version = value;
                restartRequired = true;
            }

            // A system without data versions leaves nothing selected and the stored one unchanged.
            if (mComboBoxSoftwareVersion.SelectedItem != null)
            {
                value = mComboBoxSoftwareVersion.SelectedItem.ToString();
                if (value != Properties.Settings.Default.FileVersion)
                {
                    Properties.Settings.Default.FileVersion = value;
                    restartRequired = true;
                }
            }

            // Saved before asking, so declining the restart still keeps the new values for the
            // next start.
            Properties.Settings.Default.Save();

            if (restartRequired)
            {
                string question = "To activate the changes, the application has to be restarted. \r\n" +
                                  "Would you like to restart now? \r\n" +
                                  "\n" +
                                  "Um die Änderungen zu aktivieren, muss die Applikation neu gestartet werden. \r\n" +
                                  "Wollen Sie jetzt neu starten?";
                string title = "Restart required; Neustart erforderlich";
                // Without a dictionary, the built-in bilingual text above is used.
                if (mDictionary != null)
                {
                    question = mDictionary["RESTART_QUESTION"];
                    title = mDictionary["RESTART_REQUIRED"];
                }

                if (MessageBox.Show(question, title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Application.Restart();
                }
            }
        }

        private void mComboBoxSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during setup; afterwards, every user change of system rebuilds the file
            // version choices.
            if (!mIsInitialising)
                UpdateAvailableFileVersions();
        }

        #endregion


        #region Private Methods - Label Text

        /// <summary>
        /// Sets the form title and captions from dictionary keys; the data folder label also
        /// includes CompanyName.
        /// </summary>
        private void UpdateLanguage()
        {
            Text = mDictionary["SETTINGS"];
            mLabelLanguage.Text = mDictionary["LANGUAGE"] + ":";
            mLabelSystemFilter.Text = mDictionary["SYSTEM"] + ":";
            mLabelLocationBravorioData.Text = "" + mDictionary["DIRECTORY"] + " " + ProjectFileContainer.CompanyName + "Data:";
            mButtonOk.Text = mDictionary["BUTTON_OK"];
            mButtonCancel.Text = mDictionary["CANCEL"];
        }

        #endregion
    }
}
