using System;

namespace Bravorio.Legacy.Common.Nugget
{
    /// <summary>
    /// An XPO object that XpoObjectSaver saves, keyed by its object id.
    /// </summary>
    public interface IXpoObject
    {
        Guid Oid { get; }
    }
}
