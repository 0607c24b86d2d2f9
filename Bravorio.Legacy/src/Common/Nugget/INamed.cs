namespace Bravorio.Legacy.Common.Nugget
{
    /// <summary>
    /// Something with a name shown to the user.
    /// </summary>
    public interface INamed
    {
        string Name { get; }
    }
}
