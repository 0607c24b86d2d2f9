/*
 * Parses command-line arguments into case-insensitive switches. A token starting with '+', '-' or
 * '/' opens a switch, and the plain tokens after it are joined with single spaces into its value.
 * Example: '+verbose /path my dir -log' gives verbose = true, path = 'my dir' and log = false.
 */
namespace Bravorio.Legacy.Common.Helper
{
  using System;
  using System.Collections;


  public class PropertyContainer
  {
    private Hashtable container = new Hashtable();

    public PropertyContainer(string[] args)
    {
      String tag = null;
      String value = null;
      for (int i = 0; i < args.Length; i++)
      {
        if (args[i].Length > 0)
        {
          if ((args[i].StartsWith("+")) || (args[i].StartsWith("-")) || (args[i].StartsWith("/")))
          {
            if (tag != null)
            {
              AddProperty(tag, value);
              tag = null;
              value = null;
            }
            tag = args[i];
            continue;
          }
        }

        // Tokens before the first switch belong to no switch.
        if (tag == null)
        {
          continue;
        }

        // Value can contain white spaces
        if (value == null)
        {
          value = args[i];
        }
        else
        {
          value = value + " " + args[i];
        }
      }

      if (tag != null)
      {
        AddProperty(tag, value);
      }
    }

    /// <summary>
    /// Only the first prefix character is stripped, the key is lower-cased, and a later value for
    /// the same key replaces the earlier one. A '/' switch without a value is stored as null, so
    /// Contains is true but IsEnabled and IsDisabled are both false.
    /// </summary>
    public void AddProperty(String key, object value)
    {
      if (this.container.Contains(key.ToLower()))
      {
        this.container.Remove(key.ToLower());
      }

      if (key.Length > 0)
      {
        if (value == null)
        {
          if (key.StartsWith("+"))
            value = true;
          if (key.StartsWith("-"))
            value = false;
        }

        if (key.StartsWith("+") || key.StartsWith("-") || key.StartsWith("/"))
          key = key.Substring(1);

        this.container[key.ToLower()] = value;
      }
    }

    public Boolean Contains(String key)
    {
      return this.container.Contains(key.ToLower());
    }

    public Boolean IsEnabled(String key)
    {
      object returnValue = this.container[key.ToLower()];
      // Only a stored bool counts; a value token 'true' stays a string and returns false.
      return ((returnValue is bool) && ((bool)returnValue));
    }

    public Boolean IsDisabled(String key)
    {
      object returnValue = this.container[key.ToLower()];
      return ((returnValue is bool) && (!(bool)returnValue));
    }

    public object this[string key]
    {
      get
      {
        return this.container[key.ToLower()];
      }
      set
      {
        this.AddProperty(key, value);
      }
    }
  }
}
