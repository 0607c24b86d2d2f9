/*
 * A DevExpress user control that lets the user pick, create and open versions held by an
 * IRepository. Assigning Repository subscribes to its VersionCreated event, reloads the look-up
 * list, syncs the enable check box and selects the draft version. UpdateEnable and UpdateControls
 * then set visibility and enabled state from HideVersionTypes, the repository's RepositoryEnabled
 * flag and the selected version. User actions flow back through SelectedVersion, which raises
 * SelectedVersionChanged, and through the repository's create and open methods.
 */
using DevExpress.XtraEditors;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Bravorio.Legacy.Common.Versionable
{
    public partial class RepositoryEditor : DevExpress.XtraEditors.XtraUserControl
    {       
        bool mHideVersionTypes = false;
        IVersionable mSelectedVersion;
        IRepository mRepository;

        public RepositoryEditor()
        {
            InitializeComponent();
            UpdateLookUpList();        
            UpdateControls();
            // Because mHideVersionTypes starts false, this assignment counts as a change, so the
            // setter lays the control out in hidden mode before any repository is set.
            HideVersionTypes = true;
        }

        /// <summary>
        /// Fills the drop-down with all versions in reverse comparer order: highest VersionableType
        /// value first, then highest VersionIndex, then latest TimeStamp. With no repository the
        /// list is cleared.
        /// </summary>
        void UpdateLookUpList()
        {
            if (mRepository != null)
            {
                List<IVersionable> versions = mRepository.GetAllVersions();
                versions.Sort(VersionableComparer.Compare<IVersionable>);
                versions.Reverse();
                mLookUpVersionable.Properties.DataSource = versions;
            }else{
                mLookUpVersionable.Properties.DataSource = null;
            }
        }
 
        public bool HideVersionTypes
        {
            get
            {
                return mHideVersionTypes;
            }
            set
            {
                if (mHideVersionTypes != value)
                {
                    mHideVersionTypes = value;
                    UpdateEnable();
                    UpdateControls();
                }
            }
        }

        /// <summary>
        /// In hidden mode the open button is always enabled and docked left. Otherwise create and
        /// open are enabled only as the repository allows for the selected version, and the panel
        /// is hidden while the repository is disabled.
        /// </summary>
        void UpdateControls()
        {
            if (mHideVersionTypes){
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                mPanelControl.Visible = true;
                mSimpleButtonCreateNew.Visible = false;
                mLookUpVersionable.Visible = false;
                mSimpleButtonOpenVersion.Enabled = true;
                mSimpleButtonOpenVersion.Dock = DockStyle.Left;
            }
            else
            {
                if (mRepository != null && mRepository.RepositoryEnabled){
                    mCheckEditEnable.Enabled = true;
                    mPanelControl.Visible = true;
                    mSimpleButtonCreateNew.Enabled = mRepository.IsCreateVersionEnabled(SelectedVersion);
                    mSimpleButtonOpenVersion.Enabled = mRepository.IsOpenVersionEnabled(SelectedVersion);
                }else
                {
                    mCheckEditEnable.Enabled = mRepository != null;
                    mPanelIcon.BackgroundImage = null;
                    mPanelControl.Visible = false;
                }
                mSimpleButtonCreateNew.Visible = true;
                mLookUpVersionable.Visible = true;
                mSimpleButtonOpenVersion.Dock = DockStyle.Right;
            }

            // This runs after both branches, so the icon shows the selected version's status image
            // even when the disabled branch has just cleared it.
            if (SelectedVersion != null)mPanelIcon.BackgroundImage = SelectedVersion.GetVersionableStatusImage();
            else mPanelIcon.BackgroundImage = null;
        }
        /// <summary>
        /// Gets or sets the selected version
        /// </summary>
        public IVersionable SelectedVersion
        {
            get
            {
                return mSelectedVersion;
            }
            set
            {
                // Assigning EditValue raises EditValueChanged, whose handler sets this property
                // back to the same value; this equality check ends that round trip.
                if (mSelectedVersion != value)
                {
                    mSelectedVersion = value;
                    mLookUpVersionable.EditValue = value;
                    UpdateControls();
                    OnSelectedVersionChanged(mSelectedVersion);
                }
            }
        }

        void UpdateSelectedVersion()
        {
            if (mRepository != null)
            {
                // Each newly assigned repository starts with its draft version selected.
                SelectedVersion = mRepository.GetDraftVersion();
            }else{
                SelectedVersion = null;
            }
        }


        void UpdateEnable()
        {
            if (mHideVersionTypes)
            {
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
                mCheckEditEnable.Visible = false;
                mPanelControl.Visible = true;
            }
            else
            {
                this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                mCheckEditEnable.Visible = true;
                if (mRepository != null)
                {
                    // Checked is written only when it differs, so CheckedChanged, which writes
                    // RepositoryEnabled back and calls UpdateEnable again, does not fire without a
                    // real change.
                    if (mCheckEditEnable.Checked != mRepository.RepositoryEnabled)
                    {
                        mCheckEditEnable.Checked = mRepository.RepositoryEnabled;
                    }
                    mPanelControl.Visible = mRepository.RepositoryEnabled;
                }
                else
                {
                    mCheckEditEnable.Checked = false;
                    mPanelControl.Visible = false;
                }
            }
        }

        /// <summary>
        /// Gets and sets the repository
        /// </summary>
        public IRepository Repository
        {
            get
            {
                return mRepository;
            }
            set
            {
                if (mRepository != value)
                {
                    // Detaching the old handler keeps a replaced repository from driving this
                    // control. Dispose sets Repository to null, so disposal also detaches here.
                    if (mRepository != null)
                    {
                        mRepository.VersionCreated -= mRepository_VersionCreated;
                    }
                    mRepository = value;
                    if (mRepository != null)
                    {
                        mRepository.VersionCreated += mRepository_VersionCreated;
                    }
                    // UpdateControls is called last and unconditionally because
                    // UpdateSelectedVersion relays out the control only when the selected version
                    // actually changes.
                    UpdateLookUpList();
                    UpdateEnable();
                    UpdateSelectedVersion();
                    UpdateControls();
                }
            }
        }

        void mRepository_VersionCreated(object sender, VersionableEventArgs e)
        {
            // VersionCreated may be raised off the UI thread. Invoke reruns this handler on the
            // control's thread and blocks until it finishes.
            if (InvokeRequired)
            {
                Invoke(new EventHandler<VersionableEventArgs>(mRepository_VersionCreated), new object[] { sender, e });
                return;
            }

            SelectedVersion = e.Versionable;
        }

        /// <summary>
        /// Occurs when the selected version changes
        /// </summary>
        public event VersionableEventHandler SelectedVersionChanged;
        void OnSelectedVersionChanged(IVersionable versionable)
        {
            if (SelectedVersionChanged != null) SelectedVersionChanged(this, new VersionableEventArgs() { Versionable = versionable });
        }

        /// <summary>
        /// Occurs when the user presses the OpenVersion button
        /// </summary>
        public event VersionableEventHandler OpeningVersion;
        void OnOpeningVersion(IVersionable versionable)
        {
            if (OpeningVersion != null) OpeningVersion(this, new VersionableEventArgs() { Versionable = versionable });
        }

        void mCheckEditEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (mRepository != null)
            {
                mRepository.RepositoryEnabled = mCheckEditEnable.Checked;
            }
            UpdateEnable();
        }
        /// <summary>
        /// Creates a new version
        /// </summary>
        private void CreateNewVersion()
        {
            if (mRepository != null)
            {
                // A "Cancel" key in the returned table aborts. Otherwise the table must hold a
                // VersionableType under "VersionableType", and the current selection is passed as
                // the base version.
                Hashtable h = mRepository.GetCreationArguments(SelectedVersion);
                if (!h.Contains("Cancel"))
                {
                    VersionableType t = (VersionableType)h["VersionableType"];
                    IVersionable v = mRepository.CreateVersion(t, SelectedVersion, h);
                    // The list is reloaded before selecting so the look-up can show the new
                    // version.
                    UpdateLookUpList();
                    SelectedVersion = v;
                }
            }
        }

        private void mLookUpVersionable_EditValueChanged(object sender, System.EventArgs e)
        {
            SelectedVersion = mLookUpVersionable.EditValue as IVersionable;
        }

        private void mSimpleButtonCreateNew_Click(object sender, System.EventArgs e)
        {
            CreateNewVersion();
        }

        private void mSimpleButtonOpenVersion_Click(object sender, System.EventArgs e)
        {
            if (mRepository != null)
            {
                bool createOnOpen = false;
                IVersionable newestVersion = mRepository.GetNewestVersion();

                // In hidden mode an empty repository gets a version created first, and
                // createOnOpen tells OpenVersion that this happened.
                if (HideVersionTypes && newestVersion == null)
                {
                    createOnOpen = true;
                    CreateNewVersion();
                }

                // Listeners are notified before the repository opens the version, and the wait
                // cursor covers only OpenVersion.
                OnOpeningVersion(SelectedVersion);

                Cursor.Current = Cursors.WaitCursor;
                mRepository.OpenVersion(SelectedVersion, createOnOpen);
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
