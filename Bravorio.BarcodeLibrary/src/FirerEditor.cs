/*
 * Shows a BarcodeFirer's name, legalisation digit and firer number in a small modal form, and
 * copies the edited values back to that object only when OK is clicked. The Barcode setter fills
 * the controls and moves the BarcodeChanged subscription from the old object to the new one. Every
 * change the bound object reports is passed on as FirerChanged, and Dispose drops the
 * subscription. The full constructor stores the dictionary, builds the controls, binds the barcode
 * and then translates the texts, in that order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Zusammenfassung für FirerEditor.
    /// </summary>
    public class FirerEditor : Form
    {
        private System.Windows.Forms.TextBox textBoxName;


        /// <summary>
        /// Raised with the currently bound BarcodeFirer each time that object reports a change
        /// through BarcodeChanged.
        /// </summary>
        public event ObjectChangedHandler FirerChanged;

        private BarcodeFirer barcode;
        /// <summary>
        /// The dictionary is stored before InitializeComponent and updateLanguage runs last,
        /// because updateLanguage reads it. Barcode is set only after the controls exist, because
        /// its setter writes into them.
        /// </summary>
        public FirerEditor(BarcodeFirer barcode, Dictionary7 dictionary)
        {
            this.dictionary = dictionary;
            InitializeComponent();

            this.Barcode = barcode;

            updateLanguage();
        }

        /// <summary>
        /// Leaves dictionary and Barcode null and skips updateLanguage, so the designer's built-in
        /// German texts stay in place.
        /// </summary>
        public FirerEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name text box has no label, so only the two labels, the buttons and the caption are
        /// translated.
        /// </summary>
        private void updateLanguage()
        {
            this.labelLegalisation.Text = dictionary["LEGALISATION"];
            this.labelFirerNumber.Text = dictionary["FIRER_NUMBER"];

            this.buttonOk.Text = dictionary["BUTTON_OK"];
            this.buttonCancel.Text = dictionary["CANCEL"];

            this.Text = dictionary["FIRER_INFO"];
        }

        private Dictionary7 dictionary;
        private System.Windows.Forms.NumericUpDown numericUpDownLegalisation;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.NumericUpDown numericUpDownFirerId;
        private System.Windows.Forms.Label labelLegalisation;
        private System.Windows.Forms.Label labelFirerNumber;
        private System.Windows.Forms.ToolTip mToolTip;
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
                if (disposing && barcode != null)
                {
                    barcode.BarcodeChanged -= new ObjectChangedHandler(BarcodeChanged);
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirerEditor));
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.numericUpDownLegalisation = new System.Windows.Forms.NumericUpDown();
            this.labelLegalisation = new System.Windows.Forms.Label();
            this.numericUpDownFirerId = new System.Windows.Forms.NumericUpDown();
            this.labelFirerNumber = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegalisation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirerId)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(0, 0);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(190, 20);
            this.textBoxName.TabIndex = 0;

            // 
            // numericUpDownLegalisation
            // 
            this.numericUpDownLegalisation.Location = new System.Drawing.Point(0, 40);
            this.numericUpDownLegalisation.Maximum = new System.Decimal(new int[] {
                                                                                      9,
                                                                                      0,
                                                                                      0,
                                                                                      0});
            this.numericUpDownLegalisation.Name = "numericUpDownLegalisation";
            this.numericUpDownLegalisation.Size = new System.Drawing.Size(72, 20);
            this.numericUpDownLegalisation.TabIndex = 1;
            this.mToolTip.SetToolTip(this.numericUpDownLegalisation, "0..9");
            // 
            // labelLegalisation
            // 
            this.labelLegalisation.Location = new System.Drawing.Point(0, 24);
            this.labelLegalisation.Name = "labelLegalisation";
            this.labelLegalisation.Size = new System.Drawing.Size(72, 16);
            this.labelLegalisation.TabIndex = 2;
            this.labelLegalisation.Text = "Legalisierung";
            // 
            // numericUpDownFirerId
            // 
            this.numericUpDownFirerId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownFirerId.Location = new System.Drawing.Point(72, 40);
            this.numericUpDownFirerId.Maximum = new System.Decimal(new int[] {
                                                                                 999999,
                                                                                 0,
                                                                                 0,
                                                                                 0});
            this.numericUpDownFirerId.Name = "numericUpDownFirerId";
            this.numericUpDownFirerId.Size = new System.Drawing.Size(114, 20);
            this.numericUpDownFirerId.TabIndex = 3;
            this.mToolTip.SetToolTip(this.numericUpDownFirerId, "0..999'999");
            // 
            // labelFirerNumber
            // 
            this.labelFirerNumber.Location = new System.Drawing.Point(72, 24);
            this.labelFirerNumber.Name = "labelFirerNumber";
            this.labelFirerNumber.Size = new System.Drawing.Size(112, 16);
            this.labelFirerNumber.TabIndex = 4;
            this.labelFirerNumber.Text = "Schützennummer";
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(8, 74);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "Ok";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(106, 74);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // FirerEditor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(186, 101);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.labelFirerNumber);
            this.Controls.Add(this.numericUpDownFirerId);
            this.Controls.Add(this.labelLegalisation);
            this.Controls.Add(this.numericUpDownLegalisation);
            this.Controls.Add(this.textBoxName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(192, 128);
            this.Name = "FirerEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schützen-Info";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLegalisation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirerId)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The null check stops the form from invoking the event when nothing has subscribed to it.
        /// </summary>
        public void OnFirerChanged()
        {
            if (FirerChanged != null)
                FirerChanged(Barcode);
        }

        private void BarcodeChanged(object sender)
        {
            OnFirerChanged();            
        }

        public BarcodeFirer Barcode
        {
            get
            {
                return barcode;
            }
            set 
            {
                // Assigning the object that is already bound does nothing, so the controls are not
                // reloaded.
                if (barcode != value)
                {
                    // Removing with a new delegate works because delegates with the same target
                    // and method compare equal.
                    if (barcode != null)
                        barcode.BarcodeChanged -= new ObjectChangedHandler(BarcodeChanged);

                    barcode = value;
                    if (barcode != null)
                    {
                        textBoxName.Text = barcode.Name;
                        // NumericUpDown throws ArgumentOutOfRangeException outside
                        // Minimum..Maximum, so Legalisation must be 0..9 and FirerId must be
                        // 0..999999 here.
                        numericUpDownLegalisation.Value = barcode.Legalisation;
                        numericUpDownFirerId.Value = barcode.FirerId;

                        // Subscribing after the controls are filled keeps this load from being
                        // reported as a change.
                        barcode.BarcodeChanged += new ObjectChangedHandler(BarcodeChanged);
                    }
                }
            }
        }

        /// <summary>
        /// buttonOk carries DialogResult.OK, so the form closes after this handler runs. Cancel
        /// never writes anything back. The casts lose nothing because DecimalPlaces is left at 0.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            barcode.Identifier = textBoxName.Text;
            
            barcode.Legalisation = (int)numericUpDownLegalisation.Value;
            barcode.FirerId = (int)numericUpDownFirerId.Value;
        }
    }
}
