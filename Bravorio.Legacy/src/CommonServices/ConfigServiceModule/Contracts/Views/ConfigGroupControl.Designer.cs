using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views
{
	public class ConfigGroupControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region private memmbers
		private IConfigBaseEditor mEditor;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#region constructor

		public ConfigGroupControl()
		{
			InitializeComponent();
		}

		public ConfigGroupControl(IConfigBaseEditor baseEditor) : this()
		{
			mEditor = baseEditor;

			mLabelControlName.Text = mEditor.Caption;
			if (mEditor.Icon != null)
				mPictureBoxIcon.Image = mEditor.Icon.ToBitmap();
			this.Controls.Add(mEditor.Editor);
			mEditor.Editor.Location = new System.Drawing.Point(mPictureBoxIcon.Left + 20, mPanelControl.Bottom + 5);
			this.Height = mPanelControl.Bottom + 5 + (mEditor.Editor).Height;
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
			if (disposing && mEditor != null)
				this.Controls.Remove(mEditor.Editor);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigGroupControl));
			this.mLabelControlName = new DevExpress.XtraEditors.LabelControl();
			this.mPanelControl = new DevExpress.XtraEditors.PanelControl();
			this.mPictureBoxIcon = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.mPanelControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBoxIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// mLabelControlName
			// 
			resources.ApplyResources(this.mLabelControlName, "mLabelControlName");
			this.mLabelControlName.Name = "mLabelControlName";
			// 
			// mPanelControl
			// 
			resources.ApplyResources(this.mPanelControl, "mPanelControl");
			this.mPanelControl.Name = "mPanelControl";
			// 
			// mPictureBoxIcon
			// 
			resources.ApplyResources(this.mPictureBoxIcon, "mPictureBoxIcon");
			this.mPictureBoxIcon.Name = "mPictureBoxIcon";
			this.mPictureBoxIcon.TabStop = false;
			// 
			// ConfigGroupControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mLabelControlName);
			this.Controls.Add(this.mPictureBoxIcon);
			this.Controls.Add(this.mPanelControl);
			this.Name = "ConfigGroupControl";
			((System.ComponentModel.ISupportInitialize)(this.mPanelControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBoxIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region private members
		private DevExpress.XtraEditors.LabelControl mLabelControlName;
		private DevExpress.XtraEditors.PanelControl mPanelControl;
		private PictureBox mPictureBoxIcon;
		#endregion
	}
}
