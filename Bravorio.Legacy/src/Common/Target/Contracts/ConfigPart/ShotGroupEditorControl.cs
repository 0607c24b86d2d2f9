/*
 * A settings editor panel with a description label and one button. Pressing the button opens the
 * shot container's sub-group dialog, and the panel reports a change only when that dialog returns
 * true.
 */
using System;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class ShotGroupEditorControl : BaseEditorControl
    {
        ShotConfigGroupContainer mGroupContainer;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl mLabelControlDescription;
        private DevExpress.XtraEditors.SimpleButton mSimpleButtonShotSettings;

        public ShotGroupEditorControl()
        {
            InitializeComponent();
            mCaption = "Zoom";
        }
        /// <summary>
        /// Chaining to the parameterless constructor builds the child controls first. The caption,
        /// icon and container stored here then replace that constructor's default caption.
        /// </summary>
        public ShotGroupEditorControl(string caption, System.Drawing.Icon icon, ShotConfigGroupContainer groupContainer)
            : this()
        {
            mCaption = caption;
            mIcon = icon;
            mGroupContainer = groupContainer;
        }

        private void mSimpleButtonShotSettings_Click(object sender, EventArgs e)
        {
            // Only a true result from the dialog raises OnValuesChanged. Any other result leaves
            // this editor reporting no change.
            if(mGroupContainer.ShowSubGroupsDialog(ConfigUserLevel.Bravorio))
            {
                OnValuesChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control texts and layout are read from the resource file by
        /// ComponentResourceManager, not set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShotGroupEditorControl));
            this.mLabelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.mSimpleButtonShotSettings = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // mLabelControlDescription
            // 
            resources.ApplyResources(this.mLabelControlDescription, "mLabelControlDescription");
            this.mLabelControlDescription.Name = "mLabelControlDescription";
            // 
            // mSimpleButtonShotSettings
            // 
            resources.ApplyResources(this.mSimpleButtonShotSettings, "mSimpleButtonShotSettings");
            this.mSimpleButtonShotSettings.Name = "mSimpleButtonShotSettings";
            this.mSimpleButtonShotSettings.Click += new System.EventHandler(this.mSimpleButtonShotSettings_Click);
            // 
            // ShotGroupEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mSimpleButtonShotSettings);
            this.Controls.Add(this.mLabelControlDescription);
            this.Name = "ShotGroupEditorControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
