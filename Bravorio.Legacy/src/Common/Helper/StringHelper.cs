/*
 * Static string utilities that share no state, so every method can be called on its own and in any
 * order. They pad text to a minimum width and convert between characters, hex text and byte
 * arrays. They also format a double with a fixed number of decimals, and find, remove or detect
 * the first tag of a simple markup form by index searches. Output of ByteArrayToHexString parses
 * back to the same bytes with HexStringToByteArray.
 */
using System;

namespace Bravorio.Legacy.Common.Helper
{
	/// <summary>
	/// Used for several actions on strings, for instance, preceeding string with characters like '0'.
	/// </summary>
	public class StringHelper
	{
		/// <summary>
		/// Add characters x times in front of a string to get a string of the specified minimum length.
		/// </summary>
		/// <param name="stringToEnlarge">The string to be preceeded.</param>
		/// <param name="leadingCharacter">The character to be added up to the length of the new string.</param>
		/// <param name="newMinStringLength">The new length of the string.</param>
		/// <returns>The preceeded string.</returns>
		public static string AddLeadingChar (string stringToEnlarge,char leadingCharacter,int newMinStringLength)
		{
			// A null input is treated as empty, so the result then consists only of padding
			// characters.
			string resultValue = stringToEnlarge == null ? string.Empty : stringToEnlarge;
			// Prepends one character per pass until the minimum length is reached, so "7" with '0'
			// and 3 gives "007". Longer strings are returned unchanged.
			while (resultValue.Length < newMinStringLength)
				resultValue = leadingCharacter.ToString()+resultValue;
			return resultValue;
		}

		public static string AddLeadingChar (double doubleToBeFormated, char leadingCharacter, int newMinStringLength)
		{
			// The number is converted with the current culture, so the decimal separator in the
			// padded text depends on machine settings.
			return AddLeadingChar (doubleToBeFormated.ToString (),leadingCharacter,newMinStringLength);
		}

		/// <summary>
		/// Konvertiert jedes Zeichen eines Strings in ein Byte.
		/// </summary>
		/// <param name="data"> Der zu konvertierende String.</param>
		/// <returns> Byte[] array. </returns>
		public static byte[] ToByteArray (string data)
		{
			char[] characters = data.ToCharArray();
			byte[] result = new byte[characters.Length];
			for (int loop = 0; loop < characters.Length; loop ++)
				result [loop] = (byte)characters[loop];
			return result;
		}

		/// <summary>
		/// Konvertiert einen HEX_String in Byte[] .
		/// </summary>
		/// <example> string test = "0AF4"; byte[] data = StringHelper.HexStringToByteArray(test); </example>
		/// <param name="hexString"> String im HEX-Format.</param>
		/// <returns> Byte[] array. </returns>
		public static byte[] HexStringToByteArray (string hexString)
		{
			// Rounding up sizes the array for odd-length input, so "0AF" gives two bytes.
			byte[] result = new byte[(hexString.Length+1)/2];
			for (int loop = 0; loop < result.Length; loop ++)
			{
				int length = 2;
				// Only the last chunk of an odd-length string has a single character, so "0AF"
				// reads "0A" and then "F", giving 0x0A and 0x0F. Non-hex characters make
				// Convert.ToByte throw a FormatException.
				if (hexString.Length - 2*loop < 2)
					length = 1;
				result [loop] = Convert.ToByte(hexString.Substring(2*loop, length),16);
			}
			return result;
		}

		/// <summary>
		/// Konvertiert einen Byte array in ein HEX_String.
		/// </summary>
		/// <example> byte[] test = {0x01, 0x32, 0xF4, 0x56}; string data = StringHelper.ByteArrayToHexString(test); </example>
		/// <param name="byteArray"> Byte array.</param>
		/// <returns> Als String im HEX-Format.</returns>
		public static string ByteArrayToHexString (byte[] byteArray)
		{
			System.Text.StringBuilder resultValue = new System.Text.StringBuilder();
			foreach (byte b in byteArray)
			{
				// Base-16 Convert.ToString writes lowercase and drops the leading zero, so padding
				// keeps two digits per byte: {0x01, 0xF4} gives "01f4".
				if (b < 16)
					resultValue.Append('0');
				resultValue.Append (Convert.ToString(b,16));
			}

			return resultValue.ToString ();
		}


		/// <summary>
		/// Stellt einen Double-Wert als string mit der angegebenen Anzahl von Nachkommastellen dar.
		/// </summary>
		/// <param name="value">Der Double-Wert.</param>
		/// <param name="numberOfDecimals">Anzahl Nachkommastellen.</param>
		/// <returns>Der gerundete und Umgewandelte Wert als string.</returns>
		public static string ToFormatedDouble (double value, int numberOfDecimals)
		{
			// The digits come from the magnitude and the sign is put in front, so -1.25 gives "-1.25".
			double preComma = Math.Floor(Math.Abs(value));
			// Math.Round rounds midpoints to even by default and throws for a digit count below 0
			// or above 15.
			double postComma = Math.Round(Math.Abs(value)-preComma, numberOfDecimals);

			// A rounded fraction can reach a whole unit, which is carried into the integer part.
			// For example, 2.996 with two decimals becomes 3 and 0.
			if (postComma == 1)
			{
				preComma += 1;
				postComma = 0;
			}

			// The cap applies after rounding, so a larger count still rounds at that precision but
			// prints at most four digits.
			if (numberOfDecimals > 4)
				numberOfDecimals = 4;
			string resultValue = (value < 0 ? "-" : "") + ((int)preComma).ToString();
			if (numberOfDecimals>0)
				resultValue = string.Format (System.Globalization.CultureInfo.InvariantCulture,"{0}.{1}",resultValue,(postComma.ToString()+"00000").Substring(2,numberOfDecimals));

			return resultValue;
		}

