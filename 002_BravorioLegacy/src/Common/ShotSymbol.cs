namespace Bravorio.Legacy.Common
{
    /// <summary>
    /// Symbol, mit dem ein Schuss auf der Scheibe gezeichnet wird
    /// </summary>
    public enum ShotSymbol
    {
        Automatic,
        Circle,
        Cross,
        ThinCross
    }
}
