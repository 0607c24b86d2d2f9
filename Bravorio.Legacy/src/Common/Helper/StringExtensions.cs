/*
 * Extension that cuts a string to its first maxLength characters; null gives an empty string, and
 * 'abcdef' with 3 gives 'abc'.
 */
namespace Bravorio.Legacy.Common.Helper
{
  public static class StringExtensions
  {
    /// <summary>
    /// Reduce a given string to a maximum length of characters.
    /// </summary>
    /// <param name="source">A given string.</param>
    /// <param name="maxLength">An integer number which indicates the maximum length of string.</param>
    /// <returns>A limited string.</returns>
    public static string LimitedString(this string source, int maxLength)
    {
      if (source == null)
      {
        return string.Empty;
      }

      if (source.Length <= maxLength)
      {
        return source;
      }

      // A negative maxLength always ends here and makes Substring throw.
      return source.Substring(0, maxLength);
    }
  }
}
