/*
 * Loads a semicolon-separated translation file into a static dictionary and answers lookups by
 * group and identifier. The dictionary is read lazily on first access through
 * TranslationDictionary and kept until Filename is set to a different value, which clears it. Each
 * lookup builds the key "group;identifier". Translate also falls back to the identifier alone, and
 * both translation methods return the identifier itself when nothing matches. All state is static,
 * so every instance and caller share one file and one cache.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Bravorio.Legacy.Common.SimpleTranslation
{
    /// <summary>
    /// Translation can be done in key-value pairs. key is "Tag". value is the translation "violett". valuue invalid is also possible.
    /// Translation is an simple 2way translation. there is only one "correct" translation that can be used.
    /// 
    /// Only possible on a simple and easy to manage way can a list of key value pairs been used.
    /// value contains String.Format placeholders for multiple language support
    /// </summary>
    public class SimpleTranslation
    {
        public const string cGeneral = "General";
        public const string cReportHeader = "Report.Header";
        public const string cReportColumns = "Report.Columns";
        public const string cReportFooter = "Report.Footer";

        public const string cEntryDiplomasRank = "EntryDiplomas.Rank";
        public const string cEntryDiplomasTargets = "EntryDiplomas.Targets";
        public const string cEntryDiplomasPoints = "EntryDiplomas.Points";

        public const string cScoreboardWelcome = "Scoreboard.Welcome";

        public const string cPhase = "Phase";
        public const string cRanker = "Ranker";
        public const string cStage = "Stage";

        public const string cStageAbreviation = "Stage.Abreviation";

        public const string cAbreviationRecords = "Abreviation.Records";
        public const string cAbreviationGames = "Abreviation.Games";
        public const string cAbreviationStatus = "Abreviation.Status";
        public const string cAbreviationOther = "Abreviation.Other";

        public const string cCountry = "Country";

        private static readonly ILog sLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public SimpleTranslation()
        {
        }

        /// <summary>
        /// Shared by all callers; a null dictionary means it has not been loaded yet.
        /// </summary>
        private static string sFilename;
        private static Dictionary<string, string> sTranslationDictionary;

        private static Dictionary<string, string> ReadTranslationDictionary()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            // A missing file, or a null name, yields an empty dictionary that is still cached, so
            // lookups return identifiers unchanged until Filename changes.
            if (File.Exists(sFilename))
            {
                string[] lines = File.ReadAllLines(sFilename);
                char[] separator = { ';' };
                foreach (string line in lines)
                {
                    string[] splittedLine = line.Split(separator);
                    // Lines with fewer than three fields, and lines whose first field starts with
                    // "//", are skipped.
                    if (splittedLine.Length >= 3)
                    {
                        if (!splittedLine[0].StartsWith("//"))
                        {
                            // Example line "Report.Header;Title;Total {0};x" gives key
                            // "Report.Header;Title" and value "Total {0};x". Fields from the third
                            // on are rejoined with ';', so values may contain semicolons.
                            string key = string.Format("{0};{1}", splittedLine[0], splittedLine[1]);
                            // The first line for a group and identifier wins; later ones are only
                            // logged.
                            if (!result.ContainsKey(key))
                            {
                                StringBuilder stringBuilder = new StringBuilder();
                                for (int i = 2; i < splittedLine.Length; i++)
                                {
                                    if (i > 2)
                                    {
                                        stringBuilder.AppendFormat(";{0}", splittedLine[i]);
                                    }
                                    else
                                    {
                                        stringBuilder.Append(splittedLine[i]);
                                    }
                                }
                                result.Add(key, stringBuilder.ToString());
                            }
                            else
                            {
                                sLog.ErrorFormat("Dublicate key '{0}' found in '{1}'", key, line);
                            }

                            // Also stores the value under the bare identifier, keeping the first
                            // line in the file that uses it in any group, with no log on repeats.
                            // A bare identifier never contains ';' and a combined key always does,
                            // so the two kinds of key cannot collide.
                            if (!result.ContainsKey(splittedLine[1]))
                            {
                                result.Add(splittedLine[1], string.Join(";", splittedLine, 2, splittedLine.Length - 2));
                            }
                        }
                    }
                }
            }
            else
            {
                sLog.ErrorFormat("Translation file '{0}' not found", sFilename);
            }
            return result;
        }

        /// <summary>
        /// filename of the translation file
        /// </summary>
        public static string Filename
        {
            get
            {
                return sFilename;
            }

            set
            {
                // Setting the same name keeps the cache; a different name drops it, so the next
                // lookup rereads the file.
                if (sFilename != value)
                {
                    sFilename = value;
                    sTranslationDictionary = null;
                }
            }
        }

        private static Dictionary<string, string> TranslationDictionary
        {
            get
            {
                // Loading happens here on first use. The lookup methods read
                // sTranslationDictionary directly only after calling this property, which makes
                // sure it is filled.
                if (sTranslationDictionary == null)
                {
                    sTranslationDictionary = ReadTranslationDictionary();
                }
                return sTranslationDictionary;
            }
        }

        #region Public Methods

        /// <summary>
        /// returns the text found in the files identifier
        /// same is Translate() in that case
        /// </summary>
        /// <param name="group"></param>
        /// <param name="identifier"></param>
        /// <returns>inputystring as fallback</returns>
        public static string TranslateCorrectGroupMandatory(string group, string identifier)
        {
            // Null or empty identifiers return an empty string without touching the file.
            if (string.IsNullOrEmpty(identifier))
            {
                return string.Empty;
            }
            // Unlike Translate, there is no fallback to the bare identifier. A missing group entry
            // returns the identifier unchanged, even if another group translates it.
            string result = identifier;
            string key = string.Format("{0};{1}", group, identifier);
            if (TranslationDictionary.ContainsKey(key))
            {
                result = sTranslationDictionary[key];
            }
            return result;
        }

        /// <summary>
        /// gets from the translation file the keyValue
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns>keyValue as fallback</returns>
        public static string Translate(string group, string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                return string.Empty;
            }
            string result = identifier;
            string key = string.Format("{0};{1}", group, identifier);
            if (TranslationDictionary.ContainsKey(key))
            {
                result = sTranslationDictionary[key];
            }
            else if (TranslationDictionary.ContainsKey(identifier))
            {
                // Fallback: the value from the first file line with this identifier, whatever its
                // group.
                result = sTranslationDictionary[identifier];
            }
            else
            {
                if (sLog.IsErrorEnabled)
                {
                    // Frame 0 is Translate itself, so frame 1 names the method that asked for the
                    // missing key.
                    StackTrace t = new StackTrace();
                    var m = t.GetFrames()[1].GetMethod();
                    sLog.DebugFormat("Key not available: '{0}' called from '{1}.{2}'", key, m.DeclaringType.Name, m.Name);
                }
            }
            return result;
        }

        /// <summary>
        /// checks if key Identifier is valid
        /// </summary>
        /// <param name="group"></param>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public static bool Contains(string group, string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
            {
                return false;
            }
            string key = string.Format("{0};{1}", group, identifier);
            // Checks only the combined group key, so it can return false for an identifier that
            // Translate would still resolve through the bare fallback.
            return TranslationDictionary.ContainsKey(key);
        }

        #endregion
    }
}
