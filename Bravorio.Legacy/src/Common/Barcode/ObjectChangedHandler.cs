namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// Raised with the object that has changed.
    /// </summary>
    public delegate void ObjectChangedHandler(object sender);
}
