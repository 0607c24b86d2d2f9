/*
 * Parses delimited text into rows of trimmed fields, optionally with a header, and reports
 * problems as one message string. Callers first register known column names and aliases with
 * AddColumnMapping, then call ParseData. ParseData fills Data, and fills ColumnNames when the
 * first row holds only registered names. GetColumnIndex then finds a column by name or alias in
 * ColumnNames. ParseData ends in GetError, which returns null when nothing is wrong, and the
 * static parse helpers turn a field value into a number, falling back to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Bravorio.Legacy.Common.Helper.Properties;

namespace Bravorio.Legacy.Common.Helper
{
    public class CsvHelper
    {
        /// <summary>
        /// Once a non-empty error reaches this many characters, GetError stops appending raw data;
        /// the check runs before each field, so the final message can be somewhat longer.
        /// </summary>
        private const int cErrorLength = 255;

        /// <summary>
        /// Some properties have different names than csv columns
        /// </summary>
        private Hashtable mColumnMapping = new Hashtable();

        /// <summary>
        /// Either line break character ends a line, and ParseData drops empty entries, so \r\n
        /// endings and blank lines produce no empty rows.
        /// </summary>
        private string[] mLineSeparators = { "\n", "\r" };

        /// <summary>
        /// Any of these splits a field; splitting does not look at quotes, so a separator inside
        /// quotes still splits the field.
        /// </summary>
        private string[] mFieldSeparators = { "\t", ",", ";" };

        /// <summary>
        /// Holds the ColumnNames array that ParseData itself built, so the next parse can tell it
        /// apart from one set by the caller.
        /// </summary>
        private string[] mParsedColumnNames;

        /// <summary>
        /// Convertes all column names to match equivalent property names
        /// </summary>
        /// <param name="alias"></param>
        /// <param name="columnName"></param>
        public void AddColumnMapping(string alias, string columnName)
        {
            // The first mapping for a key wins; later calls with the same alias or name leave it
            // unchanged.
            if (!mColumnMapping.ContainsKey(alias))
            {
                mColumnMapping.Add(alias, columnName);
            }

            // The real name also maps to itself, so a header may use either the alias or the real
            // name.
            if (!mColumnMapping.ContainsKey(columnName))
            {
                mColumnMapping.Add(columnName, columnName);
            }
        }


        public int GetColumnIndex(string columnName)
        {
            string realColumnName = columnName;

            // An alias is translated to its real name before the search; an unregistered name is
            // searched as given.
            if (mColumnMapping.ContainsKey(realColumnName))
            {
                realColumnName = string.Empty + mColumnMapping[realColumnName];
            }

            // Requires ColumnNames to be set, either by the caller or by a header found in
            // ParseData; returns -1 when no column matches.
            for (int i = 0; i < ColumnNames.Length; i++)
            {
                if (ColumnNames[i].Equals(realColumnName))
                {
                    return i;
                }
            }
            return -1;
        }


        public string ParseData(string data)
        {
            // Reference comparison: only an array built by an earlier parse is cleared, so
            // ColumnNames supplied by the caller survive and are used when this data has no valid
            // header.
            if (ColumnNames != null && ColumnNames == mParsedColumnNames)
            {
                ColumnNames = null;
            }
            string[] lines = data.Split(mLineSeparators, StringSplitOptions.RemoveEmptyEntries);
            List<string> columnErrorList = new List<string>();
            List<string[]> csvData = new List<string[]>();

            foreach (string line in lines)
            {
                string[] fieldValues = line.Split(mFieldSeparators, StringSplitOptions.None);

                for (int j = 0; j < fieldValues.Length; j++)
                {
                    fieldValues[j] = fieldValues[j].Trim();
                    // Quotes are removed only when they enclose the whole trimmed field, e.g. ' "a
                    // b" ' becomes 'a b'; a single quote character stays because the length must
                    // exceed 1.
                    if (fieldValues[j].Length > 1 && fieldValues[j].StartsWith("\"") && fieldValues[j].EndsWith("\""))
                    {
                        fieldValues[j] = fieldValues[j].Substring(1, fieldValues[j].Length - 2);
                    }
                    fieldValues[j] = fieldValues[j].Trim();
                }

                if (fieldValues.Length != 0)
                {
                    csvData.Add(fieldValues);
                }
            }

            if (csvData.Count > 0)
            {
                bool hasValidColumnNames = true;
                // The first row counts as a header only if every cell is a registered name or
                // alias; otherwise it stays as data and the unknown cells are collected for the
                // error message.
                foreach (string columnName in csvData[0])
                {
                    if (!mColumnMapping.ContainsKey(columnName))
                    {
                        hasValidColumnNames = false;
                        columnErrorList.Add(columnName);
                    }
                }
                if (hasValidColumnNames)
                {
                    ColumnNames = new string[csvData[0].Length];
                    for (int i = 0; i < ColumnNames.Length; i++)
                    {
                        // Header cells are stored under their mapped real names, so ColumnNames
                        // holds no aliases.
                        ColumnNames[i] = string.Empty + mColumnMapping[csvData[0][i]];
                    }
                    mParsedColumnNames = ColumnNames;
                    csvData.RemoveAt(0);
                }
            }


            Data = new string[csvData.Count][];
            for (int i = 0; i < csvData.Count; i++)
            {
                Data[i] = csvData[i];
            }

            // Data is assigned before GetError runs, because its checks read Data and ColumnNames.
            return GetError(columnErrorList.ToArray());
        }

        private string GetError(string[] wrongColumnNames)
        {
            string error = string.Empty;

            // The invalid-column message applies only when no column names are known; with
            // caller-supplied ColumnNames an unrecognized header is kept as an ordinary data row.
            if (ColumnNames == null && wrongColumnNames.Length > 0)
            {
                string columns = string.Empty;
                Array.ForEach(wrongColumnNames, columnName => columns = string.Format("{0}'{1}' ", columns, columnName));
                return String.Format(Resources.Message_InvalidColumnNames, columns);
            }

            // Returns early, so an empty data set gets none of the later checks.
            if (Data.Length == 0)
            {
                return Resources.Message_NoData;
            }

            if (Data.Length > 0)
            {
                if (ColumnNames != null && Data[0].Length > ColumnNames.Length)
                {
                    error = String.Format("{0}- More columns defined than data fields available! (no of columns: {1}; no of fields in first row:  {2} / ", error, ColumnNames.Length, Data[0].Length);
                }

                // The loop condition stops at the first row whose field count differs from row 0,
                // and skips the scan entirely if the header check already produced an error.
                for (int i = 1; error.Length == 0 && i < Data.Length; i++)
                {
                    if (Data[0].Length != Data[i].Length)
                    {
                        error = string.Format("{0}- Not all rows have same number of fields! (no of columns in first row: {1}; no of fields in row {2}: {3} / ", error, Data[0].Length, i, Data[i].Length);
                        Array.ForEach(Data[i], s => error = string.Format("{0}{1}; ", error, s));
                        // Removes the trailing '; ' left after the last listed field before the
                        // closing parenthesis is added.
                        error = error.Remove(error.Length - 2);
                        error = error + ")" + "\n";
                    }
                }
            }

            if (TargetObject != null)
            {
                for (int i = 0; i < Data.Length; i++)
                {
                    // The result for each row is appended to the message; ColumnNames may still be
                    // null here when no header was found.
                    error += PropertyHelper.CheckAllProperties(TargetObject, ColumnNames, Data[i]);
                }
            }

            if (error.Length > 0)
            {
                // Appends the parsed data, tab-separated with one row per line, after the error
                // text until the message reaches cErrorLength.
                for (int i = 0; error.Length < cErrorLength && i < Data.Length; i++)
                {
                    for (int j = 0; error.Length < cErrorLength && j < Data[i].Length; j++)
                    {
                        error = error + Data[i][j] + "\t";
                    }
                    error = error + "\n";
                }
            }
            // Null, not an empty string, signals that parsing found no problem.
            return error.Length == 0 ? null : error;
        }



        public string[] LineSeparators
        {
            get { return mLineSeparators; }
            set { mLineSeparators = value; }
        }

        public string[] FieldSeparators
        {
            get { return mFieldSeparators; }
            set { mFieldSeparators = value; }
        }

        public string[][] Data { get; set; }

        public string[] ColumnNames { get; set; }

        public object TargetObject { get; set; }

        // Static helper methods
        public static double DoubleParse(object value)
        {
            double ret = 0;
            // Only string values are parsed; any other object type, null or an empty string gives
            // 0.
            if (!string.IsNullOrEmpty(value as string))
            {
                // Invariant culture with NumberStyles.Any: '1,234.5' gives 1234.5, and text that
                // does not parse gives 0.
                if (!double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out ret))
                {
                    ret = 0;
                }
            }
            return ret;
        }

        public static decimal DecimalParse(object value)
        {
            decimal ret = 0;
            if (!string.IsNullOrEmpty(value as string))
            {
                // The en-US culture, like the invariant culture in DoubleParse, reads '.' as the
                // decimal point and ',' as a thousands separator.
                if (!decimal.TryParse(value.ToString(), NumberStyles.Any, new CultureInfo("en-US"), out ret))
                {
                    ret = 0;
                }
            }
            return ret;
        }

        public static int IntParse(object value)
        {
            int ret = 0;
            if (!string.IsNullOrEmpty(value as string))
            {
                // This one uses the current culture and the default integer style, so a thousands
                // separator or decimal point makes it return 0.
                if (!int.TryParse(value.ToString(), out ret))
                {
                    ret = 0;
                }
            }

            return ret;
        }
    }
}
