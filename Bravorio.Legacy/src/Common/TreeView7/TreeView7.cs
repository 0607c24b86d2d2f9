/*
 * Wraps a WinForms TreeView so that it mirrors a tree of ITreeNode model objects, with each
 * TreeNode's Tag holding its model object. Setting Root builds the display, and UpdateSubTree
 * reconciles the existing nodes with the model's current children, either for the whole tree or
 * for one branch. Selection, drag, click and label-edit events are forwarded to the control's own
 * subscribers, with the model object taken from the Tag where it applies. When HideRoot is set,
 * the root node is never shown and its children sit at the top level instead.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.TreeView7
{
	/// <summary>
	/// Summary description for treeView7.
	/// </summary>
	public class TreeView7 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds the model root in its Tag; with hideRoot set it is never added to treeView, and
		/// its children live in treeView.Nodes.
		/// </summary>
		private System.Windows.Forms.TreeNode root = null;
		private bool hideRoot = false;
		private System.Windows.Forms.TreeView treeView;
		private System.ComponentModel.Container components = null;

		public event TreeViewEventHandler AfterSelect = null;
		public event ItemDragEventHandler ItemDrag = null;
		public event NodeLabelEditEventHandler AfterLableEdit = null;
		public event NodeLabelEditEventHandler BeforeLableEdit = null;

		public TreeView7()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Control Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Size = new System.Drawing.Size(216, 256);
			this.treeView.TabIndex = 0;
			this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
			this.treeView.DoubleClick += new System.EventHandler(this.treeView_DoubleClick);
			this.treeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_AfterLabelEdit);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
			this.treeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView_BeforeLabelEdit);
			this.treeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_ItemDrag);
			this.treeView.Click += new System.EventHandler(this.treeView_Click);
			// 
			// TreeView7
			// 
			this.Controls.Add(this.treeView);
			this.Name = "TreeView7";
			this.Size = new System.Drawing.Size(216, 256);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeView7_DragEnter);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Matches display children to model children by reference, in order. Example: display
		/// [A,B,C] and model [B,C]: B is moved to 0, giving [B,A,C]; C is moved to 1, giving
		/// [B,C,A]; the trim then removes A. Text is set only when a node is created.
		/// </summary>
		void UpdateSubTree(System.Windows.Forms.TreeNode parent)
		{
			System.Windows.Forms.TreeNodeCollection nodes = parent.Nodes;
			if (hideRoot && (parent == root))
			{
				nodes = treeView.Nodes;
			}

			ITreeNodeIcon treeNodeIcon = parent.Tag as ITreeNodeIcon;
			if (treeNodeIcon != null)
			{
				parent.ImageIndex = treeNodeIcon.ImageIndex();
				parent.SelectedImageIndex = treeNodeIcon.SelectedImageIndex();
			}

			// Every Tag reached here must be an ITreeNode, or this cast throws.
			int newChildCount = ((ITreeNode)parent.Tag).ChildCount();
			for (int i=0; i<newChildCount; i++)
			{
				ITreeNode iTreeNode = ((ITreeNode)parent.Tag).ChildAt(i);
				if (i >= nodes.Count)
				{
					System.Windows.Forms.TreeNode newTreeNode = new System.Windows.Forms.TreeNode(iTreeNode.ToString());
					newTreeNode.Tag = iTreeNode;
					nodes.Add(newTreeNode);
				}
				else if (iTreeNode != nodes[i].Tag)
				{
					int index=i;
					// The search only looks forward, because positions before i already match.
					while (index != nodes.Count && iTreeNode != nodes[index].Tag)
					{
						index++;
					}

					if (index != nodes.Count && iTreeNode == nodes[index].Tag)
					{
                        System.Windows.Forms.TreeNode changeTreeNode = nodes[index];
						changeTreeNode.Tag = iTreeNode;
						nodes.RemoveAt(index);
						nodes.Insert(i, changeTreeNode);
					}
					else
					{
						// Insertion
						System.Windows.Forms.TreeNode insertTreeNode = new System.Windows.Forms.TreeNode(iTreeNode.ToString());
						insertTreeNode.Tag = iTreeNode;
						nodes.Insert(i, insertTreeNode);
					}
				}
			}

			// Drops any display nodes beyond the model's child count.
			while (nodes.Count > newChildCount)
			{
				nodes.RemoveAt(nodes.Count-1);
			}

			// Recurses into every child, so nodes that were kept are reconciled too.
			for (int j=0; j<nodes.Count; j++)
			{
                System.Windows.Forms.TreeNode cNode = nodes[j];
				UpdateSubTree(cNode);
			}
		}

		[Browsable(false)]
		public ITreeNode Root
		{
			get { return (root == null) ? null : (ITreeNode)root.Tag; }
			// HideRoot is read only here, so it must be set before Root; changing it later does
			// not move the nodes that already exist.
			set
			{
				if (root != null)
				{
					treeView.Nodes.Clear();
				}

				root = null;

				if (value != null)
				{
					root = new System.Windows.Forms.TreeNode(value.ToString());
					root.Tag = value;
					if (!HideRoot)
					{
						treeView.Nodes.Add(root);
					}			
					UpdateSubTree(root);
				}
			}
		}

		[Browsable(false)]
		public ITreeNode SelectedNode
		{
			get { return (treeView.SelectedNode != null) ? treeView.SelectedNode.Tag as ITreeNode : null; }
			set
			{
				System.Windows.Forms.TreeNode selectedTreeNode = null;
				if (value != null)
				{
					// Finds the display node by reference; if the model object is not shown, the
					// selection is cleared.
					selectedTreeNode = findTreeNode(value);
				}

				treeView.SelectedNode = selectedTreeNode;
			}
		}

		public bool HideRoot
		{
            get { return hideRoot; }
			set { hideRoot = value; }
		}

		public bool HideSelection
		{
			get { return treeView.HideSelection; }
			set { treeView.HideSelection = value; }
		}

		public ImageList ImageList
		{
			get { return treeView.ImageList; }
			set { treeView.ImageList = value; }
		}

		/// <summary>
		/// Model objects of the top-level nodes; with a hidden root these are the root's children.
		/// </summary>
		public ArrayList Nodes
		{
			get
			{
				ArrayList returnValue = new ArrayList();

				for (int i=0; i<treeView.Nodes.Count; i++)
				{
					returnValue.Add(treeView.Nodes[i].Tag);
				}

				return returnValue;
			}
		}

		/// <summary>
		/// Re-syncs the whole tree and then scrolls the previous selection back into view.
		/// </summary>
		public void Requery()
		{
			System.Windows.Forms.TreeNode selected=treeView.SelectedNode;

			if (root == null)
			{
				return;
			}

			UpdateSubTree(root);
			treeView.Refresh();

            try
            {
                // If nothing was selected, selected is null and the resulting exception is caught
                // and ignored.
                selected.EnsureVisible();
            }
            catch (Exception)
            {
            }
		}

		/// <summary>
		/// Depth-first search by reference that returns the first match, or null.
		/// </summary>
		private System.Windows.Forms.TreeNode findTreeNodeRec(System.Windows.Forms.TreeNode parent, ITreeNode iTreeNode)
		{
			System.Windows.Forms.TreeNodeCollection nodes=parent.Nodes;
			if (hideRoot && (parent == root))
			{
				nodes = treeView.Nodes;
			}

			System.Windows.Forms.TreeNode result=null;
			if (parent.Tag == iTreeNode)
			{
				return parent;
			}
			for (int i=0; (result==null) && (i<nodes.Count); i++)
			{
				result = findTreeNodeRec(nodes[i], iTreeNode);
			}

			return result;
		}

		private System.Windows.Forms.TreeNode findTreeNode(ITreeNode iTreeNode)
		{
			return findTreeNodeRec(root, iTreeNode);
		}

		/// <summary>
		/// Rebuilds only the branch under the given model object; if that object is not displayed,
		/// nothing happens.
		/// </summary>
		public void Requery(ITreeNode iTreeNode)
		{
			if (iTreeNode != null)
			{
				System.Windows.Forms.TreeNode foundTreeNode = findTreeNode(iTreeNode);
				if (foundTreeNode != null)
				{
					UpdateSubTree(foundTreeNode);
					treeView.Refresh();
				}
			}
		}

		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (AfterSelect != null)
			{
				AfterSelect(sender, e);
			}
		}

		private void treeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			if ((ItemDrag != null) && (e.Item is System.Windows.Forms.TreeNode))
			{
				// Replaces the TreeNode with its model object, so listeners receive the ITreeNode.
				ItemDrag(sender, new System.Windows.Forms.ItemDragEventArgs(e.Button, ((System.Windows.Forms.TreeNode)e.Item).Tag));
			}
		}

		public ITreeNode GetNodeAt(Point p)
		{
			System.Windows.Forms.TreeNode treeNode = treeView.GetNodeAt(p);
			if (treeNode != null)
			{
				return (ITreeNode)treeNode.Tag;
			}

			return null;
		}

		private void TreeView7_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		/// <summary>
		/// Re-raises the inner tree's drag and click events as this control's own events.
		/// </summary>
		new private void treeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			this.OnDragEnter(e);
		}

		new private void treeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			this.OnDragDrop(e);
		}

		new private void treeView_Click(object sender, System.EventArgs e)
		{
			this.OnClick(e);
		}

		new private void treeView_DoubleClick(object sender, System.EventArgs e)
		{
			this.OnDoubleClick(e);
		}

		private void treeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// A null or empty label cancels the edit, and the model is left unchanged.
			if ((e.Label != null) && (e.Label.Length > 0))
			{
				System.Windows.Forms.TreeNode selectedNode = e.Node;
				ITreeNode selectedITreeNode = (ITreeNode)selectedNode.Tag;
				// The model is renamed first, and the node text is then read back from the model's
				// ToString, so the display shows whatever name the model kept.
				selectedITreeNode.SetName(e.Label);
				if (AfterLableEdit != null)
				{
					AfterLableEdit(sender, e);
				}
				selectedNode.Text = selectedITreeNode.ToString();
			}
			else
			{
				e.CancelEdit = true;
			}
		}

		public override bool AllowDrop
		{
			get { return treeView.AllowDrop; }
			set { treeView.AllowDrop = value; }
		}
		
		public bool LableEdit
		{
			get { return treeView.LabelEdit; }
			set { treeView.LabelEdit = value; }
		}

		public void EnsureVisible(ITreeNode iTreeNode)
		{
			System.Windows.Forms.TreeNode selectedTreeNode = findTreeNode(iTreeNode);
			if (selectedTreeNode != null)
			{
				selectedTreeNode.EnsureVisible();
			}
		}

		public void BeginEdit(ITreeNode iTreeNode)
		{
			System.Windows.Forms.TreeNode selectedTreeNode = findTreeNode(iTreeNode);
			// Editing starts only when label editing is enabled on the inner tree.
			if ((selectedTreeNode != null) && treeView.LabelEdit)
			{
				selectedTreeNode.BeginEdit();
			}
		}

		/// <summary>
		/// Changes only the displayed text, not the model, and raises AfterLableEdit with a null
		/// Label.
		/// </summary>
		public void SetTreeNodeText(ITreeNode iTreeNode, string text)
		{
			System.Windows.Forms.TreeNode selectedTreeNode = findTreeNode(iTreeNode);
			if (selectedTreeNode != null)
			{
				selectedTreeNode.Text = text;
				if (AfterLableEdit != null)
				{
					AfterLableEdit(this, new NodeLabelEditEventArgs(selectedTreeNode));
				}
			}
		}

		private void treeView_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			if (BeforeLableEdit != null)
			{
				BeforeLableEdit(sender, e);
			}
		}
	}
}
