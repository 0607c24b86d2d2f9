/*
 * Base class of BarcodeTreeNode; its two private properties are visible to no other type.
 */
namespace Bravorio.Legacy.Common.SystemBarcodes
{
    public class IBarcodeTreeNode
    {
        private string Indetifier { get; set; }
        private string Name { get; set; }
    }
}
