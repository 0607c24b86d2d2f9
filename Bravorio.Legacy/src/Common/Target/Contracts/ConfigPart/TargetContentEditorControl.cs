/*
 * An editor panel with two check boxes for the header and footer flags of the
 * TargetContentConfigGroup held in mEditValue. On load, the group's values are pushed into the
 * boxes. While that happens, isInitializing keeps the check-changed handlers from writing back. A
 * user's click writes the new flag straight into the group and raises OnValuesChanged.
 */
using System;
using System.Windows.Forms;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public partial class TargetContentEditorControl : BaseEditorControl
    {
        public TargetContentEditorControl()
        {
            InitializeComponent();
            mCaption = "TargetContent";
            this.Initialize();
        }

        public TargetContentEditorControl(string caption, System.Drawing.Icon icon)
            :this()
        {
            mCaption = caption;
            mIcon = icon;
        }
        /// <summary>
        /// This flag is true only while OnLoad copies values into the boxes. The handlers test it
        /// to tell programmatic changes from user clicks.
        /// </summary>
        private bool isInitializing { get; set; }

        private void Initialize()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            // If the edit value is missing or of another type, the boxes keep their designer
            // state.
            TargetContentConfigGroup group = mEditValue as TargetContentConfigGroup;
            if (group == null)
            {
                return;
            }
            // The finally block resets the flag even if setting Checked throws. Otherwise every
            // later user click would be ignored.
            try
            {
                // Setting Checked to a different value raises CheckedChanged. Without the flag,
                // loading would write back into the group and mark the editor as changed.
                this.isInitializing = true;
                this.mCheckBoxShowHeader.Checked = group.ShowHeader;
                this.mcheckBoxShowFooter.Checked = group.ShowFooter;
            }
            finally
            {
                this.isInitializing = false;
            }
        }

        private void mCheckBoxShowHeader_CheckedChanged(object sender, EventArgs e)
        {
            if(this.isInitializing)
            {
                return;
            }
            TargetContentConfigGroup group = mEditValue as TargetContentConfigGroup;
            if (group == null)
            {
                return;
            }
            // The edit value is changed in place, so the group returned by CopyData already holds
            // the new flag when AssignData runs.
            group.ShowHeader = ((CheckBox)sender).Checked;
            this.OnValuesChanged();
        }

        /// <summary>
        /// This handler mirrors the header handler and applies the same guards to the footer flag.
        /// </summary>
        private void mcheckBoxShowFooter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isInitializing)
            {
                return;
            }
            TargetContentConfigGroup group = mEditValue as TargetContentConfigGroup;
            if (group == null)
            {
                return;
            }
            group.ShowFooter = ((CheckBox)sender).Checked;
            this.OnValuesChanged();
        }
    }
}
