namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  partial class SBContentGroupEditorControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBContentGroupEditorControl));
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
      // SBContentGroupEditorControl
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.mSimpleButtonShotSettings);
      this.Controls.Add(this.mLabelControlDescription);
      this.Name = "SBContentGroupEditorControl";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.LabelControl mLabelControlDescription;
    private DevExpress.XtraEditors.SimpleButton mSimpleButtonShotSettings;
  }
}
