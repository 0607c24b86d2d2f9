/*
 * Writes a semicolon-separated file, parses it with a CsvParser that is given a function to adapt
 * the file data, and checks the rows, columns and items.
 */
using System.IO;
using System.Text;
using Bravorio.Legacy.Common.Parser;
using Xunit;

namespace Bravorio.Tests
{
    public class CsvParserTests
    {
        [Fact]
        public void ParseFileSplitsQuotedItemsAndAppliesTheFileAdaption()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "\"\";\"a;b\";\"say \"\"hi\"\"\";3\r\n" +
                "\"x\";;\"\";4\r\n" +
                "CRC 1234\r\n", Encoding.Default);
            // the adaption cuts the trailing check line, as BarcodeModel does with its system file
            var parser = new CsvParser(data => data.Substring(0, data.LastIndexOf("\n")));
            parser.ParseFile(file);
            File.Delete(file);

            Assert.Equal(2, parser.GetNumberOfRows());
            Assert.Equal(4, parser.GetNumberOfColumns());
            // GetItem takes the column first and the row second. An empty quoted item gives an
            // empty string, a separator inside quotes stays in the item, and doubled quotes inside
            // an item are kept doubled.
            Assert.Equal("", parser.GetItem(0, 0));
            Assert.Equal("a;b", parser.GetItem(1, 0));
            Assert.Equal("say \"\"hi\"\"", parser.GetItem(2, 0));
            Assert.Equal("3", parser.GetItem(3, 0));
            Assert.Equal(new object[] { "x", "", "", "4" }, parser.GetRow(1).ToArray());
            // Filename still holds the path after the file has been deleted.
            Assert.Equal(file, parser.Filename);
        }
    }
}
