/*
 * Keeps its code as the first entry of the base's digitStrings array. BarcodeString reads that
 * entry and replaces it, then calls OnBarcodeChanged. Clone gives a non-system copy with its own
 * array.
 */
using System.Collections;

namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// A barcode of one digit string that is given as it is.
    /// </summary>
    public class BarcodeSimple : Barcode
    {
        public BarcodeSimple(Dictionary.Dictionary7 dictionary, string identifier)
            : base(dictionary, identifier)
        {
        }

        public BarcodeSimple(Dictionary.Dictionary7 dictionary, string identifier, bool isSystem)
            : base(dictionary, identifier, isSystem)
        {
        }

        public BarcodeSimple(Dictionary.Dictionary7 dictionary, string identifier, string parentIdentifier)
            : base(dictionary, identifier, parentIdentifier)
        {
        }

        /// <summary>
        /// The digits of the code, without the check digits.
        /// </summary>
        public string BarcodeString
        {
            // A null or empty array reads as an empty string rather than failing.
            get { return (digitStrings != null && digitStrings.Length > 0) ? digitStrings[0] : string.Empty; }
            set
            {
                // The whole array is replaced by one element, so any further entries are dropped.
                // A null value is stored as is and read back as null.
                digitStrings = new string[] { value };
                OnBarcodeChanged();
            }
        }

        public override int ImageIndex()
        {
            return (IsSystem) ? IMAGE_SYSTEM_SETTING : IMAGE_CUSTOMER_SETTING;
        }

        public override object Clone()
        {
            BarcodeSimple b = new BarcodeSimple(dictionary, identifier) { shortName = shortName, isSystem = false, comment = comment };
            // The array is cloned, so later edits to entries of one barcode do not reach the
            // other. The ?. keeps a null array null.
            b.digitStrings = (string[])digitStrings?.Clone();
            return b;
        }
    }
}
