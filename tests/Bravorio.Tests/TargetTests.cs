/*
 * Loads the shipped target definitions and language dictionary from the barcode library's Config
 * folder. It checks the scorings each mode gives, the drawing of targets, and how the ini parser
 * splits sections. ShippedTargets is also used by the target picture tests.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Parser;
using Bravorio.Legacy.Common.Target;
using Xunit;

namespace Bravorio.Tests
{
    public class TargetTests
    {
        /// <summary>The shipped data of the barcode library program.</summary>
        public static string ConfigFile(string name)
        {
            // Starts at the test binary folder and walks up through the parent folders until one
            // of them contains a Bravorio.BarcodeLibrary folder.
            DirectoryInfo dir = new DirectoryInfo(System.AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "Bravorio.BarcodeLibrary")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "Bravorio.BarcodeLibrary", "Config", name);
        }

        public static Target7Container ShippedTargets(out Dictionary7 dictionary)
        {
            // The dictionary is built first because the container is constructed from it.
            dictionary = new Dictionary7(ConfigFile("AllLanguages_1.tab"));
            Target7Container container = new Target7Container(dictionary);
            container.ReadTargetIniFile(ConfigFile("Target_1.ini"));
            return container;
        }

        [Fact]
        public void VcodeLinesGiveEachModeItsScoringsOnTheirTargets()
        {
            Target7Container container = ShippedTargets(out Dictionary7 dictionary);
            dictionary.Language = "ENGLISH";
            Mode7 standard = container.GetMode("MODE_STANDARD");
            Assert.Equal("Air rifle rings", standard.GetVcodes()[0].ToString()); // id 0 first
            Assert.Equal("Air pistol rings", standard.GetVcodeById(2).ToString());
            Assert.Equal(2, standard.GetVcodeById(2).Target.TargetCode);
            // The air rifle target is expected to have two scoring names in the standard mode.
            Assert.Equal(2, standard.GetVCodeNamesByTargetName("TARGET_AIR_RIFLE").Length);
        }

        [Fact]
        public void TargetsDrawTheirObjectsAndFigures()
        {
            Target7Container container = ShippedTargets(out Dictionary7 dictionary);
            using (Bitmap bitmap = new Bitmap(210, 210))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Hashtable properties = new Hashtable();
                // CLIP gives the 210 by 210 drawing area. The test also expects Draw not to add a
                // SCALE entry to the table.
                properties.Add("CLIP", new RectangleF(0, 0, 210, 210));
                container.GetTarget(1).Draw(this, g, properties);
                // 5000 units in 200 pixels: the black disc (radius 1525) and the white paper outside
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(105 + 20, 105).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(105 + 80, 105).ToArgb());
                Assert.False(properties.Contains("SCALE"));

                // the running target draws the ring insert (target 4, black centre) 1500 units left
                g.Clear(Color.Red);
                container.GetTarget(3).Draw(this, g, properties);
                // A scale of 200 / 16000 is 0.0125 pixels per unit, so 1500 units is 18.75 pixels.
                // The checks read x = 86, which must be black, and x = 123, which must be white.
                float scale = 200f / 16000;
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel((int)(105 - 1500 * scale), 105).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel((int)(105 + 1500 * scale), 105).ToArgb());
            }
        }

        [Fact]
        public void InifileParserKeepsIndentedAndLastSections()
        {
            InifileParser parser = new InifileParser();
            // The input has a leading comment, an indented section header, an inline comment and a
            // last line without a newline. The test expects trimmed values, and Data keeps the raw
            // lines, each ending in a newline.
            parser.ParseString("; head\n[FIRST]\na = 1\n  [LAST]\nb=2 ; note\nc=3");
            Assert.Equal("1", parser["FIRST", "a"]);
            ArrayList last = parser.GetSections("LAST");
            Assert.Single(last);
            Assert.Equal("2", ((Section)last[0])["b"]);
            Assert.Equal("b=2 ; note\nc=3\n", ((Section)last[0]).Data);
            Assert.Equal("a = 1\n", ((Section)parser.GetSections("FIRST")[0]).Data);
        }
    }
}
