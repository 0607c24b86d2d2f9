/*
 * Builds a tab-separated dictionary file whose header names the columns, one of them per language,
 * and checks that Dictionary7 looks up texts by IDENTIFIER in the column chosen through Language.
 */
using System.IO;
using Bravorio.Legacy.Common.Dictionary;
using Xunit;

namespace Bravorio.Tests
{
    public class DictionaryTests
    {
        [Fact]
        public void Dictionary7TranslatesFromTabFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "GROUP\tIDENTIFIER\tDESCRIPTION\tORDER\tHELP\tSC\tSO\tSB\tDEV\tREPORTING\tENGLISH\tGERMAN\n" +
                "MENU\tFILE\t\t\t\t\t\t\t\tFile\tFile\tDatei\n" +
                "MENU\tEXIT\t\t\t\t\t\t\t\tExit\t\tBeenden\n");
            var dictionary = new Dictionary7(file);
            // Language selects a column by its header name, and switching it changes the lookups
            // that follow.
            dictionary.Language = "GERMAN";
            Assert.Equal("Datei", dictionary["FILE"]);
            dictionary.Language = "ENGLISH";
            Assert.Equal("Exit", dictionary["EXIT"]);      // empty column: falls back to the reporting text
            Assert.Equal("Unknown", dictionary["Unknown"]); // not upper case: left as it is
            File.Delete(file);
        }
    }
}
