/*
 * Stores its digits as given, like its base, and differs from it only in the image it picks and in
 * a Clone that keeps its own type.
 */
namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// A practice program kept in the target system, called by the digits of its code.
    /// </summary>
    public class BarcodePractice : BarcodeSimple
    {
        public BarcodePractice(Dictionary.Dictionary7 dictionary, string identifier)
            : base(dictionary, identifier)
        {
        }

        public BarcodePractice(Dictionary.Dictionary7 dictionary, string identifier, string parentIdentifier)
            : base(dictionary, identifier, parentIdentifier)
        {
        }

        public override int ImageIndex()
        {
            return (IsSystem) ? IMAGE_SYSTEM_PROGRAM : IMAGE_CUSTOMER_PROGRAM;
        }

        public override object Clone()
        {
            // The copy is always non-system. Cloning the array means replacing an entry in one
            // barcode does not show in the other, and a null array stays null.
            BarcodePractice b = new BarcodePractice(dictionary, identifier) { shortName = shortName, isSystem = false, comment = comment };
            b.digitStrings = (string[])digitStrings?.Clone();
            return b;
        }
    }
}
