using System.Windows.Forms;


namespace Bravorio.BarcodeLibrary.Forms
{
    partial class SettingsDialog
    {
        /// <summary>
        /// Defaultwert des Formulardesigners.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows-Formulardesigner generierter Code

        /// <summary>
        /// Erforderliche Designermethode - diese Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.mLabelLanguage = new System.Windows.Forms.Label();
            this.mComboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.mLabelSystemFilter = new System.Windows.Forms.Label();
            this.mLabelLocationBravorioData = new System.Windows.Forms.Label();
            this.mTextBoxPath = new System.Windows.Forms.TextBox();
            this.mButtonFileBrowser = new System.Windows.Forms.Button();
            this.mComboBoxSystem = new System.Windows.Forms.ComboBox();
            this.mComboBoxSoftwareVersion = new System.Windows.Forms.ComboBox();
            this.mButtonOk = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mPanelButtons = new System.Windows.Forms.Panel();
            this.mPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLabelLanguage
            // 
            this.mLabelLanguage.AutoSize = true;
            this.mLabelLanguage.Location = new System.Drawing.Point(11, 19);
            this.mLabelLanguage.Name = "mLabelLanguage";
            this.mLabelLanguage.Size = new System.Drawing.Size(50, 13);
            this.mLabelLanguage.TabIndex = 0;
            this.mLabelLanguage.Text = "Sprache:";
            // 
            // mComboBoxLanguage
            // 
            this.mComboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxLanguage.FormattingEnabled = true;
            this.mComboBoxLanguage.Location = new System.Drawing.Point(92, 16);
            this.mComboBoxLanguage.Name = "mComboBoxLanguage";
            this.mComboBoxLanguage.Size = new System.Drawing.Size(161, 21);
            this.mComboBoxLanguage.TabIndex = 1;
            // 
            // mLabelSystemFilter
            // 
            this.mLabelSystemFilter.AutoSize = true;
            this.mLabelSystemFilter.Location = new System.Drawing.Point(11, 77);
            this.mLabelSystemFilter.Name = "mLabelSystemFilter";
            this.mLabelSystemFilter.Size = new System.Drawing.Size(44, 13);
            this.mLabelSystemFilter.TabIndex = 2;
            this.mLabelSystemFilter.Text = "System:";
            // 
            // mLabelLocationBravorioData
            // 
            this.mLabelLocationBravorioData.AutoSize = true;
            this.mLabelLocationBravorioData.Location = new System.Drawing.Point(11, 165);
            this.mLabelLocationBravorioData.Name = "mLabelLocationBravorioData";
            this.mLabelLocationBravorioData.Size = new System.Drawing.Size(109, 13);
            this.mLabelLocationBravorioData.TabIndex = 6;
            this.mLabelLocationBravorioData.Text = "Location of BravorioData:";
            // 
            // mTextBoxPath
            // 
            this.mTextBoxPath.Location = new System.Drawing.Point(11, 188);
            this.mTextBoxPath.Name = "mTextBoxPath";
            this.mTextBoxPath.ReadOnly = true;
            this.mTextBoxPath.Size = new System.Drawing.Size(242, 20);
            this.mTextBoxPath.TabIndex = 7;
            // 
            // mButtonFileBrowser
            // 
            this.mButtonFileBrowser.Image = global::Bravorio.BarcodeLibrary.Properties.Resources.FolderView;
            this.mButtonFileBrowser.Location = new System.Drawing.Point(262, 187);
            this.mButtonFileBrowser.Name = "mButtonFileBrowser";
            this.mButtonFileBrowser.Size = new System.Drawing.Size(23, 23);
            this.mButtonFileBrowser.TabIndex = 8;
            this.mButtonFileBrowser.UseVisualStyleBackColor = true;
            this.mButtonFileBrowser.Click += new System.EventHandler(this.mButtonFileBrowser_Click);
            // 
            // mComboBoxSystem
            // 
            this.mComboBoxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxSystem.FormattingEnabled = true;
            this.mComboBoxSystem.Location = new System.Drawing.Point(92, 73);
            this.mComboBoxSystem.Name = "mComboBoxSystem";
            this.mComboBoxSystem.Size = new System.Drawing.Size(161, 21);
            this.mComboBoxSystem.TabIndex = 3;
            this.mComboBoxSystem.SelectedIndexChanged += new System.EventHandler(this.mComboBoxSystem_SelectedIndexChanged);
            // 
            // mComboBoxSoftwareVersion
            // 
            this.mComboBoxSoftwareVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxSoftwareVersion.FormattingEnabled = true;
            this.mComboBoxSoftwareVersion.Location = new System.Drawing.Point(92, 105);
            this.mComboBoxSoftwareVersion.Name = "mComboBoxSoftwareVersion";
            this.mComboBoxSoftwareVersion.Size = new System.Drawing.Size(161, 21);
            this.mComboBoxSoftwareVersion.TabIndex = 5;
            // 
            // mButtonOk
            // 
            this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOk.Location = new System.Drawing.Point(92, 10);
            this.mButtonOk.Name = "mButtonOk";
            this.mButtonOk.Size = new System.Drawing.Size(94, 24);
            this.mButtonOk.TabIndex = 0;
            this.mButtonOk.Text = "OK";
            this.mButtonOk.UseVisualStyleBackColor = true;
            this.mButtonOk.Click += new System.EventHandler(this.mButtonOk_Click);
            // 
            // mButtonCancel
            // 
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Location = new System.Drawing.Point(192, 10);
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.Size = new System.Drawing.Size(94, 24);
            this.mButtonCancel.TabIndex = 1;
            this.mButtonCancel.Text = "Cancel";
            this.mButtonCancel.UseVisualStyleBackColor = true;
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.Controls.Add(this.mButtonOk);
            this.mPanelButtons.Controls.Add(this.mButtonCancel);
            this.mPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mPanelButtons.Location = new System.Drawing.Point(0, 262);
            this.mPanelButtons.Name = "mPanelButtons";
            this.mPanelButtons.Size = new System.Drawing.Size(297, 46);
            this.mPanelButtons.TabIndex = 9;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.mButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.ClientSize = new System.Drawing.Size(297, 308);
            this.Controls.Add(this.mPanelButtons);
            this.Controls.Add(this.mComboBoxSoftwareVersion);
            this.Controls.Add(this.mComboBoxSystem);
            this.Controls.Add(this.mButtonFileBrowser);
            this.Controls.Add(this.mTextBoxPath);
            this.Controls.Add(this.mLabelLocationBravorioData);
            this.Controls.Add(this.mLabelSystemFilter);
            this.Controls.Add(this.mComboBoxLanguage);
            this.Controls.Add(this.mLabelLanguage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SettingsDialog";
            this.mPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mLabelLanguage;
        private System.Windows.Forms.ComboBox mComboBoxLanguage;
        private System.Windows.Forms.Label mLabelSystemFilter;
        private System.Windows.Forms.Label mLabelLocationBravorioData;
        private System.Windows.Forms.TextBox mTextBoxPath;
        private System.Windows.Forms.Button mButtonFileBrowser;
        private System.Windows.Forms.ComboBox mComboBoxSystem;
        private System.Windows.Forms.ComboBox mComboBoxSoftwareVersion;
        private Button mButtonOk;
        private Button mButtonCancel;
        private Panel mPanelButtons;
    }
}
