/*
 * Sets and validates properties of an object from parallel arrays of property names and text
 * values by reflection, and compares values null-safely. SetAllProperties and CheckAllProperties
 * share one set of conversion rules, chosen by the short type name of each property: Double,
 * Int32, DateTime, Boolean and TimeSpan are parsed, and other types get the text. The AreEqual
 * overloads treat two nulls as equal and one null as unequal; the array overloads then compare
 * element by element.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Reflection;
  using System.Text;


  public class PropertyHelper
  {
    /// <summary>
    /// Index i of fieldNames pairs with index i of values. Unknown property names are skipped, and
    /// every conversion or assignment failure is swallowed, leaving that property unchanged.
    /// </summary>
    public static void SetAllProperties(Object o, String[] fieldNames, String[] values)
    {
      for (int i = 0; i < fieldNames.Length; i++)
      {
        PropertyInfo pInfo = o.GetType().GetProperty(fieldNames[i]);

        if (pInfo != null)
        {
          // only handle known types
          if (("Double".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              // Parsing uses the current culture, so '1,5' reads as 1.5 under a German culture.
              pInfo.SetValue(o, Double.Parse(values[i]), null);
            }
            catch
            {
            }
            continue;
          }
          if (("Int32".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              pInfo.SetValue(o, Int32.Parse(values[i]), null);
            }
            catch
            {
            }
            continue;
          }
          if (("DateTime".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              pInfo.SetValue(o, DateTime.Parse(values[i]), null);
            }
            catch
            {
            }
            continue;
          }
          if (("Boolean".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              // '0' means false and '1' or '-1' means true; any other text goes to Boolean.Parse,
              // which accepts 'True' or 'false' in any case.
              if ("0".Equals(values[i]))
              {
                pInfo.SetValue(o, false, null);
              }
              else if ("1".Equals(values[i]) || "-1".Equals(values[i]))
              {
                pInfo.SetValue(o, true, null);
              }
              else
              {
                pInfo.SetValue(o, Boolean.Parse(values[i]), null);
              }
            }
            catch
            {
            }
            continue;
          }
          if (("TimeSpan".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              if ("655.35".Equals(values[i]))
              {
                pInfo.SetValue(o, TimeSpan.MaxValue, null);
              }
              else
              {
                // Prefixing '0:' reads the value as minutes with optional seconds: '5' becomes
                // '0:5', five minutes, and '12:30' becomes '0:12:30', twelve minutes thirty
                // seconds.
                pInfo.SetValue(o, TimeSpan.Parse(String.Format("0:{0}", values[i])), null);
              }
            }
            catch
            {
            }
            continue;
          }
          // Any other type, including enums and nullable types, gets the raw text, which only
          // succeeds where the property accepts a string.
          try
          {
            pInfo.SetValue(o, String.Format("{0}", values[i]), null);
          }
          catch
          {
          }
        }
      }
    }

    /// <summary>
    /// Returns one line per value that its property's conversion rule would reject, or an empty
    /// string when all pass or fieldNames is null; string and other property types are never
    /// reported.
    /// </summary>
    public static string CheckAllProperties(Object o, String[] fieldNames, String[] values)
    {
      StringBuilder result = new StringBuilder();
      // '** >=1, because of first field is null because of the tag name (Header)
      for (int i = 1; fieldNames != null && i < fieldNames.Length && i < values.Length; i++)
      {
        PropertyInfo pInfo = o.GetType().GetProperty(fieldNames[i]);

        if (pInfo != null)
        {
          String checkErrorText = string.Empty;
          // only handle known types
          if (("Double".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              Double.Parse(values[i]);
            }
            catch
            {
              checkErrorText = "double";
            }
          }
          else if (("Int32".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              Int32.Parse(values[i]);
            }
            catch
            {
              checkErrorText = "int";
            }
          }
          else if (("DateTime".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              DateTime.Parse(values[i]);
            }
            catch
            {
              checkErrorText = "DateTime";
            }
          }
          else if (("Boolean".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              if (!"0".Equals(values[i]) && !"1".Equals(values[i]) && !"-1".Equals(values[i]))
              {
                Boolean.Parse(values[i]);
              }
            }
            catch
            {
              checkErrorText = "Boolean";
            }
          }
          else if (("TimeSpan".Equals(pInfo.PropertyType.Name)))
          {
            try
            {
              if (!"655.35".Equals(values[i]))
              {
                TimeSpan.Parse(String.Format("0:{0}", values[i]));
              }
            }
            catch
            {
              checkErrorText = "TimeSpan";
            }
          }

          if (checkErrorText.Length > 0)
          {
            result.Append(String.Format("- Value \"{0}\" can not be casted to {1} (Field name: {2})\n", values[i], checkErrorText, pInfo.Name));
          }
        }
      }
      return result.ToString();
    }

    /// <summary>
    /// Overloads are chosen by static type, so arrays passed as object here, as HaveEqualProperty
    /// does, are compared by reference and not by content.
    /// </summary>
    public static bool AreEqual(Object a, Object b)
    {
      if (a == null && b == null)
      {
        return true;
      }

      if (a == null || b == null)
      {
        return false;
      }

      return a.Equals(b);
    }

    /// <summary>
    /// propertyName must name a public property of a's type, and b must be of that type, because
    /// the same PropertyInfo reads both.
    /// </summary>
    public static bool HaveEqualProperty(Object a, Object b, String propertyName)
    {
      if (a == null && b == null)
      {
        return true;
      }

      if (a == null || b == null)
      {
        return false;
      }

      PropertyInfo pInfo = a.GetType().GetProperty(propertyName);
      return AreEqual(pInfo.GetValue(a, null), pInfo.GetValue(b, null));
    }

    public static bool AreEqual(byte[] a, byte[] b)
    {
      if (a == null && b == null)
      {
        return true;
      }

      if (a == null || b == null)
      {
        return false;
      }

      if (a.Length != b.Length)
      {
        return false;
      }

      for (int i = 0; i < a.Length; i++)
      {
        if (a[i] != b[i])
        {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Elements go through the object overload, so nested arrays are compared by reference.
    /// </summary>
    public static bool AreEqual(object[] a, object[] b)
    {
      if (a == null && b == null)
      {
        return true;
      }

      if (a == null || b == null)
      {
        return false;
      }

      if (a.Length != b.Length)
      {
        return false;
      }

      for (int i = 0; i < a.Length; i++)
      {
        if (!AreEqual(a[i], b[i]))
        {
          return false;
        }
      }

      return true;
    }

  }
}
