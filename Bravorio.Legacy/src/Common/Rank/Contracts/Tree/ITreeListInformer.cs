/*
 * Supplies a tree node's status icon and raises events when its progress, name, node, children or
 * icon change.
 */
using System;

using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Tree 
{
	public interface	ITreeListInformer
	{
		NewTreeNodeIcon DocumentStatusIcon {get;}

		event EventHandler ProgressStatusChanged;
		event EventHandler NameChanged;
		event EventHandler NodeChanged;
		event EventHandler ChildrenChanged;
		event EventHandler IconChanged;

		void				OnChildrenChanged();
		void				OnIconChanged();
	}
}
