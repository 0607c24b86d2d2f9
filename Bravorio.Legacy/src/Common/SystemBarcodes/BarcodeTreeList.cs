/*
 * Subclasses the DevExpress TreeList. The constructor runs the designer setup and then prepares a
 * CSV parser and an empty node list. parsedContent is set to null and checked at once, so the
 * constructor returns before the loop that would pass each row to BarcodeFactory.
 */
using DevExpress.XtraTreeList;
using Bravorio.Legacy.Common.Parser;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.SystemBarcodes
{
    public class BarcodeTreeList : TreeList
    {
        private System.ComponentModel.IContainer components;
        public BarcodeTreeList()
        {
            InitializeComponent();

            SimpleCsvParser csvParser = new SimpleCsvParser();
            string[][] parsedContent = null;
            List<IBarcodeTreeNode> barcodeNodes = new List<IBarcodeTreeNode>();
            if (parsedContent == null)
                return;

            foreach (string[] dataRow in parsedContent)
            {
                BarcodeFactory.CreateBarcode(dataRow);
            }     
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not create components, so this null check keeps disposal
            // from failing.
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
            this.SuspendLayout();
            // 
            // BarcodeTreeList
            // 
            this.Name = "BarcodeTreeList";
            this.Size = new System.Drawing.Size(394, 418);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
