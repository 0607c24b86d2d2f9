using System;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.ComponentModel;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
	/// <summary>
	/// Generische Klasse für Konfigurationsparameter
	/// </summary>
	public class ConfigParameter<T> : IConfigParam<T>
	{
			private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

			private const string cXmlAttributeValue = "value";

			// IDer Parameters
			private string mIdentifier;

			// Eigentlicher Wert
			private T mValue;

			// Defaultwert
			private T mDefaultValue;

			#region Constructor

			/// <summary>
			/// Konstruktor
			/// </summary>
			/// <param name="identifier">ID des Parameters</param>
			/// <param name="value">Wert</param>
			public ConfigParameter(string identifier, T value)
			{
				mIdentifier = identifier;
				mValue = value;
				mDefaultValue = value;
			}

			#endregion

			#region IConfigParam Member

			/// <summary>
			/// ID des Konfigurationsparameter
			/// </summary>
			public string Identifier
			{
				get { return mIdentifier; }
			}

			/// <summary>
			/// Korrekt typisierter Wert
			/// </summary>
			public T TypedValue
			{
				get { return mValue; }
			}

			/// <summary>
			/// Korrekt typisierter Defaultwert
			/// </summary>
			public T TypedDefaultValue
			{
				get { return mDefaultValue; }
			}

			/// <summary>
			/// Konfigurationswerte
			/// </summary>
			public object Value
			{
				get { return mValue; }
				set { mValue = (T)value; }
			}

			/// <summary>
			/// Defaultwert
			/// </summary>
			public object DefaultValue
			{
				get { return mDefaultValue; }
				set { mDefaultValue = (T)value; }
			}

			/// <summary>
			/// Konfigurationsparameter klonen
			/// </summary>
			/// <returns>Geklonten Konfigurationsparameter</returns>
			public IConfigParameter Clone()
			{
				ConfigParameter<T> clone = new ConfigParameter<T>(mIdentifier, mValue);
				clone.mDefaultValue = mDefaultValue;
				return clone;
			}

			/// <summary>
			/// Konfigurationsparameter in XML-Struktur speichern
			/// </summary>
			/// <param name="xmlParentElement">Zeiger auf xmlValue-Datenstruktur</param>
			public void Save(XmlElement xmlParentElement)
			{
				// XML-Dokument, an das das Element angehängt werden kann
				XmlDocument doc = xmlParentElement.OwnerDocument;

			// Prüfen, ob das entsprechende Element bereits besteht
			XmlElement element = xmlParentElement[mIdentifier];

			if (element == null)
			{
				element = doc.CreateElement(mIdentifier);
				xmlParentElement.AppendChild(element);
			}

			// Prüfen, ob Wertattribut im XML-Element bereits vorhanden
			XmlAttribute attribute = element.Attributes[cXmlAttributeValue];
			if (attribute == null)
			{
				attribute = doc.CreateAttribute(cXmlAttributeValue);
				element.Attributes.Append(attribute);
			}

			// Wert als String mit dem entsprechenden Type-Converter
			TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(T));
			attribute.Value = typeConverter.ConvertToInvariantString(mValue);
		}

		/// <summary>
		/// Konfigurationsparameter aus XML-Struktur laden
		/// </summary>
		/// <param name="xmlParentElement">Zeiger auf xmlValue-Datenstruktur</param>
		public void Load(XmlElement xmlParentElement)
		{
			// Element aus Struktur holen
			XmlElement element = null;
			if (xmlParentElement != null)
			{
				element = xmlParentElement[mIdentifier];
			}

			// in Abhängigkeit vom Vorhandensein den Wert laden oder Defaultwert übernehmen
			if (element != null)
			{
				// Wert auslesen
				string xmlValue = element.GetAttribute(cXmlAttributeValue);

				// Wert mit dem entsprechenden Type-Converter konvertieren
				TypeConverter tc = TypeDescriptor.GetConverter(typeof(T));
				try
				{
					// Typkonvertierung des ausgelesenen Wertes
					mValue = (T)tc.ConvertFromInvariantString(xmlValue);
				}
				catch (Exception ex)
				{
					sLog.ErrorFormat("Error during parsing of settings file. '{0}' is no valid value for parameter '{1}'.\r\n Error: {2}", xmlValue, mIdentifier, ex.Message);
				}
			}
			else
			{
				// Defaultwert übernehmen
				mValue = mDefaultValue;
			}
		}

		#endregion
	} // class ConfigParameter
} // namespace
