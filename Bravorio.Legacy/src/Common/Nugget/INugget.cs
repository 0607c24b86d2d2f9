namespace Bravorio.Legacy.Common.Nugget
{
    /// <summary>
    /// A named node whose full name runs along its parents.
    /// </summary>
    public interface INugget : INode, INamed
    {
        string FullName { get; }
    }
}
