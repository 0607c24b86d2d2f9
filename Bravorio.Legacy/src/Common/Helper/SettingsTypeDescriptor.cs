/*
 * Presents an object to TypeDescriptor-based UI, such as a property grid, with translated and
 * filtered properties. Attribute, class, converter, editor and event queries go straight to
 * TypeDescriptor for the wrapped object. Property lists wrap each descriptor in
 * SettingsPropertyDescriptor with the prefix and keep only those IsTranslated accepts, so
 * untranslated properties are hidden. GetPropertyOwner hands back the wrapped object, so edits
 * land on it and not on this wrapper.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;

  public class SettingsTypeDescriptor : ICustomTypeDescriptor
  {
    private String _Prefix;
    private Object _DataObject;

    /// <summary>
    /// Leaves prefix and object null; only the public constructors set them.
    /// </summary>
    private SettingsTypeDescriptor()
    {
    }

    public SettingsTypeDescriptor(Object dataObject)
    {
      // The default prefix; the descriptor adds its own 'Settings' in front, so translation keys
      // start with 'SettingsSettings'.
      _Prefix = "Settings";
      _DataObject = dataObject;
    }

    public SettingsTypeDescriptor(String prefix, Object dataObject)
    {
      _Prefix = prefix;
      _DataObject = dataObject;
    }

    public AttributeCollection GetAttributes()
    {
      return TypeDescriptor.GetAttributes(_DataObject);
    }

    public string GetClassName()
    {
      return TypeDescriptor.GetClassName(_DataObject);
    }

    public string GetComponentName()
    {
      return TypeDescriptor.GetComponentName(_DataObject);
    }

    public TypeConverter GetConverter()
    {
      return TypeDescriptor.GetConverter(_DataObject);
    }

    public EventDescriptor GetDefaultEvent()
    {
      return TypeDescriptor.GetDefaultEvent(_DataObject);
    }

    /// <summary>
    /// The default property is wrapped for translated texts but, unlike GetProperties, is not
    /// filtered by IsTranslated.
    /// </summary>
    public PropertyDescriptor GetDefaultProperty()
    {
      PropertyDescriptor returnValue = TypeDescriptor.GetDefaultProperty(_DataObject);
      if (returnValue != null)
      {
        return new SettingsPropertyDescriptor(_Prefix, returnValue);
      }
      return returnValue;
    }

    public object GetEditor(Type editorBaseType)
    {
      return TypeDescriptor.GetEditor(_DataObject, editorBaseType);
    }

    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
      return TypeDescriptor.GetEvents(_DataObject, attributes);
    }

    public EventDescriptorCollection GetEvents()
    {
      return TypeDescriptor.GetEvents(_DataObject);
    }

    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      List<PropertyDescriptor> temp = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor pi in TypeDescriptor.GetProperties(_DataObject, attributes))
      {
        SettingsPropertyDescriptor pdd = new SettingsPropertyDescriptor(_Prefix, pi);
        if (pdd.IsTranslated())
        {
          temp.Add(pdd);
        }
      }
      // Both overloads build the same filtered list; this one passes the attribute filter on, so a
      // property must match it and also be translated.
      return new PropertyDescriptorCollection(temp.ToArray());
    }

    public PropertyDescriptorCollection GetProperties()
    {
      List<PropertyDescriptor> temp = new List<PropertyDescriptor>();
      foreach (PropertyDescriptor pi in TypeDescriptor.GetProperties(_DataObject))
      {
        SettingsPropertyDescriptor pdd = new SettingsPropertyDescriptor(_Prefix, pi);
        if (pdd.IsTranslated())
        {
          temp.Add(pdd);
        }
      }
      return new PropertyDescriptorCollection(temp.ToArray());
    }

    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return _DataObject;
    }
  }
}
