/*
 * Finds the next barcode after the current tree node whose name, comment or digit string contains
 * the typed text, ignoring case, and selects it in the library's tree. The dialog keeps
 * currentNode between searches, so each search continues from the last hit and wraps past the end
 * of the depth-first list. Labels come from the dictionary through updateLanguage.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Barcode;


using log4net;

using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.BarcodeLibrary
{
	public class SearchDialoge : Form
	{
		private System.Windows.Forms.Button buttonSearchNext;
		private System.Windows.Forms.Button buttonCancel;
		
		
		Dictionary7 dictionary;

		private System.ComponentModel.Container components = null;
		
		protected BarcodeLibrary barcodeLibrary;
		private System.Windows.Forms.TextBox textBoxSearchText;
		private System.Windows.Forms.Label labelSearchText;
		protected ITreeNode currentNode;

		/// <summary>
		/// Replaces the designer's fixed captions with dictionary entries; it is public, so an open
		/// dialog can be relabelled.
		/// </summary>
		public void updateLanguage()
		{
			
			labelSearchText.Text = dictionary["SEARCH_TEXT"];
			buttonSearchNext.Text = dictionary["SEARCH"];
			buttonCancel.Text = dictionary["CANCEL"];
			
			this.Text = dictionary["SEARCH_DIALOGE"];
		}

		public SearchDialoge(BarcodeLibrary barcodeLibrary, ITreeNode currentNode, Dictionary7 dictionary)
		{
			this.barcodeLibrary = barcodeLibrary;
			this.currentNode = currentNode;
			this.dictionary = dictionary;
			// The controls must exist before updateLanguage sets their text.
			InitializeComponent();
			updateLanguage();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clears the library's reference to this dialog whether or not disposing is true.
			barcodeLibrary.SearchDialoge = null;
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialoge));
			this.textBoxSearchText = new System.Windows.Forms.TextBox();
			this.labelSearchText = new System.Windows.Forms.Label();
			this.buttonSearchNext = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxSearchText
			// 
			this.textBoxSearchText.Location = new System.Drawing.Point(0, 16);
			this.textBoxSearchText.Name = "textBoxSearchText";
			this.textBoxSearchText.Size = new System.Drawing.Size(224, 20);
			this.textBoxSearchText.TabIndex = 1;
			this.textBoxSearchText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSearchText_KeyPress);
			// 
			// labelSearchText
			// 
			this.labelSearchText.Location = new System.Drawing.Point(0, 0);
			this.labelSearchText.Name = "labelSearchText";
			this.labelSearchText.Size = new System.Drawing.Size(80, 16);
			this.labelSearchText.TabIndex = 0;
			this.labelSearchText.Text = "Suchtext:";
			// 
			// buttonSearchNext
			// 
			this.buttonSearchNext.Location = new System.Drawing.Point(0, 48);
			this.buttonSearchNext.Name = "buttonSearchNext";
			this.buttonSearchNext.Size = new System.Drawing.Size(104, 24);
			this.buttonSearchNext.TabIndex = 2;
			this.buttonSearchNext.Text = "Weitersuchen";
			this.buttonSearchNext.Click += new System.EventHandler(this.buttonSearchNext_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(128, 48);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(96, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Abbrechen";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// SearchDialoge
			// 
			this.AcceptButton = this.buttonSearchNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(224, 77);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSearchNext);
			this.Controls.Add(this.labelSearchText);
			this.Controls.Add(this.textBoxSearchText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SearchDialoge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Suchen Dialog";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Hides instead of closing, so the form keeps its text and currentNode for the next
			// search.
			this.Hide();
		}

		private void buttonSearchNext_Click(object sender, System.EventArgs e)
		{
			if (textBoxSearchText.Text.Length > 0)
			{
				ArrayList deepFirstList = barcodeLibrary.BarcodeModel.DeepFirstList;
				if (deepFirstList.Count > 0)
				{
					String upperCaseSearchText = textBoxSearchText.Text.ToUpper();
					if (currentNode == null || !deepFirstList.Contains(currentNode))
					{
						currentNode = (ITreeNode)deepFirstList[0];
					}
					int startIndex = deepFirstList.IndexOf(currentNode);
					bool found = false;
					// The scan starts one past the current node and wraps modulo Count. It stops
					// at a match or on returning to startIndex, so the current node itself is
					// never tested. With Count 5 and startIndex 3, i runs 4, 0, 1, 2.
					for (int i = (startIndex + 1) % deepFirstList.Count; !found && i != startIndex; i = (i + 1) % deepFirstList.Count)
					{
						ITreeNode node = (ITreeNode)deepFirstList[i];
						if (node is Barcode)
						{
							Barcode barcode = (Barcode)node;
							if (barcode.Name.ToUpper().IndexOf(upperCaseSearchText) >= 0)
							{
								found = true;
							}
							if (barcode.Comment.ToUpper().IndexOf(upperCaseSearchText) >= 0)
							{
								found = true;
							}
							if (barcode.DigitString.ToUpper().IndexOf(upperCaseSearchText) >= 0)
							{
								found = true;
							}
						}
						if (found)
						{
							currentNode = node;
						}
					}
					// With no match, currentNode is unchanged and is simply revealed again.
					barcodeLibrary.BarcodeTree.EnsureVisible(currentNode);
					barcodeLibrary.BarcodeTree.SelectedNode = currentNode;
				}
			}
		}

		private void textBoxSearchText_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// 13 is the carriage return sent by the Enter key.
			if (e.KeyChar == 13)
			{
				buttonSearchNext_Click(null, null);
			}
		}
		
		

	}
}
