namespace Bravorio.Legacy.Common.Interleave2of5
{
    /// <summary>
    /// Something that draws its Interleaved 2 of 5 codes, shown under a name.
    /// </summary>
    public interface IInterleave2of5Code : Drawable.IDrawable
    {
        string NameInterleave2of5Code { get; }
    }
}
