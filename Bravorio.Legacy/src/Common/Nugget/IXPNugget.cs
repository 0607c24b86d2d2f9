namespace Bravorio.Legacy.Common.Nugget
{
    /// <summary>
    /// A nugget stored through XPO (XpoNugget).
    /// </summary>
    public interface IXPNugget : INugget
    {
    }
}
