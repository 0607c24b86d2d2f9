/*
 * Shows the company logo and info text while BarcodeLibrary starts. The company is Poly when the
 * command line holds "poly" (the same test ProjectFileContainer makes later), else Bravorio; its
 * resources <Company>Logo and <Company>Info fill the form. BarcodeLibrary_Load hides and closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Borderless start picture of the barcode library.
    /// </summary>
    public class FormSplashScreen : Form
    {
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelInfo;

        public FormSplashScreen()
        {
            // The lines below write into pictureBoxLogo and labelInfo, which exist only after this
            // call.
            InitializeComponent();

            // The whole command line, executable path included, is lowercased and searched, so
            // "poly" anywhere in it, such as an argument "/POLY", picks Poly.
            string companyName = Environment.CommandLine.ToLower().Contains("poly") ? "Poly" : "Bravorio";
            // GetObject returns null for an unknown resource name, which leaves the picture empty
            // rather than throwing.
            pictureBoxLogo.Image = (Image)Properties.Resources.ResourceManager.GetObject(companyName + "Logo");
            labelInfo.Text = Properties.Resources.ResourceManager.GetString(companyName + "Info");
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(320, 120);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.Location = new System.Drawing.Point(0, 120);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(320, 60);
            this.labelInfo.TabIndex = 1;
            this.labelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormSplashScreen
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 180);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
