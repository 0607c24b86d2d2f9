using System;
using System.Security.Cryptography;
using System.Text;

namespace Bravorio.Legacy.Common.Helper
{
    /// <summary>
    /// Helper class for CRC calculation
    /// </summary>
    public class Crc
    {
        /// <summary>
        /// Computes a MOD 97 check value for a digit string.
        /// </summary>
        /// <param name="digitString"></param>
        /// <returns></returns>
        public static int Crc97(string digitString)
        {
            int crc = 0;
            if (digitString != null)
            {
                for (int i = 0; i < digitString.Length; ++i)
                {
                    crc = (crc * 10 + (digitString[i] - '0')) % 97;
                }
            }

            return 97 - (crc * 100 % 97);
        }

        /// <summary>
        /// Checks the MOD 97 check value of a string: the digits followed by the two digits of their
        /// Crc97. Such a string is divisible by 97, so its own Crc97 is 97.
        /// </summary>
        /// <param name="digitString"></param>
        /// <returns></returns>
        public static bool CheckCrc97(string digitString)
        {
            return Crc.Crc97(digitString) == 97;
        }

        /// <summary>
        /// Returns the HEX (reduced to length) representation of a text string
        /// </summary>
        /// <param name="textToCrc"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string GetHexCrc(string textToCrc, int length)
        {
            SHA1CryptoServiceProvider sha256 = new SHA1CryptoServiceProvider();

            char[] charChain = textToCrc.ToString().ToCharArray();
            byte[] byteToCrc = new byte[charChain.Length * 2];
            for (int counter = 0; counter < charChain.Length; counter++)
            {
                byteToCrc[2 * counter] = (byte)(charChain[counter] / 0x100);
                byteToCrc[2 * counter + 1] = (byte)(charChain[counter] % 0x100);
            }

            sha256.ComputeHash(byteToCrc);

            StringBuilder sb = new StringBuilder();

            foreach (byte b in sha256.Hash)
            {
                sb.Append(String.Format("{0:X1}", b));
            }
            string hex = sb.ToString();

            if (hex.Length > length)
            {
                hex = hex.Substring(0, length);
            }

            return hex;


        }
    }
}
