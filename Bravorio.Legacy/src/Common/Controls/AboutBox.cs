#region Using Directives

using System;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using DevExpress.XtraEditors;
using Bravorio.Legacy.Common.Controls.Properties;

#endregion

namespace Bravorio.Legacy.Common.Controls
{
	public class AboutBox : DevExpress.XtraEditors.XtraForm
	{
	  #region Members
    /// <summary>
    /// Shared form built on the first read of Instance and reused on every later read.
    /// </summary>
    private static AboutBox sIntance;

    private System.Windows.Forms.LinkLabel mLinkLabel;
    private DevExpress.XtraEditors.SimpleButton okButton;
    private System.Windows.Forms.PictureBox mLogoPictureBox;
    private DevExpress.XtraEditors.LabelControl mLabelProductName;
    private DevExpress.XtraEditors.LabelControl mLabelVersion;
    private DevExpress.XtraEditors.LabelControl mLabelCopyright;
    private DevExpress.XtraEditors.LabelControl mLabelRightsReserved;
    private System.Windows.Forms.TextBox mTextBoxDescription;
    private System.Windows.Forms.PictureBox mPictureBoxApplicationIcon;

    private System.ComponentModel.IContainer components;
	  #endregion

    #region Constructors
    public AboutBox(ProductInfo productInfo)
    {
      InitializeComponent();
      // Runs after InitializeComponent because it writes into controls that InitializeComponent
      // creates.
      SetProductInfo(productInfo);
    }
    #endregion

    #region Public methods

    public static AboutBox Instance
    {
      get
      {
        if (sIntance == null)
        {
          sIntance = new AboutBox(ProductInfo.Instance);
        }
        return sIntance;
      }
    }

    public void SetProductInfo(ProductInfo productInfo)
    {
      mPictureBoxApplicationIcon.Image = productInfo.ApplicationIcon.ToBitmap();
			this.Text = this.Text + " " + productInfo.ApplicationName;
      mLabelProductName.Text = productInfo.ApplicationName;
      mLabelVersion.Text = string.Format("Version {0}", productInfo.ApplicationVersion);
      mLabelCopyright.Text = productInfo.Copyright;

      mTextBoxDescription.Text = GetDescriptionText();
    }
    #endregion
    #region Private methods
    /// <summary>
    /// Lists each loaded assembly whose name starts with "Bravorio." as "Name, vVersion", skipping
    /// satellite ".resources" assemblies. The list is sorted with the default string comparer. The
    /// header ends with ": \r\n" and each entry is prefixed with "\r\n", so a blank line separates
    /// the header from the first entry. With no matching assembly, only the header is returned.
    /// </summary>
    private static string GetDescriptionText()
    {
      Assembly[] appStuff = AppDomain.CurrentDomain.GetAssemblies();
      System.Collections.Generic.List<string> assemblyStrings = new System.Collections.Generic.List<string>();
      AssemblyName assemblyName = null;

      foreach (Assembly x in appStuff)
      {

        assemblyName = x.GetName();
        if ((assemblyName.Name.StartsWith("Bravorio.")) && (!assemblyName.Name.EndsWith(".resources")))
        {
          assemblyStrings.Add(String.Format("{0}, v{1}", assemblyName.Name, assemblyName.Version));
        }
      }

      assemblyStrings.Sort();

      string descriptionText = String.Format("{0}{1}", Resources.Caption_LoadedModules, ": \r\n");

      foreach (string s in assemblyStrings)
      {
        descriptionText = String.Format("{0}\r\n{1}", descriptionText, s);
      }

      return descriptionText;
    }
    #endregion
    #region Event handling
    private void mLinkLabel_LinkClicked(object sender,
      System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Any exception from starting the link, of any type, is caught and reported with the link
        // label's text.
        VisitLink();
      }
      catch
      {
        XtraMessageBox.Show(string.Format(Resources.Message_WrongLink, mLinkLabel.Text));
      }
    }

    private void VisitLink()
    {
      // Change the color of the link text by setting LinkVisited
      // to true.
      mLinkLabel.LinkVisited = true;

      // Hands the fixed address to the shell, which opens it in the default handler.
      Process.Start("http://www.vendor.example");
    }

