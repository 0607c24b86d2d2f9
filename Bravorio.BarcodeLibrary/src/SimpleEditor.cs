/*
 * Shows a BarcodeSimple's name and code string in a small modal form, and copies the edited values
 * back to that object only when OK is clicked. The Barcode setter fills the controls and moves the
 * BarcodeChanged subscription from the old object to the new one. Every change the bound object
 * reports is passed on as SimpleChanged, and Dispose drops the subscription.
 */
using System;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Editor of a simple barcode.
    /// </summary>
    public class SimpleEditor : Form
    {
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxBarcodeString;
        private System.Windows.Forms.Label labelBarcodeString;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// Raised with the currently bound BarcodeSimple each time that object reports a change
        /// through BarcodeChanged.
        /// </summary>
        public event ObjectChangedHandler SimpleChanged;

        /// <summary>
        /// The bound object; while it is set, this form holds one BarcodeChanged subscription on
        /// it, which the setter removes when another object is bound and Dispose removes at the
        /// end.
        /// </summary>
        private BarcodeSimple barcode;
        private Dictionary7 dictionary;

        public SimpleEditor(BarcodeSimple barcode, Dictionary7 dictionary)
        {
            // updateLanguage reads this field, so it is stored before that call.
            this.dictionary = dictionary;
            InitializeComponent();

            // The field starts null, so a null argument leaves both text boxes empty and
            // subscribes to nothing.
            this.Barcode = barcode;

            // Runs after InitializeComponent so the dictionary texts replace the designer
            // defaults; InternalProgramEditor later overwrites the title set here.
            updateLanguage();
        }

        private void updateLanguage()
        {
            this.labelBarcodeString.Text = dictionary["BARCODE"];

            this.buttonOk.Text = dictionary["BUTTON_OK"];
            this.buttonCancel.Text = dictionary["CANCEL"];

            // The title uses the same dictionary key as the label.
            this.Text = dictionary["BARCODE"];
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method, so the one added in the setter is dropped.
            if (disposing && barcode != null)
            {
                barcode.BarcodeChanged -= new ObjectChangedHandler(BarcodeChanged);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelBarcodeString = new System.Windows.Forms.Label();
            this.textBoxBarcodeString = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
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
            // labelBarcodeString
            // 
            this.labelBarcodeString.Location = new System.Drawing.Point(0, 24);
            this.labelBarcodeString.Name = "labelBarcodeString";
            this.labelBarcodeString.Size = new System.Drawing.Size(186, 16);
            this.labelBarcodeString.TabIndex = 1;
            this.labelBarcodeString.Text = "Strichcode";
            // 
            // textBoxBarcodeString
            // 
            this.textBoxBarcodeString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBarcodeString.Location = new System.Drawing.Point(0, 40);
            this.textBoxBarcodeString.Name = "textBoxBarcodeString";
            this.textBoxBarcodeString.Size = new System.Drawing.Size(190, 20);
            this.textBoxBarcodeString.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(8, 74);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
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
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Abbrechen";
            // 
            // SimpleEditor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(186, 101);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxBarcodeString);
            this.Controls.Add(this.labelBarcodeString);
            this.Controls.Add(this.textBoxName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(192, 128);
            this.Name = "SimpleEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Strichcode";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Sends the bound Barcode, not the sender of the original event.
        /// </summary>
        public void OnSimpleChanged()
        {
            if (SimpleChanged != null)
                SimpleChanged(Barcode);
        }

        private void BarcodeChanged(object sender)
        {
            OnSimpleChanged();
        }

        public BarcodeSimple Barcode
        {
            get
            {
                return barcode;
            }
            set
            {
                // Assigning a value equal to the bound one does nothing, so text typed into the
                // boxes is not overwritten.
                if (barcode != value)
                {
                    if (barcode != null)
                        barcode.BarcodeChanged -= new ObjectChangedHandler(BarcodeChanged);

                    barcode = value;
                    if (barcode != null)
                    {
                        textBoxName.Text = barcode.Name;
                        textBoxBarcodeString.Text = barcode.BarcodeString;

                        // Subscribing after the controls are filled keeps this load from being
                        // reported as a change.
                        barcode.BarcodeChanged += new ObjectChangedHandler(BarcodeChanged);
                    }
                }
            }
        }

        /// <summary>
        /// buttonOk carries DialogResult.OK, so the form closes after this handler runs. Cancel
        /// never writes anything back.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Every dot is removed after the message, so "Test.1" is saved as "Test1".
            if (textBoxName.Text.Contains("."))
            {
                MessageBox.Show(Properties.Resources.Message_DotsNotAllowed, dictionary["INFO"], MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxName.Text = textBoxName.Text.Replace(".", "");
            }
            // A changed name is written to Identifier, not Name; an unchanged one is not written
            // at all.
            if (textBoxName.Text != barcode.Name)
                barcode.Identifier = textBoxName.Text;
            // The code string is written on every OK, changed or not.
            barcode.BarcodeString = textBoxBarcodeString.Text;
        }
    }
}
