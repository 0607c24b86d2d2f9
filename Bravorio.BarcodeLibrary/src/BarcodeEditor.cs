/*
 * Edits a cloned working copy of a BarcodeCustomer, so changes stay local until OK copies them
 * back into the original with TransferDataTo and raises BarcodeChanged with the original. Header
 * controls write into the working copy as their values change. The working copy's own
 * BarcodeChanged event triggers UpdateGroups. UpdateGroups keeps a pool of GroupEditor controls
 * sized to how many fit across the footer, binds each to a group offset by the scroll bar value,
 * and resizes the footer and barcode view. Load, resize and scrolling call that same rebuild
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Target;


namespace Bravorio.BarcodeLibrary {
  public class BarcodeEditor : System.Windows.Forms.Form {
    /// <summary>
    /// Horizontal pitch in pixels of one group editor slot; UpdateGroups divides the footer width
    /// by it to get how many editors fit side by side.
    /// </summary>
    public const int GROUP_EDITOR_WIDTH = 128;

    // Fields
    private BarcodeCustomer barcodeOriginal;
    /// <summary>
    /// Clone of barcodeOriginal that every control edits; the original changes only when OK
    /// transfers this copy's data back.
    /// </summary>
    private BarcodeCustomer barcodeWorkingCopy;
    private Dictionary7 dictionary;
    private Target7Container targetContainer;
    /// <summary>
    /// Pool of GroupEditor controls currently in panel_Footer, where entry i shows the group at
    /// index i plus the scroll bar value.
    /// </summary>
    private ArrayList groupEditors = new ArrayList();
    private NumericUpDown numericUpDownLegalisation;
    private TextBox textBoxName;
    private NumericUpDown numericUpDownExternalNumber;
    private HScrollBar hScrollBar1;
    private ComboBox comboBoxMode;
    private Button buttonOk;
    private Button buttonCancel;
    private Button buttonInsert;
    private Button buttonDelete;
    private Panel panel_Footer;
    private Panel panel_Header;
    private BarcodeControl barcodeControl1;
    private Label labelMode;
    private Label labelLegalisation;
    private Label labelName;
    private Label labelExternalNumber;
    private ToolTip mToolTip;
    private TextBox mTextBoxShortName;
    private Label mLabelShortName;
    private System.ComponentModel.IContainer components;

    // Events
    public event ObjectChangedHandler BarcodeChanged;

    // Methods
    public BarcodeEditor() {
      InitializeComponent();
      updateLanguage();
    }

    /// <summary>
    /// The dictionary is stored before updateLanguage runs because every label text is looked up in
    /// it. The mode list is filled before the barcode is assigned so that comboBoxMode.Text can
    /// select the barcode's mode.
    /// </summary>
    public BarcodeEditor(Target7Container targetContainer, BarcodeCustomer barcodeOriginal, Dictionary7 dictionary) {
      this.targetContainer = targetContainer;
      this.dictionary = dictionary;
      InitializeComponent();
      this.updateLanguage();
      this.barcodeControl1.TargetContainer = targetContainer;
      ArrayList modes = targetContainer.GetModes();
      this.comboBoxMode.Items.Clear();

      for (int i = 0; i < modes.Count; ++i) {
        if (!((Mode7)modes[i]).Deprecated) {
          comboBoxMode.Items.Add(modes[i]);
        }
      }

      BarcodeCustomer = barcodeOriginal;
    }

    private void BarcodeChangedLocal(object barcode) {
      this.UpdateGroups();
    }

    public BarcodeCustomer BarcodeCustomer {
      get {
        return this.barcodeWorkingCopy; 
      }
      set {
        // Detaches from the previous working copy first, so an old copy no longer triggers
        // UpdateGroups on this form.
        if (this.barcodeWorkingCopy != null) {
          this.barcodeControl1.Barcode = null;
          this.barcodeWorkingCopy.BarcodeChanged -= new ObjectChangedHandler(BarcodeChangedLocal);
        }
        
        this.barcodeOriginal = value;
        if (this.barcodeOriginal != null) {
          this.barcodeWorkingCopy = (BarcodeCustomer)this.barcodeOriginal.Clone();
          this.textBoxName.Text = this.barcodeWorkingCopy.Identifier;
          this.mTextBoxShortName.Text = this.barcodeWorkingCopy.ShortName;
          this.comboBoxMode.Text = this.barcodeWorkingCopy.Mode.ToString();
          // Legalisation must lie in 0..9 and ExternalNumber in 0..999, the ranges set in
          // InitializeComponent, or the NumericUpDown Value setter throws.
          this.numericUpDownLegalisation.Value = this.barcodeWorkingCopy.Legalisation;
          this.numericUpDownExternalNumber.Value = this.barcodeWorkingCopy.ExternalNumber;
          this.barcodeControl1.Barcode = (Barcode)this.barcodeWorkingCopy;
          // Subscribes only after the controls are filled, so loading values does not trigger a
          // group rebuild.
          this.barcodeWorkingCopy.BarcodeChanged += new ObjectChangedHandler(this.BarcodeChangedLocal);
        }
      }
    }
    
    public void UpdateGroups() {
      // Single-target barcodes get shorter editors (114 px) without the target picture; others get
      // 176 px.
      bool isThirdBarSingleTarget = barcodeWorkingCopy.NumberOfTargets == 1;
      int groupEditorHeight = isThirdBarSingleTarget ? 114 : 176;

      // Example: a footer width of 688 gives 688 / 128 = 5 editors, then capped at the number of
      // groups.
      int groupDisplayCount = this.panel_Footer.Width / GROUP_EDITOR_WIDTH;

      if (groupDisplayCount > barcodeWorkingCopy.NumberOfGroups)
        groupDisplayCount = barcodeWorkingCopy.NumberOfGroups;

      // Editors are added, or trimmed from the end, until the pool size equals the display count.
      while (groupEditors.Count < groupDisplayCount) {
        GroupEditor groupEditor = new GroupEditor(dictionary, null);
        groupEditors.Add(groupEditor);
        panel_Footer.Controls.Add(groupEditor);
      }

      while (groupEditors.Count > groupDisplayCount) {
        GroupEditor groupEditor = (GroupEditor)groupEditors[groupEditors.Count - 1];
        groupEditors.Remove(groupEditor);
        panel_Footer.Controls.Remove(groupEditor);
      }

      for (int i = 0; i < groupDisplayCount; ++i) {
        PracticeGroup practiceGroup = null;
        GroupEditor groupEditor = (GroupEditor)groupEditors[i];
        // Example: with 8 groups, 5 editors and a scroll value of 3, the editors show groups 3 to
        // 7.
        if (i + hScrollBar1.Value < barcodeWorkingCopy.NumberOfGroups) {
          practiceGroup = barcodeWorkingCopy.GetPracticeGroup(i + hScrollBar1.Value);
        }
        groupEditor.PracticeGroup = practiceGroup;
        groupEditor.Visible = i < barcodeWorkingCopy.NumberOfGroups;
        groupEditor.Location = new System.Drawing.Point(8 + i * GROUP_EDITOR_WIDTH, 0);
        groupEditor.Name = "groupEditor" + i.ToString();
        groupEditor.Size = new System.Drawing.Size(129, groupEditorHeight);
        groupEditor.TabIndex = 20 + i;
        groupEditor.TargetPictureVisible = !isThirdBarSingleTarget;
      }
      // Footer height is 40 px for the button row plus the editor height, plus the scroll bar
      // height when not all groups fit.
      this.panel_Footer.Height = 40 + groupEditorHeight;
      this.hScrollBar1.Visible = false;
      
      if (barcodeWorkingCopy.NumberOfGroups > groupDisplayCount) {
        this.panel_Footer.Height += this.hScrollBar1.Height;
        this.hScrollBar1.Visible = true;
        // With Maximum = groups - 1 and LargeChange = shown count, the highest value a user can
        // scroll to is Maximum - LargeChange + 1. For 8 groups and 5 shown that is 7 - 5 + 1 = 3,
        // the last full page.
        this.hScrollBar1.Maximum = barcodeWorkingCopy.NumberOfGroups - 1;
        this.hScrollBar1.LargeChange = groupDisplayCount;
      }
      
      // Pulls the offset back after a delete or a widening so the last page is full; Math.Max
      // keeps it at 0 when every group fits. Setting Value re-enters UpdateGroups through
      // ValueChanged, and on that pass this test is false.
      if (hScrollBar1.Value > barcodeWorkingCopy.NumberOfGroups - groupDisplayCount) {
        int hScrollBarValue = barcodeWorkingCopy.NumberOfGroups - groupDisplayCount;
        hScrollBarValue = Math.Max(0, hScrollBarValue);
        hScrollBar1.Value = hScrollBarValue;
      }
      // The barcode view takes up the space between its top and the footer's new top.
      this.barcodeControl1.Height = this.panel_Footer.Top - this.barcodeControl1.Top;
      this.barcodeControl1.Refresh();
    }

    private void updateLanguage() {
      if (dictionary == null) {
        return;
      }
      this.labelName.Text = dictionary["NAME"] + ":";
      this.mLabelShortName.Text = dictionary["SHORT_NAME"] + ":";
      this.labelMode.Text = dictionary["MODE"] + ":";
      this.labelLegalisation.Text = dictionary["LEGALISATION"] + ":";
      this.labelExternalNumber.Text = dictionary["EXTERNAL_NUMBER"] + ":";
      this.buttonOk.Text = dictionary["BUTTON_OK"];
      this.buttonCancel.Text = dictionary["CANCEL"];
      this.buttonInsert.Text = String.Format("{0} {1}", dictionary["INSERT"], dictionary["GROUP"]);
      this.buttonDelete.Text = String.Format("{0} {1}", dictionary["DELETE"], dictionary["GROUP"]);
      this.Text =  dictionary["BARCODE_EDITOR"];
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (this.components != null) {
          this.components.Dispose();
        }
        // Unsubscribes so the working copy's event no longer holds a reference to this disposed
        // form.
        if (this.barcodeWorkingCopy != null) {
          this.barcodeWorkingCopy.BarcodeChanged -= new ObjectChangedHandler(BarcodeChangedLocal);
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeEditor));
      this.labelMode = new System.Windows.Forms.Label();
      this.labelLegalisation = new System.Windows.Forms.Label();
      this.numericUpDownLegalisation = new System.Windows.Forms.NumericUpDown();
      this.textBoxName = new System.Windows.Forms.TextBox();
      this.labelName = new System.Windows.Forms.Label();
      this.numericUpDownExternalNumber = new System.Windows.Forms.NumericUpDown();
      this.labelExternalNumber = new System.Windows.Forms.Label();
      this.comboBoxMode = new System.Windows.Forms.ComboBox();
      this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonInsert = new System.Windows.Forms.Button();
      this.buttonDelete = new System.Windows.Forms.Button();
      this.panel_Footer = new System.Windows.Forms.Panel();
      this.panel_Header = new System.Windows.Forms.Panel();
      this.mTextBoxShortName = new System.Windows.Forms.TextBox();
      this.mLabelShortName = new System.Windows.Forms.Label();
      this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.barcodeControl1 = new Bravorio.Legacy.Common.Barcode.BarcodeControl();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegalisation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExternalNumber)).BeginInit();
      this.panel_Footer.SuspendLayout();
      this.panel_Header.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelMode
      // 
      this.labelMode.Location = new System.Drawing.Point(270, 0);
      this.labelMode.Name = "labelMode";
      this.labelMode.Size = new System.Drawing.Size(96, 16);
      this.labelMode.TabIndex = 2;
      this.labelMode.Text = "Modus:";
      // 
      // labelLegalisation
      // 
      this.labelLegalisation.Location = new System.Drawing.Point(406, 0);
      this.labelLegalisation.Name = "labelLegalisation";
      this.labelLegalisation.Size = new System.Drawing.Size(80, 16);
      this.labelLegalisation.TabIndex = 4;
      this.labelLegalisation.Text = "Legalisierung:";
      // 
      // numericUpDownLegalisation
      // 
      this.numericUpDownLegalisation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericUpDownLegalisation.Location = new System.Drawing.Point(406, 16);
      this.numericUpDownLegalisation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numericUpDownLegalisation.Name = "numericUpDownLegalisation";
      this.numericUpDownLegalisation.Size = new System.Drawing.Size(96, 23);
      this.numericUpDownLegalisation.TabIndex = 5;
      this.mToolTip.SetToolTip(this.numericUpDownLegalisation, "0..9");
      this.numericUpDownLegalisation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownLegalisation.ValueChanged += new System.EventHandler(this.numericUpDownLegalisation_ValueChanged);
      // 
      // textBoxName
      // 
      this.textBoxName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.textBoxName.Location = new System.Drawing.Point(0, 16);
      this.textBoxName.Name = "textBoxName";
      this.textBoxName.Size = new System.Drawing.Size(156, 23);
      this.textBoxName.TabIndex = 1;
      this.textBoxName.Text = "Name";
      this.textBoxName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyUp);
      this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxName_Validating);
      // 
      // labelName
      // 
      this.labelName.Location = new System.Drawing.Point(0, 0);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(96, 16);
      this.labelName.TabIndex = 0;
      this.labelName.Text = "Name:";
      // 
      // numericUpDownExternalNumber
      // 
      this.numericUpDownExternalNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericUpDownExternalNumber.Location = new System.Drawing.Point(502, 16);
      this.numericUpDownExternalNumber.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
      this.numericUpDownExternalNumber.Name = "numericUpDownExternalNumber";
      this.numericUpDownExternalNumber.Size = new System.Drawing.Size(88, 23);
      this.numericUpDownExternalNumber.TabIndex = 7;
      this.mToolTip.SetToolTip(this.numericUpDownExternalNumber, "0..999");
      this.numericUpDownExternalNumber.ValueChanged += new System.EventHandler(this.numericUpDownExternalNumber_ValueChanged);
      // 
      // labelExternalNumber
      // 
      this.labelExternalNumber.Location = new System.Drawing.Point(502, 0);
      this.labelExternalNumber.Name = "labelExternalNumber";
      this.labelExternalNumber.Size = new System.Drawing.Size(96, 16);
      this.labelExternalNumber.TabIndex = 6;
      this.labelExternalNumber.Text = "Externe Nummer:";
      // 
      // comboBoxMode
      // 
      this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.comboBoxMode.Location = new System.Drawing.Point(270, 16);
      this.comboBoxMode.MaxDropDownItems = 16;
      this.comboBoxMode.Name = "comboBoxMode";
      this.comboBoxMode.Size = new System.Drawing.Size(136, 23);
      this.comboBoxMode.TabIndex = 3;
      this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
      // 
      // hScrollBar1
      // 
      this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.hScrollBar1.LargeChange = 5;
      this.hScrollBar1.Location = new System.Drawing.Point(0, 136);
      this.hScrollBar1.Maximum = 5;
      this.hScrollBar1.Name = "hScrollBar1";
      this.hScrollBar1.Size = new System.Drawing.Size(688, 16);
      this.hScrollBar1.TabIndex = 0;
      this.hScrollBar1.Visible = false;
      this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
      // 
      // buttonOk
      // 
      this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOk.Location = new System.Drawing.Point(8, 160);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(75, 23);
      this.buttonOk.TabIndex = 1;
      this.buttonOk.Text = "Ok";
      this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(88, 160);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(75, 23);
      this.buttonCancel.TabIndex = 2;
      this.buttonCancel.Text = "Cancel";
      // 
      // buttonInsert
      // 
      this.buttonInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonInsert.Location = new System.Drawing.Point(464, 160);
      this.buttonInsert.Name = "buttonInsert";
      this.buttonInsert.Size = new System.Drawing.Size(104, 23);
      this.buttonInsert.TabIndex = 3;
      this.buttonInsert.Text = "Gruppe Einfügen";
      this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
      // 
      // buttonDelete
      // 
      this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonDelete.Location = new System.Drawing.Point(576, 160);
      this.buttonDelete.Name = "buttonDelete";
      this.buttonDelete.Size = new System.Drawing.Size(104, 23);
      this.buttonDelete.TabIndex = 4;
      this.buttonDelete.Text = "Gruppe löschen";
      this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
      // 
      // panel_Footer
      // 
      this.panel_Footer.Controls.Add(this.buttonOk);
      this.panel_Footer.Controls.Add(this.buttonCancel);
      this.panel_Footer.Controls.Add(this.buttonDelete);
      this.panel_Footer.Controls.Add(this.buttonInsert);
      this.panel_Footer.Controls.Add(this.hScrollBar1);
      this.panel_Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel_Footer.Location = new System.Drawing.Point(0, 325);
      this.panel_Footer.Name = "panel_Footer";
      this.panel_Footer.Size = new System.Drawing.Size(688, 192);
      this.panel_Footer.TabIndex = 1;
      // 
      // panel_Header
      // 
      this.panel_Header.Controls.Add(this.mTextBoxShortName);
      this.panel_Header.Controls.Add(this.mLabelShortName);
      this.panel_Header.Controls.Add(this.labelLegalisation);
      this.panel_Header.Controls.Add(this.numericUpDownLegalisation);
      this.panel_Header.Controls.Add(this.textBoxName);
      this.panel_Header.Controls.Add(this.labelName);
      this.panel_Header.Controls.Add(this.numericUpDownExternalNumber);
      this.panel_Header.Controls.Add(this.labelExternalNumber);
      this.panel_Header.Controls.Add(this.comboBoxMode);
      this.panel_Header.Controls.Add(this.labelMode);
      this.panel_Header.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel_Header.Location = new System.Drawing.Point(0, 0);
      this.panel_Header.Name = "panel_Header";
      this.panel_Header.Size = new System.Drawing.Size(688, 40);
      this.panel_Header.TabIndex = 0;
      this.panel_Header.TabStop = true;
      // 
      // mTextBoxShortName
      // 
      this.mTextBoxShortName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.mTextBoxShortName.Location = new System.Drawing.Point(156, 16);
      this.mTextBoxShortName.Name = "mTextBoxShortName";
      this.mTextBoxShortName.Size = new System.Drawing.Size(114, 23);
      this.mTextBoxShortName.TabIndex = 9;
      this.mTextBoxShortName.Text = "NAME";
      this.mTextBoxShortName.Validated += new System.EventHandler(this.mTextBoxShortName_Validated);
      // 
      // mLabelShortName
      // 
      this.mLabelShortName.Location = new System.Drawing.Point(156, 0);
      this.mLabelShortName.Name = "mLabelShortName";
      this.mLabelShortName.Size = new System.Drawing.Size(96, 16);
      this.mLabelShortName.TabIndex = 8;
      this.mLabelShortName.Text = "Kurz-Name:";
      // 
      // barcodeControl1
      // 
      this.barcodeControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.barcodeControl1.Barcode = null;
      this.barcodeControl1.EnableDigitString = true;
      this.barcodeControl1.Location = new System.Drawing.Point(0, 40);
      this.barcodeControl1.LockComment = false;
      this.barcodeControl1.Name = "barcodeControl1";
      this.barcodeControl1.Size = new System.Drawing.Size(688, 280);
      this.barcodeControl1.TabIndex = 0;
      this.barcodeControl1.TargetContainer = null;
      // 
      // BarcodeEditor
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(688, 517);
      this.Controls.Add(this.barcodeControl1);
      this.Controls.Add(this.panel_Header);
      this.Controls.Add(this.panel_Footer);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(696, 544);
      this.Name = "BarcodeEditor";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Barcode Editor";
      this.Load += new System.EventHandler(this.BarcodeEditor_Load);
      this.SizeChanged += new System.EventHandler(this.BarcodeEditor_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegalisation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownExternalNumber)).EndInit();
      this.panel_Footer.ResumeLayout(false);
      this.panel_Header.ResumeLayout(false);
      this.panel_Header.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Listeners receive the original, which already holds the confirmed data, never the working
    /// copy.
    /// </summary>
    public void OnBarcodeChanged() {
      if (this.BarcodeChanged != null) {
        BarcodeChanged(this.barcodeOriginal);
      }
    }

    private void BarcodeEditor_Load(object sender, EventArgs e) {
      this.UpdateGroups();
      // Insert stays disabled while the working copy reports that its maximum number of groups is
      // reached.
      this.buttonInsert.Enabled = !barcodeWorkingCopy.maxGroupsReached;
    }

    private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.barcodeWorkingCopy != null) {
        // The combo holds only Mode7 objects, so the selected item casts directly.
        this.barcodeWorkingCopy.Mode = (Mode7)this.comboBoxMode.SelectedItem;
      }
    }

    private void buttonInsert_Click(object sender, EventArgs e) {
      if (!barcodeWorkingCopy.maxGroupsReached) {
        barcodeWorkingCopy.CreateNewGroup();

        int hScrollBarValue = 0;
        // Scrolls so the new last group sits in the rightmost editor. Example: 6 groups and 5
        // editors give a value of 1. The count comes from the last layout.
        if (barcodeWorkingCopy.NumberOfGroups > groupEditors.Count) {
          hScrollBarValue = barcodeWorkingCopy.NumberOfGroups - groupEditors.Count;
        }
        hScrollBar1.Value = hScrollBarValue;
      }
      buttonInsert.Enabled = !barcodeWorkingCopy.maxGroupsReached;
    }

    private void buttonDelete_Click(object sender, EventArgs e) {
      barcodeWorkingCopy.DeleteLastGroup();
      // After a group is removed, Insert is re-enabled if the working copy is back under its
      // maximum.
      this.buttonInsert.Enabled = !barcodeWorkingCopy.maxGroupsReached;
    }

    private void buttonOk_Click(object sender, EventArgs e) {
      // buttonOk has DialogResult OK, so the form closes after this handler. The data is copied
      // before listeners are told.
      this.barcodeWorkingCopy.TransferDataTo(this.barcodeOriginal);
      this.OnBarcodeChanged();
    }

    private void hScrollBar1_ValueChanged(object sender, EventArgs e) {
      this.UpdateGroups();
    }

    private void BarcodeEditor_SizeChanged(object sender, EventArgs e) {
      this.UpdateGroups();
    }

    private void numericUpDownLegalisation_ValueChanged(object sender, EventArgs e) {
      // The control allows only whole numbers from 0 to 9, so the decimal-to-int cast keeps the
      // exact value.
      this.barcodeWorkingCopy.Legalisation = (int)this.numericUpDownLegalisation.Value;
      // I sacrifice performance for readability the following call updates the 
      // Interleave2of5 barcode when the legalisation changes
      this.barcodeControl1.RefreshInterleave2of5Control();
    }

    private void numericUpDownExternalNumber_ValueChanged(object sender, EventArgs e) {
      this.barcodeWorkingCopy.ExternalNumber = (int)this.numericUpDownExternalNumber.Value;
      // I sacrifice performance for readability the following call updates the 
      // Interleave2of5 barcode when the externalNumber changes
      this.barcodeControl1.RefreshInterleave2of5Control();
    }

    private void textBoxName_KeyUp(object sender, KeyEventArgs e) {
      // Copies the name on every key release so the preview follows typing; dots are removed only
      // later, in Validating.
      this.barcodeWorkingCopy.Identifier = this.textBoxName.Text;
      this.barcodeControl1.RefreshInterleave2of5Control();
    }

    private void mTextBoxShortName_Validated(object sender, System.EventArgs e) {
      string shortName = this.mTextBoxShortName.Text;
      // Example: "ABCDEF" becomes "ABCD"; shorter or empty text is stored unchanged.
      if(shortName.Length > 4) {
        shortName = shortName.Substring(0,4);
        this.mTextBoxShortName.Text = shortName;
      }
      this.barcodeWorkingCopy.ShortName = shortName;
    }

    private void textBoxName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      string newName = this.textBoxName.Text;
      // Removes every dot and pushes the cleaned name into the working copy. The event is not
      // cancelled, so focus still moves on after the message.
      if (newName.Contains(".")) {
        System.Windows.Forms.MessageBox.Show(Bravorio.BarcodeLibrary.Properties.Resources.Message_DotsNotAllowed, dictionary["INFO"], System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        newName = newName.Replace(".", "");
        this.textBoxName.Text = newName;
        this.barcodeWorkingCopy.Identifier = newName;
        this.barcodeControl1.RefreshInterleave2of5Control();
      }
    }
  }
}
