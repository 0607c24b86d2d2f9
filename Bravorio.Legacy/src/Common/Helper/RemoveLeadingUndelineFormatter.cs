/*
 * A format provider for String.Format that drops one leading underscore from each argument's text
 * and ignores format strings: '_Auto' becomes 'Auto', and '__x' becomes '_x'.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;


  public class RemoveLeadingUndelineFormatter : System.ICustomFormatter
  {
    public string Format(string format, object arg, IFormatProvider formatProvider)
    {
      string result = arg == null ? string.Empty : arg.ToString();
      if (result.StartsWith("_"))
      {
        return result.Substring(1);
      }
      return result;
    }
  }

  public class RemoveLeadingUnderlineProvider : IFormatProvider
  {
    public object GetFormat(Type formatType)
    {
      if (formatType == typeof(ICustomFormatter))
      {
        return new RemoveLeadingUndelineFormatter();
      }

      return null;
    }
  }

}
