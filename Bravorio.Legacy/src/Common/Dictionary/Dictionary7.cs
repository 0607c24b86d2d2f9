/*
 * Loads a tab-separated translation table and looks up text by language. Row 0 is the header:
 * columns 0 to 9 hold the fixed fields named in Fields, and each column after them is one language
 * named by its header cell. Every later row is one entry, indexed by its Identifier cell. Lookups
 * read the selected language's column and fall back to column 9 when that cell is empty or the
 * language is unknown. Dictionary7Entry wraps one row index for display, sorting and position
 * within its group.
 */
using System;
using System.Collections;
using Bravorio.Legacy.Common.Parser;

namespace Bravorio.Legacy.Common.Dictionary
{
    public class Dictionary7: IEnumerable
    {
		public enum Fields
		{
			Group,
			Identifier,
			Description,
			DescriptionOrder,
			HelpText,
			SekoraControl,
			SekoraOption,
			SekoraButtonNo,
			Development,
			Reporting
		};

		/// <summary>
		/// Number of fixed columns before the first language column. It must equal the number of
		/// Fields members.
		/// </summary>
		private const int nrOfFields = 10;


		private CsvParser csvParser;
		private ArrayList languages = new ArrayList();
		private Hashtable identifiers = new Hashtable();
		
		/// <summary>
		/// The selected language. "COMMON" stays in use until the setter receives a name found in
		/// the header; if the header lacks "COMMON", lookups read column 9.
		/// </summary>
		private string language = "COMMON";
		public Dictionary7(string file)
		{
			csvParser = new CsvParser(null, '"', "\t", "\n");
            csvParser.ParseFile(file);
			for (int i = nrOfFields; i < csvParser.GetNumberOfColumns(); i++)
			{
				languages.Add(csvParser.GetItem(i, 0));
			}

			for (int i = 1; i < csvParser.GetNumberOfRows(); i++)
			{
				// Hashtable.Add throws on a repeated Identifier, so a table with duplicate
				// identifiers cannot be loaded. The stored value is the row number.
				identifiers.Add(csvParser.GetItem((int)Fields.Identifier, i), i);
			}

		}
		public ArrayList getLanguages()
		{
			// A shallow copy, so callers cannot change the internal language list.
			return (ArrayList)languages.Clone();
		}
		public int getNumberOfLanguages()
		{
			return languages.Count;
		}
		public string getTranslatedIdentifier(string identifier, string language)
		{
			string returnValue = identifier;
			// Only all-uppercase keys are looked up: "SAVE" is translated, while "Save" is
			// returned as given, and so is any unknown key.
			if (identifier.ToUpper() == identifier)
			{
				if (identifiers[identifier] != null)
				{
					// Example: with header columns 10 = EN and 11 = DE, language DE reads column
					// 11. A language missing from the header gives IndexOf -1 and reads column 9.
					returnValue = csvParser.GetItem(nrOfFields + languages.IndexOf(language), (int)identifiers[identifier]);
					if ((returnValue == null) || (returnValue.Length == 0))
					{
						returnValue = csvParser.GetItem(nrOfFields - 1, (int)identifiers[identifier]);
					}
				}
			}
			return returnValue;
		}

		public string getTranslatedIdentifier(string identifier)
		{
			return getTranslatedIdentifier(identifier, language);
		}
		public string this[string identifier]
		{
			get
			{
				return getTranslatedIdentifier(identifier, language);
			}
		}
		public string this[int row]
		{
			get
			{
				// Uses the same column choice and fallback as getTranslatedIdentifier, but takes a
				// row number and skips the uppercase check.
				string returnValue = csvParser.GetItem(nrOfFields + languages.IndexOf(language), row);
				if ((returnValue == null) || (returnValue.Length == 0))
				{
					returnValue = csvParser.GetItem(nrOfFields - 1, row);
				}
				return returnValue;
			}
		}
		public string GetItem(int column, int row)
		{
			return csvParser.GetItem(column, row);
		}
		public string GetItem(Fields column, int row)
		{
			return csvParser.GetItem((int)column, row);
		}
		public int IndexOf(string identifier)
		{
			int returnValue = -1;
			if (identifiers[identifier] != null)
			{
				returnValue = (int)identifiers[identifier];
			}
			return returnValue;
		}
		public int IndexOfGroup(string groupName)
		{
			// Returns the first data row whose Group cell equals groupName, or -1 if there is
			// none.
			for (int i = 1; i < csvParser.GetNumberOfRows(); i++)
			{
				if (csvParser.GetItem((int)Fields.Group, i) == groupName)
				{
					return i;
				}
			}
			return -1;
		}
		public string Language
		{
			get
			{
				return language;
			}
			set
			{
				// Unknown names are ignored silently, and the previous language stays selected.
				if (languages.Contains(value))
				{
					language = value;
				}
			}
		}
		public bool ContainsLanguage(string language)
		{
			return languages.Contains(language);
		}

		#region IEnumerable Members

		public IEnumerator GetEnumerator()
		{
			ArrayList returnValue = new ArrayList();
            // Builds a snapshot of the selected language's column for rows 1 onward. Unlike the
            // indexer, it returns empty cells without falling back.
            for (int i = 1; i < csvParser.GetNumberOfRows(); i++)
            {
                returnValue.Add(csvParser.GetItem(nrOfFields + languages.IndexOf(language), i));
            }

            return returnValue.GetEnumerator();
        }
        #endregion
    }
    public class Dictionary7Entry: IComparable
    {
        int index;
        Dictionary7 dictionary;
        public Dictionary7Entry(Dictionary7 dictionary,int index)
        {
            this.index = index;
            this.dictionary = dictionary;
        }
        public Dictionary7Entry(Dictionary7 dictionary, string Identifier)
        {
            // An unknown identifier gives index -1.
            this.index = dictionary.IndexOf(Identifier);
            this.dictionary = dictionary;
        }
        public override string ToString()
        {
            return this.dictionary[index];
        }

        public int Index { get { return index; } }
        /// <summary>
        /// Position within the group. For example, with the group's first row at 5 and this entry
        /// at row 8, GroupIndex is 3.
        /// </summary>
        public int GroupIndex { get 
        {
            return index - dictionary.IndexOfGroup(dictionary.GetItem(Dictionary7.Fields.Group, index));
        } }

        public string GetItem(Dictionary7.Fields column)
        {
            return dictionary.GetItem((int)column, index);
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Compares this entry's translated text with the other object's ToString, using
            // culture-sensitive string comparison. Null compares as an empty string.
            string objToStrring = obj == null ? "" : obj.ToString();
            return dictionary[index].CompareTo(objToStrring);
        }
        #endregion
    }}
