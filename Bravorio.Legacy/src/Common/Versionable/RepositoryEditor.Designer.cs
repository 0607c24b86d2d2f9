namespace Bravorio.Legacy.Common.Versionable
{
    partial class RepositoryEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Repository = null;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RepositoryEditor));
            this.mPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.mLookUpVersionable = new DevExpress.XtraEditors.LookUpEdit();
            this.mSimpleButtonOpenVersion = new DevExpress.XtraEditors.SimpleButton();
            this.mSimpleButtonCreateNew = new DevExpress.XtraEditors.SimpleButton();
            this.mPanelIcon = new System.Windows.Forms.Panel();
            this.mCheckEditEnable = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mPanelControl)).BeginInit();
            this.mPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpVersionable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelControl
            // 
            this.mPanelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mPanelControl.Appearance.BackColor")));
            this.mPanelControl.Appearance.Options.UseBackColor = true;
            this.mPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mPanelControl.Controls.Add(this.mLookUpVersionable);
            this.mPanelControl.Controls.Add(this.mSimpleButtonOpenVersion);
            this.mPanelControl.Controls.Add(this.mSimpleButtonCreateNew);
            this.mPanelControl.Controls.Add(this.mPanelIcon);
            resources.ApplyResources(this.mPanelControl, "mPanelControl");
            this.mPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mPanelControl.Name = "mPanelControl";
            // 
            // mLookUpVersionable
            // 
            resources.ApplyResources(this.mLookUpVersionable, "mLookUpVersionable");
            this.mLookUpVersionable.Name = "mLookUpVersionable";
            this.mLookUpVersionable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mLookUpVersionable.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mLookUpVersionable.Properties.Buttons"))))});
            this.mLookUpVersionable.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpVersionable.Properties.Columns"), resources.GetString("mLookUpVersionable.Properties.Columns1"), ((int)(resources.GetObject("mLookUpVersionable.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("mLookUpVersionable.Properties.Columns3"))), resources.GetString("mLookUpVersionable.Properties.Columns4"), ((bool)(resources.GetObject("mLookUpVersionable.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mLookUpVersionable.Properties.Columns6")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpVersionable.Properties.Columns7"), ((int)(resources.GetObject("mLookUpVersionable.Properties.Columns8"))), resources.GetString("mLookUpVersionable.Properties.Columns9")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpVersionable.Properties.Columns10"), ((int)(resources.GetObject("mLookUpVersionable.Properties.Columns11"))), resources.GetString("mLookUpVersionable.Properties.Columns12")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpVersionable.Properties.Columns13"), ((int)(resources.GetObject("mLookUpVersionable.Properties.Columns14"))), resources.GetString("mLookUpVersionable.Properties.Columns15")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("mLookUpVersionable.Properties.Columns16"), ((int)(resources.GetObject("mLookUpVersionable.Properties.Columns17"))), resources.GetString("mLookUpVersionable.Properties.Columns18"))});
            this.mLookUpVersionable.Properties.DisplayMember = "TimeStamp";
            this.mLookUpVersionable.Properties.NullText = resources.GetString("mLookUpVersionable.Properties.NullText");
            this.mLookUpVersionable.Properties.PopupWidth = 370;
            this.mLookUpVersionable.Properties.SortColumnIndex = 4;
            this.mLookUpVersionable.Properties.UseCtrlScroll = true;
            this.mLookUpVersionable.EditValueChanged += new System.EventHandler(this.mLookUpVersionable_EditValueChanged);
            // 
            // mSimpleButtonOpenVersion
            // 
            resources.ApplyResources(this.mSimpleButtonOpenVersion, "mSimpleButtonOpenVersion");
            this.mSimpleButtonOpenVersion.Image = global::Bravorio.Legacy.Common.Versionable.Properties.Resources.PreView;
            this.mSimpleButtonOpenVersion.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.mSimpleButtonOpenVersion.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mSimpleButtonOpenVersion.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSimpleButtonOpenVersion.Name = "mSimpleButtonOpenVersion";
            this.mSimpleButtonOpenVersion.Click += new System.EventHandler(this.mSimpleButtonOpenVersion_Click);
            // 
            // mSimpleButtonCreateNew
            // 
            resources.ApplyResources(this.mSimpleButtonCreateNew, "mSimpleButtonCreateNew");
            this.mSimpleButtonCreateNew.Image = global::Bravorio.Legacy.Common.Versionable.Properties.Resources.NewVersionable;
            this.mSimpleButtonCreateNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.mSimpleButtonCreateNew.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.mSimpleButtonCreateNew.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mSimpleButtonCreateNew.Name = "mSimpleButtonCreateNew";
            this.mSimpleButtonCreateNew.Click += new System.EventHandler(this.mSimpleButtonCreateNew_Click);
            // 
            // mPanelIcon
            // 
            this.mPanelIcon.BackgroundImage = global::Bravorio.Legacy.Common.Versionable.Properties.Resources.CommitVersionable;
            resources.ApplyResources(this.mPanelIcon, "mPanelIcon");
            this.mPanelIcon.Name = "mPanelIcon";
            // 
            // mCheckEditEnable
            // 
            resources.ApplyResources(this.mCheckEditEnable, "mCheckEditEnable");
            this.mCheckEditEnable.Name = "mCheckEditEnable";
            this.mCheckEditEnable.CheckedChanged += new System.EventHandler(this.mCheckEditEnable_CheckedChanged);
            // 
            // RepositoryEditor
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("RepositoryEditor.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.mPanelControl);
            this.Controls.Add(this.mCheckEditEnable);
            this.Name = "RepositoryEditor";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mPanelControl)).EndInit();
            this.mPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mLookUpVersionable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnable.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl mPanelControl;
        private DevExpress.XtraEditors.CheckEdit mCheckEditEnable;
        private System.Windows.Forms.Panel mPanelIcon;
        private DevExpress.XtraEditors.LookUpEdit mLookUpVersionable;
        private DevExpress.XtraEditors.SimpleButton mSimpleButtonCreateNew;
        private DevExpress.XtraEditors.SimpleButton mSimpleButtonOpenVersion;
    }
}
