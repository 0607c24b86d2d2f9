/*
 * CreateBarcode returns null for every data row.
 */
namespace Bravorio.Legacy.Common.SystemBarcodes
{
    public class BarcodeFactory
    {
        public static IBarcodeTreeNode CreateBarcode(string[] dataRow)
        {
            return null;
        }
    }
}
