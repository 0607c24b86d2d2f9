/*
 * Models RCI command 0x6a, which carries a numeric barcode followed by a two-digit mod-97 check
 * value. Setting BarcodeWithoutCrc recomputes the check value, while setting BarcodeWithCrc splits
 * off the received one. Sending appends the barcode text after the base header, with parentheses
 * stripped and padded to an even length. Parsing reads that string back.
 */
using System;

namespace Bravorio.Legacy.Common.RciLayer
{
    public class RciBarcode : RciCommand
    {
        #region Private Fields

        public const int cCRC_MODULO = 97;

        private string mCRC;
        private string mBarcodeWithoutCRC;

        #endregion

        #region Static Methods

        /// <summary>
        /// Folds the digits left to right as a running decimal remainder mod 97, then returns 97
        /// minus (remainder × 100 mod 97) as two digits, so the result lies between 01 and 97.
        /// Example "12": the remainder goes 1, then 12; 1200 mod 97 is 36; 97 − 36 = 61, giving
        /// "61". Null or empty input gives an empty string.
        /// </summary>
        public static string GetCRC(string value)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                int crc = 0;
                for (int i = 0; i < value.Length; i++)
                {
                    crc = (crc * 10 + (value[i] - '0')) % cCRC_MODULO;
                }

                crc = cCRC_MODULO - crc * 100 % cCRC_MODULO;
                return string.Format("{0:00}", crc);
            }
            return result;
        }

        #endregion

        #region Public Properties
        public override ushort Command
        {
            get
            {
                return 0x6a;
            }
            set
            {

            }

        }

        public string BarcodeWithoutCrc
        {
            get { return mBarcodeWithoutCRC; }
            set
            {
                mBarcodeWithoutCRC = value;
                mCRC = GetCRC(mBarcodeWithoutCRC);
            }
        }

        public string BarcodeWithCrc
        {
            get
            {
                string result = string.Format("{0}({1:00})", mBarcodeWithoutCRC, mCRC);
                if (result.Length % 2 != 0)
                {
                    result = "0" + result;
                }
                return result;
            }
            set
            {
                // Only parentheses are removed, and the last two characters become the check value
                // without being recomputed. A text shorter than two characters makes Substring
                // throw.
                string set = value.Replace("(", string.Empty).Replace(")", string.Empty);
                mBarcodeWithoutCRC = set.Substring(0, set.Length - 2);
                mCRC = set.Substring(set.Length - 2, 2);
            }
        }

        #endregion

        #region Low Level Methods

        private string GetCleanBarcode()
        {
            if (string.IsNullOrEmpty(BarcodeWithCrc))
            {
                return null;
            }
            string result = BarcodeWithCrc.Replace("(", string.Empty).Replace(")", string.Empty);
            if (result.Length % 2 == 1)
            {
                result = "0" + result;
            }
            return result;
        }

        protected override Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper result = base.GetMessageIntern();
            result.AppendStringFormat("{0}", GetCleanBarcode());
            return result;
        }

        protected override void ParseMessage(Program.MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            this.BarcodeWithCrc = messageHelper.ReadString();
        }

        #endregion
    }
}
