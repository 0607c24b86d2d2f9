/*
 * Wraps a property descriptor so that a property grid shows translated texts. Value reads, writes
 * and resets and type information pass through to the wrapped descriptor, while DisplayName,
 * Category and Description come from SimpleTranslation. The lookup uses the key 'Settings' plus
 * the ident, together with the property name, and IsTranslated asks SimpleTranslation.Contains
 * with the same pair.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.ComponentModel;
  using System.Linq;
  using Bravorio.Legacy.Common.SimpleTranslation;

  public class SettingsPropertyDescriptor : PropertyDescriptor
  {
    private const String cSettings = "Settings";

    private string _Key;
    private PropertyDescriptor _pd;

    public SettingsPropertyDescriptor(String ident, PropertyDescriptor pd) : base(pd)
    {
      // With the default prefix from SettingsTypeDescriptor, the key becomes 'SettingsSettings'; a
      // prefix 'Motor' gives 'SettingsMotor'.
      _Key = string.Format("{0}{1}", cSettings, ident);
      _pd = pd;
    }

    public Boolean IsTranslated()
    {
      return SimpleTranslation.Contains(_Key, _pd.Name);
    }

    private enum Fields
    {
      Name = 0,
      Category = 1,
      Description = 2
    }

    private static char[] sSemicolon = { ';' };
    
    private string[] tokens = null;
    /// <summary>
    /// Built once on first use: the translation is split on ';' into name, category and description
    /// in that order, missing parts become empty and extra parts are dropped. Example:
    /// 'Speed;Motion' gives name Speed, category Motion and an empty description.
    /// </summary>
    private string[] Tokens
    {
      get
      {
        if (tokens == null)
        {
          int count = Enum.GetValues(typeof(Fields)).Length;
          tokens = new string[count];
          string[] aa = SimpleTranslation.Translate(_Key, _pd.Name).Split(sSemicolon);
          for (int j = 0; j < count; ++j)
          {
            if (j < aa.Length)
            {
              tokens[j] = aa [j];
            }
            else
            {
              tokens[j] = string.Empty;
            }
          }
        }
        return tokens;
      }
    }

    public override string DisplayName
    {
      get { return Tokens[(int)Fields.Name]; }
    }

    public override string Description
    {
      get { return Tokens[(int)Fields.Description]; }
    }

    public override string Category
    {
      get { return Tokens[(int)Fields.Category]; }
    }

    public override Boolean ShouldSerializeValue(object component) 
    {
      return _pd.ShouldSerializeValue(component);
    }

    public override void SetValue(object component, object value)
    {
      _pd.SetValue(component, value);
    }

    public override void ResetValue(object component)
    {
      _pd.ResetValue(component);
    }

    public override object GetValue(object component)
    {
      return _pd.GetValue(component);
    }

    public override bool CanResetValue(object component)
    {
      return _pd.CanResetValue(component);
    }

    public override Type PropertyType
    {
      get { return _pd.PropertyType; }
    }

    public override bool IsReadOnly
    {
      get { return _pd.IsReadOnly; }
    }

    public override Type ComponentType
    {
      get { return _pd.ComponentType; }
    }
  }
}
