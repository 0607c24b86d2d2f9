using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views
{
	public class ConfigDialogControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region private memmbers
		
		private IConfigBaseEditor mConfigEditorContainer;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton mSimpleButtonAccept;
		private DevExpress.XtraEditors.SimpleButton mSimpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton mSimpleButtonOk;
        private System.Windows.Forms.FlowLayoutPanel mFlowLayoutPanel;

		#endregion

		#region event declaration

		public event EventHandler AcceptClicked;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public ConfigDialogControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Ptoperties

		public IConfigBaseEditor ConfigEditorContainer
		{
			get { return mConfigEditorContainer; }
			set
			{
				if (mConfigEditorContainer != null)
				{
					this.Controls.Remove((Control)mConfigEditorContainer);
				}

				mConfigEditorContainer = value;
				Control control = mConfigEditorContainer as Control;
				control.Dock = DockStyle.Fill;
				if (!(mConfigEditorContainer is IConfigEditorContainer))
				{
					this.ClientSize = new System.Drawing.Size(control.Width, control.Height + this.mFlowLayoutPanel.Height);
				}
				this.Controls.Add(control);
				control.BringToFront();
			}
		}
		#endregion

		#region Private Methods

		private void OnAcceptClicked()
		{
			if (AcceptClicked != null)
				AcceptClicked(this, EventArgs.Empty);
		}


		#endregion
		#region Public Methods

		public void EnableDisableAcceptButton(bool enable)
		{
			mSimpleButtonAccept.Enabled = enable;
		}

		#endregion
		#region Event Members

		protected override void OnCreateControl()
		{
			mSimpleButtonAccept.Enabled = false;
			base.OnCreateControl();
		}

		private void mSimpleButtonAccept_Click(object sender, EventArgs e)
		{
			OnAcceptClicked();
		}

		#endregion

        #region Dispose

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

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDialogControl));
            this.mSimpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
            this.mSimpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.mSimpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            this.mFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSimpleButtonOk
            // 
            this.mSimpleButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.mSimpleButtonOk, "mSimpleButtonOk");
            this.mSimpleButtonOk.Name = "mSimpleButtonOk";
            // 
            // mSimpleButtonCancel
            // 
            this.mSimpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.mSimpleButtonCancel, "mSimpleButtonCancel");
            this.mSimpleButtonCancel.Name = "mSimpleButtonCancel";
            // 
            // mSimpleButtonAccept
            // 
            resources.ApplyResources(this.mSimpleButtonAccept, "mSimpleButtonAccept");
            this.mSimpleButtonAccept.Name = "mSimpleButtonAccept";
            this.mSimpleButtonAccept.Click += new System.EventHandler(this.mSimpleButtonAccept_Click);
            // 
            // mFlowLayoutPanel
            // 
            resources.ApplyResources(this.mFlowLayoutPanel, "mFlowLayoutPanel");
            this.mFlowLayoutPanel.Controls.Add(this.mSimpleButtonAccept);
            this.mFlowLayoutPanel.Controls.Add(this.mSimpleButtonCancel);
            this.mFlowLayoutPanel.Controls.Add(this.mSimpleButtonOk);
            this.mFlowLayoutPanel.Name = "mFlowLayoutPanel";
            // 
            // ConfigDialogControl
            // 
            this.Controls.Add(this.mFlowLayoutPanel);
            this.Name = "ConfigDialogControl";
            resources.ApplyResources(this, "$this");
            this.mFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public void ShowHideAcceptButton(bool showHide)
        {
            mSimpleButtonAccept.Visible = showHide;
        }
    }
}
