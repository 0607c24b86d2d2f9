/*
 * Unit tests for the barcode layer. They load the system and customer barcode files into a
 * BarcodeModel and check the node kinds found in the tree. They also check the digit strings of
 * customer and firer codes and how those codes round-trip as CSV text. Every round trip follows
 * the same path: a barcode's toTextData line is parsed by the Row helper and handed to
 * BarcodeFactory.Instance.CreateBarcode. Further checks decode a drawn Interleave 2 of 5 symbol
 * with ZXing and scan drawn pixels to confirm that labels stay inside their clip.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.Interleave2of5;
using Bravorio.Legacy.Common.Parser;
using Bravorio.Legacy.Common.Target;
using Xunit;

namespace Bravorio.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// Parses one CSV line and returns its first row as an ArrayList, the form
        /// BarcodeFactory.CreateBarcode reads a barcode from.
        /// </summary>
        private static ArrayList Row(string line)
        {
            CsvParser parser = new CsvParser();
            parser.ParseString(line);
            return parser.GetRow(0);
        }

        [Fact]
        public void BarcodeModelReadsEachKindOfShippedBarcodeAndKeepsItsFilter()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            // The language is set before the model is built, so the comment texts asserted below
            // come out in English.
            dictionary.Language = "ENGLISH";
            BarcodeModel model = new BarcodeModel(container, TargetTests.ConfigFile("SystemBarcodes_1.txt"), dictionary);
            model.loadCustomerBarcodes(TargetTests.ConfigFile("CustomerBarcodes.txt"));

            // The root's children are checked by position: simple at 0, practice at 1, free series
            // at [2][1], customer at [3][1], firer at 4, and the folder read from the customer
            // file at 5.
            Barcode root = model.Root;
            Assert.IsType<BarcodeSimple>(root[0][0]);
            Assert.Equal("Deletes all shots of the lane.", root[0][0].Comment);
            Assert.IsType<BarcodePractice>(root[1][0]);
            BarcodeFreeSeries free = Assert.IsType<BarcodeFreeSeries>(root[2][1]);
            Assert.Equal("Air pistol rings", free.Vcode.ToString());
            BarcodeCustomer match = Assert.IsType<BarcodeCustomer>(root[3][1]);
            Assert.Equal(2, match.NumberOfTargets);
            Assert.Equal(4, match.NumberOfGroups);
            Assert.IsType<BarcodeFirer>(root[4][0]);
            Barcode mine = root[5];
            // The customer file's folder is the only root child asserted not to be a system node.
            Assert.False(mine.IsSystem);
            BarcodeCustomer club = Assert.IsType<BarcodeCustomer>(mine[0]);
            Assert.Equal("My programs\\Club evening*", club.Path);
            Assert.Equal(123, club.ExternalNumber);
            Assert.Equal(1, club.Legalisation);
            Assert.Equal(1234, ((BarcodeFirer)mine[1]).FirerId);

            // written under another system, a barcode keeps its own filter
            Barcode.SetActiveFilter("9002");
            try
            {
                // With 9002 active, the club's text record still holds 9003 as its own quoted
                // field between separators.
                Assert.Contains(";\"9003\";", club.toTextData());
            }
            finally
            {
                // SetActiveFilter is static, so 9003 is put back even when the assertion throws,
                // and the change does not reach other tests.
                Barcode.SetActiveFilter("9003");
            }
        }

        [Fact]
        public void CustomerGroupsAreEncodedAndReadBack()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            // The new customer already holds group 0, which is why GetPracticeGroup(0) works
            // without a CreateNewGroup call.
            BarcodeCustomer customer = new BarcodeCustomer(dictionary, container, "Test", false);
            customer.Mode = container.GetMode(1);
            customer.Legalisation = 2;
            customer.ExternalNumber = 45;
            PracticeGroup first = customer.GetPracticeGroup(0);
            first.Vcode = customer.Mode.GetVcodeById(1);
            first.NumberOfRounds = 5;
            PracticeGroup second = customer.CreateNewGroup();
            second.FireKind = 2;
            second.NumberOfRounds = 12;
            // CreateNewGroup appends the group and numbers it with the next index.
            Assert.Equal(1, second.GroupIndex);
            // 7: up to 15 rounds a group; legalisation; external number; 5 = one code; code 0; mode 01
            long value = ((0 + 1) * 16 + 1) * 16 + 5;
            // Group 0 gives ((0+1)*16+1)*16+5 = 277. Group 1 folds in as ((277*4+2+1)*16+1)*16+12
            // = 284444. The code before its check digits should therefore read 720455001284444.
            value = ((value * 4 + 2 + 1) * 16 + 1) * 16 + 12;
            // Only the part before the first '(' is compared, which leaves out the bracketed check
            // digits.
            Assert.Equal("7204550" + "01" + value, customer.DigitString.Substring(0, customer.DigitString.IndexOf('(')));

            // more than 15 rounds: codes of 6 with 256 rounds a group, five groups a code
            for (int i = 0; i < 4; i++)
                customer.CreateNewGroup();
            // After four more groups there are six, at indices 0 to 5; giving the last one 40
            // rounds passes the limit of 15.
            customer.GetPracticeGroup(5).NumberOfRounds = 40;
            // Six groups at five groups a code need two codes.
            Assert.Equal(2, customer.NumberOfBarcodes);
            Assert.StartsWith("62045", customer.DigitString);
            // copied as text, each of the two codes is a symbol of its own, labelled under them
            using (var box = new System.Windows.Forms.RichTextBox())
            {
                customer.Draw(box, new Hashtable { { "ENABLE_LABLES", true } });
                // DigitString holds the codes one per line, separated by CRLF.
                foreach (string code in customer.DigitString.Split(new[] { "\r\n" }, StringSplitOptions.None))
                    Assert.Contains(code, box.Text);
            }

            // The customer goes out as text and comes back through the factory, as a saved file
            // would.
            BarcodeCustomer read = (BarcodeCustomer)BarcodeFactory.Instance.CreateBarcode(dictionary, container, Row(customer.toTextData()));
            Assert.Equal(customer.DigitString, read.DigitString);
            // Assert.Same shows that the read mode is the container's own mode object, looked up
            // from the stored number.
            Assert.Same(container.GetMode(1), read.Mode);
            Assert.Equal(6, read.NumberOfGroups);
            Assert.Equal(2, read.Legalisation);
            Assert.Equal(45, read.ExternalNumber);
            for (int i = 0; i < 6; i++)
            {
                Assert.Same(customer.GetPracticeGroup(i).Vcode, read.GetPracticeGroup(i).Vcode);
                Assert.Equal(customer.GetPracticeGroup(i).NumberOfRounds, read.GetPracticeGroup(i).NumberOfRounds);
                Assert.Equal(customer.GetPracticeGroup(i).FireKind, read.GetPracticeGroup(i).FireKind);
            }

            // a new mode keeps the target of each group
            read.Mode = container.GetMode(0);
            // Group 0 held id 1 of mode 1 and now holds id 2 of mode 0, so the change of mode
            // matches the target, not the id.
            Assert.Same(container.GetMode(0).GetVcodeById(2), read.GetPracticeGroup(0).Vcode);
            Assert.Equal("TARGET_AIR_PISTOL", read.GetPracticeGroup(5).Vcode.Target.Identifier);
            Assert.StartsWith("62045600", read.DigitString);
        }

        [Fact]
        public void FirerCodeHoldsLegalisationAndNumber()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            // A firer code is built from the dictionary alone, without the target container.
            BarcodeFirer firer = new BarcodeFirer(dictionary, "Firer", false);
            int changes = 0;
            firer.BarcodeChanged += sender => changes++;
            firer.Legalisation = 3;
            firer.FirerId = 4567;
            // Each of the two property sets raises BarcodeChanged once.
            Assert.Equal(2, changes);
            // The expected string is 8, the legalisation 3, the id written as 004567, then the
            // Crc97 of those digits as two digits in brackets.
            Assert.Equal(string.Format("83004567({0:00})", Crc.Crc97("83004567")), firer.DigitString);

            BarcodeFirer read = (BarcodeFirer)BarcodeFactory.Instance.CreateBarcode(dictionary, container, Row(firer.toTextData()));
            Assert.Equal(3, read.Legalisation);
            Assert.Equal(4567, read.FirerId);
        }

        [Fact]
        public void CopiesOfSystemNodesKeepTheirKindAndComeBackFromTheFile()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            BarcodeModel model = new BarcodeModel(container, TargetTests.ConfigFile("SystemBarcodes_1.txt"), dictionary);
            // A clone of a system folder is no longer a system node.
            Barcode folder = (Barcode)model.Root[2].Clone();
            Assert.False(folder.IsSystem);
            // The loop covers a free series, a customer code and a simple code, each taken from
            // the system file.
            foreach (Barcode system in new[] { model.Root[2][0], model.Root[3][0], model.Root[0][0] })
            {
                Barcode copy = (Barcode)system.Clone();
                Assert.False(copy.IsSystem);
                Barcode read = BarcodeFactory.Instance.CreateBarcode(dictionary, container, Row(copy.toTextData()));
                Assert.IsType(system.GetType(), read);
                // The copy read back has the same type and digits as the system node it came from.
                Assert.Equal(system.DigitString, read.DigitString);
            }
        }

        [Fact]
        public void PutBackChildKeepsItsPlace()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            Barcode parent = new Barcode(dictionary, "P");
            for (int i = 0; i < 4; i++)
                parent.Add(new Barcode(dictionary, "C" + i));
            Barcode child = parent[2];
            int index = parent.IndexOf(child);
            parent.RemoveChild(child);
            // Re-adding at the index saved before RemoveChild puts the child back between its old
            // neighbours, and sets its parent again.
            parent.AddChild(child, index);
            Assert.Same(child, parent[2]);
            Assert.Same(parent, child.Parent);
        }

        [Fact]
        public void Interleave2of5SymbolOfDigitsWithCheckDigits()
        {
            Interleave2Of5Code code = new Interleave2Of5Code();
            // Seven digits plus two check digits make nine. Interleave 2 of 5 encodes digits in
            // pairs, so a leading 0 makes the count ten.
            code.SetCode("7204550", true);
            Assert.Equal("07204550" + string.Format("{0:00}", Crc.Crc97("7204550")), DrawnDigits(code));
            // Without check digits, ten digits are already an even count and come back unchanged.
            code.SetCode("1234567890", false);
            Assert.Equal("1234567890", DrawnDigits(code));
        }

        private string DrawnDigits(Interleave2Of5Code code)
        {
            // The symbol is drawn into a 400 by 80 bitmap with a white background for the reader
            // to scan.
            using (Bitmap bitmap = new Bitmap(400, 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                Hashtable properties = new Hashtable();
                properties.Add("CLIP", new RectangleF(0, 0, 400, 160));
                // These properties ask for the first of two digit strings.
                properties.Add("NUMBER_OF_DIGIT_STRINGS", 2);
                properties.Add("INDEX_OF_DIGIT_STRING", 0);
                code.Draw(this, g, properties);
                ZXing.BarcodeReader reader = new ZXing.BarcodeReader();
                // The reader only looks for ITF. Decode returns null when it finds no symbol, so a
                // symbol it cannot read fails the test with an exception.
                reader.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.ITF };
                return reader.Decode(bitmap).Text;
            }
        }

        [Fact]
        public void BarcodeDrawShortensLongLabels()
        {
            Target7Container container = TargetTests.ShippedTargets(out Dictionary7 dictionary);
            // The name is far longer than the 120-pixel clip width.
            BarcodeSimple simple = new BarcodeSimple(dictionary, "A name much too long for the narrow space it is drawn into");
            simple.BarcodeString = "12345";
            using (Bitmap bitmap = new Bitmap(200, 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Both clips are 120 wide. At x = 50 the clip reaches 170, but the label has to
                // stop before 120.
                foreach (int x in new[] { 0, 50 })
                {
                    g.Clear(Color.White);
                    Hashtable properties = new Hashtable();
                    properties.Add("CLIP", new RectangleF(x, 0, 120, 80));
                    properties.Add("ENABLE_LABLES", true);
                    simple.Draw(this, g, properties);
                    // the label row: text within the clip's width less its left edge, none beyond
                    Func<int, int, bool> dark = (from, to) => Enumerable.Range(from, to - from)
                        .Any(px => Enumerable.Range(0, 12).Any(py => bitmap.GetPixel(px, py).GetBrightness() < 0.5f));
                    // The dark helper looks for any pixel with brightness below 0.5 in rows 0 to
                    // 11 and columns from up to to - 1; here that means columns x to 119.
                    Assert.True(dark(x, 120));
                    // Columns 120 to 199 must stay white for both clip positions.
                    Assert.False(dark(120, 200));
                }
            }
        }
    }
}
