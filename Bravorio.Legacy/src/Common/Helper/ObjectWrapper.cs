/*
 * Wraps a value so that its display text can come from an optional format provider. Equality and
 * hash codes follow the wrapped value only, and the static helpers wrap a whole array or every
 * value of an enum type.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Collections.Generic;


  /// <summary>
  /// Allowes the use of value object as reference object.
  /// </summary>
  public class ObjectWrapper<T>
  {
    //== constructors ==
    public ObjectWrapper(T value)
    {
      this.Value = value;
    }

    public ObjectWrapper(T value, IFormatProvider formatProvider)
    {
      this.Value = value;
      this.FormatProvider = formatProvider;
    }

    //== public properties ==

    public T Value { get; private set; }

    public IFormatProvider FormatProvider { get; set; }

    //== public methodes ==

    public override String ToString()
    {
      // A null value shows as an empty string, whatever the provider.
      if (this.Value == null)
      {
        return String.Empty;
      }

      if (this.FormatProvider != null)
      {
        // A provider with a custom formatter can rewrite the text; for example,
        // RemoveLeadingUnderlineProvider turns an enum value _Auto into 'Auto'.
        return String.Format(FormatProvider, "{0}", Value);
      }
      else
      {
        return this.Value.ToString();
      }
    }

    #region Object Overrides

    /// <summary>
    /// The format provider is ignored, so wrappers of equal values are equal even with different
    /// providers, matching GetHashCode.
    /// </summary>
    public override Boolean Equals(Object obj)
    {
      ObjectWrapper<T> other = obj as ObjectWrapper<T>;
      if (other == null)
      {
        return false;
      }
      return PropertyHelper.AreEqual(this.Value, other.Value);
    }

    public override int GetHashCode()
    {
      if (this.Value == null)
        return 0;

      return this.Value.GetHashCode();
    }
    #endregion //Object Overrides

    //== static methods ==

    public static ObjectWrapper<T>[] GetWrappedObjectsList(T[] objects, IFormatProvider formatProvider)
    {
      List<ObjectWrapper<T>> returnValue = new List<ObjectWrapper<T>>();
      if (objects != null)
      {
        Array.ForEach<T>(objects, delegate(T o)
        {
          returnValue.Add(new ObjectWrapper<T>(o, formatProvider));
        });
      }

      return returnValue.ToArray();
    }

    public static ObjectWrapper<T>[] GetWrappedEnumValueList(IFormatProvider formatProvider)
    {
      List<ObjectWrapper<T>> returnValue = new List<ObjectWrapper<T>>();
      // A T that is not an enum yields an empty array; values come in Enum.GetValues order.
      if (typeof(T).IsEnum)
      {
        Array.ForEach<T>((T[])Enum.GetValues(typeof(T)), delegate(T v)
        {
          returnValue.Add(new ObjectWrapper<T>(v, formatProvider));
        });
      }

      return returnValue.ToArray();
    }
  }
}
