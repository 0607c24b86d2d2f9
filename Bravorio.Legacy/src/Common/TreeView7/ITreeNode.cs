namespace Bravorio.Legacy.Common
{
	/// <summary>
	/// A node of the tree that TreeView7 shows: its children, its parent and its name.
	/// </summary>
	public interface ITreeNode
	{
		void AddChild(ITreeNode child, int index);
		ITreeNode ChildAt(int index);
		int ChildCount();
		ITreeNode GetParent();
		void SetParent(ITreeNode parent);
		void ForceParent(ITreeNode parent);
		void RemoveChild(int index);
		void RemoveChild(ITreeNode child);
		void SetName(string name);
	}
}
