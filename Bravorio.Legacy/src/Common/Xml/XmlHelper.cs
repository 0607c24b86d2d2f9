/*
 * Static helpers that use reflection to move properties marked with XmlPersistent between objects
 * and XML attributes. Writing stores each marked public property as an attribute named after it.
 * Reading takes the attribute of the same name and parses it by the property's type. Other helpers
 * copy marked properties between objects of related types, reset them to zero values, and add
 * child elements or attributes. Parse failures are reported through WarningService instead of
 * thrown.
 */
namespace Bravorio.Legacy.Common.Xml
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Xml;

    using Bravorio.Legacy.Common.Helper;

    /// <summary>
    /// Resonsible for reading Xml to typed Collections and writing typed Collections to Xml.
    /// This class only provides static methods.
    /// </summary>
    public class XmlHelper
    {
        public const string cXmlDeclarationVersion = "1.0";
        public const string cXmlDeclarationEncoding = "utf-8";

        public static void AppendXmlElement(XmlElement parent, string name, string innerText)
        {
            XmlElement el;
            // The element is created through parent.OwnerDocument because a node can only be
            // appended within the document that owns it.
            el = parent.OwnerDocument.CreateElement(name);
            el.InnerText = innerText;
            parent.AppendChild(el);
        }

        public static void AppendXmlAttribute(XmlElement parent, string name, string innerText)
        {
            XmlAttribute attr = parent.OwnerDocument.CreateAttribute(name);
            attr.InnerText = innerText;
            // If an attribute with this name already exists, XmlAttributeCollection.Append
            // replaces it, so repeated calls keep the last value.
            parent.Attributes.Append(attr);
        }

        public static void AppendPersistentPropertiesAsXmlAttribut(XmlElement element, object dataObject)
        {
            PropertyInfo[] propertyInfoArray;
            checked
            {
                propertyInfoArray = dataObject.GetType().GetProperties();
                for (int index = 0; index < propertyInfoArray.Length; ++index)
                {
                    PropertyInfo property = propertyInfoArray[index];
                    if (property.GetCustomAttributes(typeof(XmlPersistent), true).Length > 0)
                    {
                        // Values are formatted with the invariant culture, so a double 1.5 is
                        // written as "1.5" in any locale, which matches the invariant parse in
                        // SetPropertyByAttribute. A null value becomes an empty string.
                        XmlHelper.AppendXmlAttribute(element, property.Name, string.Format(CultureInfo.InvariantCulture, "{0}", property.GetValue(dataObject, (object[])null)));
                    }
                }
            }
        }

        public static XmlElement GetElementByName(XmlElement parent, string childName)
        {
            // GetElementsByTagName searches all descendants, not just direct children, so the
            // first match in document order may be nested deeper. The result is null when there is
            // no match.
            XmlNodeList nodeList = parent.GetElementsByTagName(childName);
            if (nodeList.Count > 0)
            {
                return nodeList[0] as XmlElement;
            }
            else
            {
                return null;
            }
        }

        public static void ParseXmlAttributesForPersistentProperties(XmlElement element, object dataObject)
        {
            // A null element leaves dataObject unchanged, so callers can pass the result of
            // GetElementByName straight in.
            if (element == null)
            {
                return;
            }
            PropertyInfo[] properties = dataObject.GetType().GetProperties();
            checked
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo propertyInfo = properties[i];
                    if (propertyInfo.GetCustomAttributes(typeof(XmlPersistent), true).Length > 0)
                    {
                        // Each marked property is parsed on its own, so one bad value only logs a
                        // warning and leaves that property unchanged while the rest are still
                        // read.
                        XmlHelper.SetPropertyByAttribute(propertyInfo.Name, element, dataObject);
                    }
                }
            }
        }

        public static void CopyXmlPersistentProperties(object source, object destination)
        {
            Type sourceType = source.GetType();
            Type destinationType = destination.GetType();
            // Copying happens only when destination is of source's type or derives from it, so
            // every property found on source also exists on destination; otherwise nothing is
            // copied.
            if (destinationType == sourceType || destinationType.IsSubclassOf(sourceType))
            {
                PropertyInfo[] properties = source.GetType().GetProperties();
                checked
                {
                    for (int i = 0; i < properties.Length; i++)
                    {
                        PropertyInfo propertyInfo = properties[i];
                        if (propertyInfo.GetCustomAttributes(typeof(XmlPersistent), true).Length > 0)
                        {
                            propertyInfo.SetValue(destination, propertyInfo.GetValue(source, (object[])null), (object[])null);
                        }
                    }
                }
            }
        }

        public static void ResetXmlPersistentProperties(object dataObject)
        {
            PropertyInfo[] properties = dataObject.GetType().GetProperties();
            checked
            {
                for (int i = 0; i < properties.Length; i++)
                {
                    PropertyInfo propertyInfo = properties[i];
                    if (propertyInfo.GetCustomAttributes(typeof(XmlPersistent), true).Length > 0)
                    {
                        object value = null;
                        // Matches on the full type name, so a marked property of any other type,
                        // enums included, keeps its current value.
                        switch (propertyInfo.PropertyType.ToString())
                        {
                            case "System.Boolean":
                                {
                                    value = false;
                                    break;
                                }
                            case "System.Double":
                                {
                                    value = 0.0;
                                    break;
                                }
                            case "System.Int32":
                                {
                                    value = 0;
                                    break;
                                }
                            case "System.String":
                                {
                                    value = string.Empty;
                                    break;
                                }
                        }
                        if (value != null)
                        {
                            propertyInfo.SetValue(dataObject, value, (object[])null);
                        }
                    }
                }
            }
        }

        public static string GetAttributeByName(XmlElement element, string p)
        {
            return element.GetAttribute(p);
        }

        public static void SetPropertyByAttribute(string propertyName, XmlElement discipline, object dataObject)
        {
            PropertyInfo property = dataObject.GetType().GetProperty(propertyName);
            if (property != (PropertyInfo)null)
            {
                // GetAttribute returns an empty string when the attribute is absent. A missing
                // attribute sets a string property to empty, while bool, double, int and enum
                // properties fail to parse and log a warning.
                string attribute = discipline.GetAttribute(propertyName);
                object value = null;
                try
                {
                    if (property.PropertyType.IsEnum)
                    {
                        value = Enum.Parse(property.PropertyType, attribute);
                    }
                    else
                    {
                        switch (property.PropertyType.ToString())
                        {
                            case "System.Boolean":
                                value = bool.Parse(attribute);
                                break;
                            case "System.Double":
                                // The invariant culture makes "2.5" parse the same in every
                                // locale; int.Parse below uses the current culture.
                                value = double.Parse(attribute, NumberStyles.Float, CultureInfo.InvariantCulture);
                                break;
                            case "System.Int32":
                                value = int.Parse(attribute);
                                break;
                            case "System.String":
                                value = attribute;
                                break;
                        }
                    }
                    property.SetValue(dataObject, value, (object[])null);
                }
                catch
                {
                    // The catch also covers failures from SetValue, such as a property without a
                    // setter.
                    WarningService.AddWarningFormat("could not set property attribute '{0}'", propertyName);
                }
            }
        }
    }
}
