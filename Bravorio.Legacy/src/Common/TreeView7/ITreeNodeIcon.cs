namespace Bravorio.Legacy.Common
{
	/// <summary>
	/// The image list indexes a tree node shows, unselected and selected.
	/// </summary>
	public interface ITreeNodeIcon
	{
		int ImageIndex();
		int SelectedImageIndex();
	}
}
