/*
 * Exposes a read-only NewTreeNodeIcon, the same member ITreeListInformer declares.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Tree
{
	public interface ITreeNodeIconOwner
	{
		NewTreeNodeIcon DocumentStatusIcon
		{
			get ;
		}
	}
}
