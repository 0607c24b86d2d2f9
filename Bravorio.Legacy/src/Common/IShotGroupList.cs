namespace Bravorio.Legacy.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// The shot groups of one shooter.
    /// </summary>
    public interface IShotGroupList : IList<IShotGroup>
    {
        IShotGroup LastShotGroup { get; }
    }
}
