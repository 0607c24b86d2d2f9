using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
namespace Bravorio.Legacy.Common.LonAssembly.ConfigPart
{
    partial class LonInterfaceGroupEditorControl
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
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof( LonInterfaceGroupEditorControl ));
            mComboBoxEditLonDevice = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditLonDevice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mComboBoxEditLonDevice
            //
            resources.ApplyResources(this.mComboBoxEditLonDevice, "mComboBoxEditLonDevice");
            this.mComboBoxEditLonDevice.Name = "mComboBoxEditLonDevice";
            this.mComboBoxEditLonDevice.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditLonDevice.SelectedIndexChanged += new System.EventHandler(this.mComboBoxEditLonDevice_SelectedIndexChanged);
            // 
            // LonInterfaceGroupEditorControl
            // 
            this.Controls.Add(this.mComboBoxEditLonDevice);
            this.Name = "LonInterfaceGroupEditorControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditLonDevice.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Controls referenced

        private DevExpress.XtraEditors.ComboBoxEdit mComboBoxEditLonDevice;

        #endregion
    }
}