		public static string GetXmlTag (string text, string tag)
		{
			string resultValue = null;
			// Uppercasing both sides makes the search ignore case, but the result is cut from the
			// original text. Null text becomes empty here and yields null.
			string tmpText = (string.Empty+text).ToUpper ();
			tag = tag.ToUpper ();
			int startIndex = tmpText.IndexOf ("<"+tag.Trim ()+">");
			if (startIndex >= 0)
			{
				int endIndex = tmpText.IndexOf ("</"+tag.Trim ()+">",startIndex);
				if (endIndex > startIndex)
					resultValue = text.Substring (startIndex+tag.Length+2,endIndex-startIndex-tag.Length-2);
			}
			else if (tmpText.IndexOf ("<"+tag.Trim ()+"/>") >= 0)
				resultValue = " ";

			return resultValue;
		}

		/// <summary>
		/// Removes the first occurence of the specified xml tag. if you provide tag "<CR>", the first occurance of "<CR>..........</CR>" will be removed.
		/// </summary>
		public static string RemoveXmlTag (string text, string tag)
		{
			string resultValue = text;
			string tmpText = (string.Empty+text).ToUpper ();
			tag = tag.ToUpper ();
			int startIndex = tmpText.IndexOf ("<"+tag.Trim ()+">");
			if (startIndex >= 0)
			{
				int endIndex = tmpText.IndexOf ("</"+tag.Trim ()+">",startIndex);
				if (endIndex > startIndex)
					resultValue = text.Substring (0,startIndex)+text.Substring (endIndex+tag.Length+3);
			}
			tmpText = (string.Empty+resultValue).ToUpper ();
			startIndex = tmpText.IndexOf ("<"+tag.Trim ()+"/>");
			if (startIndex >= 0)
				resultValue = resultValue.Substring (0,startIndex)+resultValue.Substring (startIndex+tag.Length+3);

			return resultValue;
		}


		/// <summary>
		/// Checks wether the specified string searchString contains an XML tag i.e. either <CR> ... </CR> or <CR/>.
		/// </summary>
		/// <remarks>Remark: The result will be false in case searchString is null</remarks>
		public static bool ContainsXmlTag (string searchString, string tag)
		{
			string tmpText = string.Empty+searchString;
			// Unlike the two methods above, this check is case-sensitive and does not trim the
			// tag. The opening and closing tags only need to both occur, in any order.
			return (tmpText.IndexOf ("<"+tag+">") >= 0 && tmpText.IndexOf ("</"+tag+">") >= 0) || tmpText.IndexOf ("<"+tag+"/>") >= 0;
		}

		public static string RemoveSubString (string mainString, string subStringToRemove)
		{
			int index = mainString.IndexOf (subStringToRemove);
			// Searching restarts from the beginning after each removal, so occurrences formed by
			// the join are removed too: "aabb" without "ab" becomes "ab" and then empty.
			while (index >= 0 && subStringToRemove.Length > 0)
			{
				mainString = mainString.Substring (0,index)+mainString.Substring (index+subStringToRemove.Length);
				index = mainString.IndexOf (subStringToRemove);
			}
			return mainString;
		}

		public static string ReduceToLiteralCharacters (string source)
		{
			// Explicit ranges keep only ASCII letters and digits, so "a-B 3ü" becomes "aB3".
			string result = string.Empty;
			/// All chars are components of ascii table that is not contiguously sorted
			System.Array.ForEach (source.ToCharArray(),c => 
			{if (('0' <= c  && c <= '9') || ('a' <= c && c <= 'z') || ('A' <= c && c <= 'Z'))
			result += c;});
			return result;
		}

		/// <summary>
		/// Concatenates two strings. Each string is trimmed before concatenation
		/// and th results is trimmed in the end.
		/// </summary>
		/// <param name="s1">
		/// The first string.
		/// </param>
		/// <param name="s2">
		/// The second string.
		/// </param>
		/// <param name="separator">
		/// Seperator between the two strings.
		/// </param>
		/// <returns>
		/// Trimmed answer string.
		/// </returns>
		public static string ConcatenateAndTrim (string s1, string s2, string separator)
		{
			// Formatting with "{0}" turns null into an empty string before trimming.
			s1 = string.Format ("{0}", s1).Trim ();
			s2 = string.Format ("{0}", s2).Trim ();
			// The separator stays even when one side is empty, and only the final trim touches it:
			// "a", "" and ", " give "a,".
			return string.Format ("{0}{1}{2}", s1, separator, s2).Trim();
		}


		public static string InvertDigits (string value)
		{
			char[] retval = value.ToCharArray();
			for (int i = 0; i < retval.Length; i++)
			{
				// Each digit d becomes 9 minus d, so "0129" becomes "9870", while other characters
				// stay unchanged.
				if (retval[i] >= '0' && retval[i] <= '9')
					retval[i] = (char)('0' + '9' - retval[i]);
			}
			return new String(retval);
		}
	}
}