    private void okButton_Click(object sender, System.EventArgs e)
    {
      // Hiding keeps the form alive, so the cached Instance stays usable.
      Hide();
    }
    #endregion
    #region Class implementation
    #region IDisposable
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
      this.mLinkLabel = new System.Windows.Forms.LinkLabel();
      this.okButton = new DevExpress.XtraEditors.SimpleButton();
      this.mLogoPictureBox = new System.Windows.Forms.PictureBox();
      this.mLabelProductName = new DevExpress.XtraEditors.LabelControl();
      this.mLabelVersion = new DevExpress.XtraEditors.LabelControl();
      this.mLabelCopyright = new DevExpress.XtraEditors.LabelControl();
      this.mLabelRightsReserved = new DevExpress.XtraEditors.LabelControl();
      this.mTextBoxDescription = new System.Windows.Forms.TextBox();
      this.mPictureBoxApplicationIcon = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.mLogoPictureBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxApplicationIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // mLinkLabel
      // 
      resources.ApplyResources(this.mLinkLabel, "mLinkLabel");
      this.mLinkLabel.BackColor = System.Drawing.Color.Transparent;
      this.mLinkLabel.Name = "mLinkLabel";
      this.mLinkLabel.TabStop = true;
      this.mLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkLabel_LinkClicked);
      // 
      // okButton
      // 
      resources.ApplyResources(this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Name = "okButton";
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // mLogoPictureBox
      // 
      resources.ApplyResources(this.mLogoPictureBox, "mLogoPictureBox");
      this.mLogoPictureBox.BackColor = System.Drawing.Color.White;
      this.mLogoPictureBox.Image = global::Bravorio.Legacy.Common.Controls.Properties.Resources.HelpLogo;
      this.mLogoPictureBox.Name = "mLogoPictureBox";
      this.mLogoPictureBox.TabStop = false;
      // 
      // mLabelProductName
      // 
      resources.ApplyResources(this.mLabelProductName, "mLabelProductName");
      this.mLabelProductName.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLabelProductName.Appearance.BackColor")));
      this.mLabelProductName.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("mLabelProductName.Appearance.DisabledImage")));
      this.mLabelProductName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLabelProductName.Appearance.Font")));
      this.mLabelProductName.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mLabelProductName.Appearance.GradientMode")));
      this.mLabelProductName.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("mLabelProductName.Appearance.HoverImage")));
      this.mLabelProductName.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mLabelProductName.Appearance.Image")));
      this.mLabelProductName.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("mLabelProductName.Appearance.PressedImage")));
      this.mLabelProductName.Name = "mLabelProductName";
      // 
      // mLabelVersion
      // 
      resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
      this.mLabelVersion.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLabelVersion.Appearance.BackColor")));
      this.mLabelVersion.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("mLabelVersion.Appearance.DisabledImage")));
      this.mLabelVersion.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLabelVersion.Appearance.Font")));
      this.mLabelVersion.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mLabelVersion.Appearance.GradientMode")));
      this.mLabelVersion.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("mLabelVersion.Appearance.HoverImage")));
      this.mLabelVersion.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mLabelVersion.Appearance.Image")));
      this.mLabelVersion.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("mLabelVersion.Appearance.PressedImage")));
      this.mLabelVersion.MaximumSize = new System.Drawing.Size(0, 17);
      this.mLabelVersion.Name = "mLabelVersion";
      // 
      // mLabelCopyright
      // 
      resources.ApplyResources(this.mLabelCopyright, "mLabelCopyright");
      this.mLabelCopyright.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLabelCopyright.Appearance.BackColor")));
      this.mLabelCopyright.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("mLabelCopyright.Appearance.DisabledImage")));
      this.mLabelCopyright.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLabelCopyright.Appearance.Font")));
      this.mLabelCopyright.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mLabelCopyright.Appearance.GradientMode")));
      this.mLabelCopyright.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("mLabelCopyright.Appearance.HoverImage")));
      this.mLabelCopyright.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mLabelCopyright.Appearance.Image")));
      this.mLabelCopyright.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("mLabelCopyright.Appearance.PressedImage")));
      this.mLabelCopyright.MaximumSize = new System.Drawing.Size(0, 17);
      this.mLabelCopyright.Name = "mLabelCopyright";
      // 
      // mLabelRightsReserved
      // 
      resources.ApplyResources(this.mLabelRightsReserved, "mLabelRightsReserved");
      this.mLabelRightsReserved.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mLabelRightsReserved.Appearance.BackColor")));
      this.mLabelRightsReserved.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("mLabelRightsReserved.Appearance.DisabledImage")));
      this.mLabelRightsReserved.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("mLabelRightsReserved.Appearance.Font")));
      this.mLabelRightsReserved.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mLabelRightsReserved.Appearance.GradientMode")));
      this.mLabelRightsReserved.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("mLabelRightsReserved.Appearance.HoverImage")));
      this.mLabelRightsReserved.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mLabelRightsReserved.Appearance.Image")));
      this.mLabelRightsReserved.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("mLabelRightsReserved.Appearance.PressedImage")));
      this.mLabelRightsReserved.MaximumSize = new System.Drawing.Size(0, 17);
      this.mLabelRightsReserved.Name = "mLabelRightsReserved";
      // 
      // mTextBoxDescription
      // 
      this.mTextBoxDescription.AcceptsReturn = true;
      this.mTextBoxDescription.AcceptsTab = true;
      resources.ApplyResources(this.mTextBoxDescription, "mTextBoxDescription");
      this.mTextBoxDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
      this.mTextBoxDescription.Name = "mTextBoxDescription";
      this.mTextBoxDescription.ReadOnly = true;
      this.mTextBoxDescription.TabStop = false;
      // 
      // mPictureBoxApplicationIcon
      // 
      resources.ApplyResources(this.mPictureBoxApplicationIcon, "mPictureBoxApplicationIcon");
      this.mPictureBoxApplicationIcon.Name = "mPictureBoxApplicationIcon";
      this.mPictureBoxApplicationIcon.TabStop = false;
      // 
      // AboutBox
      // 
      resources.ApplyResources(this, "$this");
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("AboutBox.Appearance.BackColor")));
      this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("AboutBox.Appearance.GradientMode")));
      this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("AboutBox.Appearance.Image")));
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mPictureBoxApplicationIcon);
      this.Controls.Add(this.mTextBoxDescription);
      this.Controls.Add(this.mLabelRightsReserved);
      this.Controls.Add(this.mLabelCopyright);
      this.Controls.Add(this.mLabelVersion);
      this.Controls.Add(this.mLabelProductName);
      this.Controls.Add(this.mLogoPictureBox);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.mLinkLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AboutBox";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      ((System.ComponentModel.ISupportInitialize)(this.mLogoPictureBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxApplicationIcon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    #endregion
	}
}
