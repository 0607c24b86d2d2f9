using System;

namespace Bravorio.Legacy.Common.Nugget
{
    /// <summary>
    /// A node of the data tree, identified by its Guid.
    /// </summary>
    public interface INode
    {
        Guid UniqueIdentifier { get; }
    }
}
