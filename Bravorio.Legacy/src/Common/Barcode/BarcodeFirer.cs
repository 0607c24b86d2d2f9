/*
 * Holds a firer code as two clamped numbers and keeps one eight-digit string in digitStrings in
 * step with them. Each constructor and each real change through Legalisation or FirerId rebuilds
 * that string and calls OnBarcodeChanged. SetValues works the other way: the base fills
 * digitStrings, and the two numbers are read back from it.
 */
using System.Collections;

namespace Bravorio.Legacy.Common.Barcode
{
    /// <summary>
    /// The firer information of a shooter: one code of the digit 8, the legalisation digit and
    /// the six-digit firer number (the firer id 1000000 * legalisation + number of the target
    /// system).
    /// </summary>
    public class BarcodeFirer : BarcodeSimple
    {
        private int legalisation;
        private int firerId;

        public BarcodeFirer(Dictionary.Dictionary7 dictionary, string identifier, bool isSystem)
            : base(dictionary, identifier, isSystem)
        {
            UpdateDigitStrings();
        }

        public BarcodeFirer(Dictionary.Dictionary7 dictionary, string identifier, string parentIdentifier)
            : base(dictionary, identifier, parentIdentifier)
        {
            UpdateDigitStrings();
        }

        public int Legalisation
        {
            get { return legalisation; }
            set
            {
                // The check compares the unclamped value, so setting 12 while the digit is 9 still
                // rebuilds the string and calls OnBarcodeChanged, though the digit stays 9.
                if (legalisation != value)
                {
                    // Example: -3 becomes 0 and 12 becomes 9, so the digit is always one
                    // character.
                    legalisation = System.Math.Max(0, System.Math.Min(9, value));
                    UpdateDigitStrings();
                }
            }
        }

        public int FirerId
        {
            get { return firerId; }
            set
            {
                if (firerId != value)
                {
                    // Clamping to 0..999999 makes the six-digit format always write exactly six
                    // digits; 1234567 becomes 999999.
                    firerId = System.Math.Max(0, System.Math.Min(999999, value));
                    UpdateDigitStrings();
                }
            }
        }

        public override void SetValues(ArrayList values)
        {
            base.SetValues(values);
            // Only an eight-character first string is read. Example: "83012345" gives legalisation
            // 3 and firerId 12345. Other lengths leave both fields as they were. The fields are
            // set directly, so nothing is rebuilt and OnBarcodeChanged is not called here.
            // int.Parse throws on non-digits.
            if (digitStrings != null && digitStrings.Length > 0 && digitStrings[0].Length == 8)
            {
                legalisation = int.Parse(digitStrings[0].Substring(1, 1));
                firerId = int.Parse(digitStrings[0].Substring(2));
            }
        }

        public override int ImageIndex()
        {
            return (IsSystem) ? IMAGE_SYSTEM_SETTING : IMAGE_CUSTOMER_SETTING;
        }

        public override object Clone()
        {
            // The copy is never a system barcode. Its constructor first builds the string from 0
            // and 0, and the two setters below rebuild it with the copied values.
            BarcodeFirer b = new BarcodeFirer(dictionary, identifier, false) { shortName = shortName, comment = comment };
            b.Legalisation = legalisation;
            b.FirerId = firerId;
            return b;
        }

        private void UpdateDigitStrings()
        {
            // Example: legalisation 3 and firerId 12345 give "83012345". Zero-padding keeps the
            // length at 8, the length SetValues requires.
            digitStrings = new string[] { string.Format("8{0}{1:000000}", legalisation, firerId) };
            OnBarcodeChanged();
        }
    }
}
