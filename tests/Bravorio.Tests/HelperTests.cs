/*
 * Tests the static helpers one class at a time, each with fixed inputs and expected outputs. They
 * cover check digits, fixed date formats and their parsing, string and tag handling, command-line
 * switches, a bindable typed list, a priority event queue, the static warning store, CSV import
 * into properties, and image scaling. WarningService is static and shared, so its test uses a
 * unique text and clears it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Bravorio.Legacy.Common.Helper;
using Xunit;

namespace Bravorio.Tests
{
    public class CrcTests
    {
        [Fact]
        public void Crc97CheckDigitsMakeANumberThatChecks()
        {
            // The Crc97 result is written as two digits after the data, and CheckCrc97 accepts
            // that label. The '00' format keeps both digits when the check value is below 10.
            Assert.Equal(75, Crc.Crc97("123456"));
            string label = "123456" + string.Format("{0:00}", Crc.Crc97("123456"));
            Assert.True(Crc.CheckCrc97(label));
            Assert.True(Crc.CheckCrc97("0012345" + string.Format("{0:00}", Crc.Crc97("0012345"))));
            // 12355675 differs from the valid label 12345675 in one digit and fails, and the six
            // data digits alone fail too.
            Assert.False(Crc.CheckCrc97("12355675"));
            Assert.False(Crc.CheckCrc97("123456"));
        }
    }

    public class DateTimeHelperTests
    {
        [Fact]
        public void FixedFormatsAndTheirParsing()
        {
            var time = new DateTime(2026, 3, 5, 7, 8, 9);
            // Hours, minutes and seconds get two digits each. Dates come day first, month first or
            // year first, with the given separator.
            Assert.Equal("07:08:09", DateTimeHelper.GetTimeHHMMSS(time));
            Assert.Equal("05.03.2026", DateTimeHelper.GetDateDDMMYYYY(time));
            Assert.Equal("03/05/2026", DateTimeHelper.GetDateMMDDYYYY(time, "/"));
            Assert.Equal("05-03-26", DateTimeHelper.GetDateDDMMYY(time, "-"));
            Assert.Equal("20260305", DateTimeHelper.GetDateYYYYMMDD(time));
            Assert.Equal("0503260708", DateTimeHelper.GetDateTimeDDMMYYHHmm(time));

            // The ten-digit form holds no seconds, so parsing it back gives seconds of 0.
            Assert.Equal(new DateTime(2026, 3, 5, 7, 8, 0), DateTimeHelper.GetDateTimeDDMMYYHHmm("0503260708"));
            Assert.Equal(new DateTime(2026, 3, 5), DateTimeHelper.GetDateTimeMMDDYYYY("03/05/2026", "/"));
            // This overload takes the date from the DateTime and the time from the text, and a
            // one-digit hour is accepted.
            Assert.Equal(new DateTime(2026, 3, 5, 14, 30, 0), DateTimeHelper.GetDateTime(time, "14:30"));
            Assert.Equal(new DateTime(2026, 3, 5, 8, 15, 0), DateTimeHelper.GetDateTime(time, "8:15"));
            // The single-argument parser accepts year first with dots, day first with dots, and
            // month first with slashes, with the time before or after the date.
            Assert.Equal(new DateTime(2026, 3, 5, 14, 30, 15), DateTimeHelper.GetDateTime("2026.03.05 14:30:15"));
            Assert.Equal(new DateTime(2026, 3, 5), DateTimeHelper.GetDateTime("05.03.2026"));
            Assert.Equal(new DateTime(2026, 3, 5, 8, 15, 0), DateTimeHelper.GetDateTime("03/05/2026 8:15"));
            Assert.Equal(new DateTime(2026, 3, 5, 8, 15, 0), DateTimeHelper.GetDateTime("8:15 05.03.2026"));
            // 8640100 hundredths are 86401 seconds, one day and one second, so counted from the
            // start of the year the result is the second day at 00:00:01.
            Assert.Equal(new DateTime(2026, 1, 2, 0, 0, 1), DateTimeHelper.CombineYearAndHundredsPerSecond(2026, 8640100));
        }
    }

    public class StringHelperTests
    {
        [Fact]
        public void PaddingHexAndNumbers()
        {
            // Pads on the left up to the width; longer text is left as it is.
            Assert.Equal("007", StringHelper.AddLeadingChar("7", '0', 3));
            Assert.Equal("1234", StringHelper.AddLeadingChar("1234", '0', 3));
            byte[] bytes = { 0x01, 0x32, 0xF4 };
            // Hex output is lower case, and parsing accepts upper case.
            Assert.Equal("0132f4", StringHelper.ByteArrayToHexString(bytes));
            Assert.Equal(bytes, StringHelper.HexStringToByteArray("0132F4"));
            Assert.Equal(new byte[] { 0x41, 0x42 }, StringHelper.ToByteArray("AB"));
            // Uses '.' as the decimal point and rounds: 2.996 to two places gives 3.00, and zero
            // places gives no point at all.
            Assert.Equal("1.25", StringHelper.ToFormatedDouble(1.25, 2));
            Assert.Equal("-1.25", StringHelper.ToFormatedDouble(-1.25, 2));
            Assert.Equal("3.00", StringHelper.ToFormatedDouble(2.996, 2));
            Assert.Equal("-3", StringHelper.ToFormatedDouble(-3.2, 0));
            // Each digit d becomes 9 - d, so 0129 gives 9870.
            Assert.Equal("9870", StringHelper.InvertDigits("0129"));
        }

        [Fact]
        public void TagsAndTexts()
        {
            // Tag names match in any case. A self-closing tag yields a single space and an absent
            // tag yields null.
            Assert.Equal("red", StringHelper.GetXmlTag("a<Color>red</Color>b", "COLOR"));
            Assert.Equal(" ", StringHelper.GetXmlTag("a<CR/>b", "CR"));
            Assert.Null(StringHelper.GetXmlTag("ab", "CR"));
            // Removes both a tag with its content and a self-closing tag, in any case.
            Assert.Equal("ab", StringHelper.RemoveXmlTag("a<CR>x</CR>b", "CR"));
            Assert.Equal("ab", StringHelper.RemoveXmlTag("a<cr/>b", "CR"));
            Assert.Equal("abc", StringHelper.RemoveXmlTag("a<CR>x</CR>b<CR/>c", "CR"));
            Assert.True(StringHelper.ContainsXmlTag("x<CR/>", "CR"));
            // An opening tag with neither its end nor a self-closing form does not count.
            Assert.False(StringHelper.ContainsXmlTag("x<CR>", "CR"));
            // Removal repeats until no match is left: aabb loses ab to give ab, which is then
            // removed as well.
            Assert.Equal("", StringHelper.RemoveSubString("aabb", "ab"));
            // Runs on a task with a five-second wait, so a call that does not return fails the
            // test instead of blocking it.
            Task<string> nothingRemoved = Task.Run(() => StringHelper.RemoveSubString("aabb", ""));
            Assert.True(nothingRemoved.Wait(5000), "removing an empty string never ends");
            Assert.Equal("aabb", nothingRemoved.Result);
            // Only ASCII letters and digits are kept; the hyphen, the space and the non-ASCII
            // letter are dropped.
            Assert.Equal("aB3", StringHelper.ReduceToLiteralCharacters("a-B 3\u00fc"));
            // Each part is trimmed before the parts are joined with the separator.
            Assert.Equal("a, b", StringHelper.ConcatenateAndTrim(" a", "b ", ", "));
            Assert.Equal("abc", "abcdef".LimitedString(3));
            // A null string gives an empty string.
            Assert.Equal("", ((string)null).LimitedString(3));
        }
    }

    public class PropertyContainerTests
    {
        [Fact]
        public void SwitchesTakeTheWordsAfterThem()
        {
            // Words before the first switch belong to no switch. '+' enables, '-' disables, and
            // '/' gathers the words that follow, joined by spaces, up to the next switch.
            var switches = new PropertyContainer(new[] { "file.txt", "+Verbose", "/path", "my", "dir", "-log", "/flag" });
            Assert.True(switches.IsEnabled("verbose"));
            // An enabled switch holds no string value.
            Assert.Null(switches["Verbose"] as string);
            Assert.Equal("my dir", switches["PATH"]);
            Assert.True(switches.IsDisabled("log"));
            Assert.True(switches.Contains("flag"));
            // A '/' switch with no words is present but neither enabled nor disabled, and keys
            // match in any case.
            Assert.False(switches.IsEnabled("flag") || switches.IsDisabled("flag"));
            Assert.False(switches.Contains("file.txt"));
        }
    }

    public class PresentationHelperTests
    {
        /// <summary>
        /// Card compares two cards by Name using an ordinal comparison.
        /// </summary>
        public class Card : IComparer<Card>
        {
            public string Name { get; set; }
            public int Compare(Card x, Card y) { return string.Compare(x.Name, y.Name, StringComparison.Ordinal); }
        }

        [Fact]
        public void TypedListReportsChangesAndSortsWithTheItemsComparer()
        {
            var list = new TypedList<Card>(new[] { new Card { Name = "Carl" }, new Card { Name = "Anna" } });
            var changes = new List<ListChangedType>();
            list.ListChanged += (s, e) => changes.Add(e.ListChangedType);

            // Add returns the new index, which is 2 after the two initial cards.
            Assert.Equal(2, list.Add(new Card { Name = "Bert" }));
            Assert.False(list.IsSorted);
            list.SortByProperty("Name", ListSortDirection.Ascending);
            Assert.True(list.IsSorted);
            Assert.Equal("Name", list.SortProperty.Name);
            Assert.Equal(new[] { "Anna", "Bert", "Carl" }, list.ToArray().Select(c => c.Name));
            list.RemoveAt(0);
            // ListChanged is raised by Add, the sort and RemoveAt: ItemAdded, then a Reset for the
            // reordering, then ItemDeleted.
            Assert.Equal(new[] { ListChangedType.ItemAdded, ListChangedType.Reset, ListChangedType.ItemDeleted }, changes.ToArray());
            Assert.Equal("Name", list.GetItemProperties(null).Find("Name", false).Name);
            Assert.Throws<NotSupportedException>(() => list.Find(null, null));
        }

        [Fact]
        public void EventQueueSignalsWhileItHoldsEvents()
        {
            var queue = new EventQueue<string>();
            // WaitOne(0) polls the handle without waiting, and the handle is set only while items
            // are queued.
            Assert.False(queue.DataAvailable.WaitOne(0));
            queue.Enqueue("second");
            queue.EnqueueHighPriority("first");
            Assert.True(queue.DataAvailable.WaitOne(0));
            // The high-priority item comes out first although it was added last, and an empty
            // queue returns null.
            Assert.Equal("first", queue.Dequeue());
            Assert.Equal("second", queue.Dequeue());
            Assert.False(queue.DataAvailable.WaitOne(0));
            Assert.Null(queue.Dequeue());
        }

        [Fact]
        public void WarningServiceCollectsEachWarningOnce()
        {
            // A Guid keeps this warning apart from others in the shared static store.
            string warning = "Lane 7 not reachable " + Guid.NewGuid();
            int changed = 0;
            EventHandler onChanged = (s, e) => changed++;
            WarningService.WarningTextChanged += onChanged;
            try
            {
                // 'Lane 7 not reachable ' is 21 characters, so Substring(21) is the Guid and the
                // formatted text equals warning. Adding the same text again must not store it
                // twice.
                WarningService.AddWarningFormat("Lane {0} not reachable {1}", 7, warning.Substring(21));
                WarningService.AddWarning(warning);
                // Each stored warning is a line that starts with the time in brackets and ends in
                // CRLF.
                Assert.Matches(@"\[\d\d:\d\d:\d\d\] " + warning + "\r\n", WarningService.WarningText);
                Assert.Equal(1, WarningService.WarningText.Split(new[] { warning }, StringSplitOptions.None).Length - 1);
                Assert.True(changed >= 1);
                // Cleared so later tests start without this warning.
                WarningService.ClearWarnings();
                Assert.DoesNotContain(warning, WarningService.WarningText);
            }
            finally
            {
                WarningService.WarningTextChanged -= onChanged;
            }
        }
    }

    public class CsvHelperTests
    {
        public class Entry
        {
            public string Name { get; set; }
            public int Shots { get; set; }
            public double Score { get; set; }
            public bool Final { get; set; }
            public TimeSpan Time { get; set; }
        }

        /// <summary>
        /// Maps CSV header names to property names: 'Schuesse' maps to Shots, and 'Tag' maps to a
        /// name that Entry has no property for.
        /// </summary>
        private static CsvHelper NewHelper(Entry target)
        {
            var csv = new CsvHelper { TargetObject = target };
            csv.AddColumnMapping("Tag", "Tag");
            csv.AddColumnMapping("Name", "Name");
            csv.AddColumnMapping("Schuesse", "Shots");
            csv.AddColumnMapping("Score", "Score");
            csv.AddColumnMapping("Final", "Final");
            return csv;
        }

        [Fact]
        public void ImportMapsColumnsAndSetsProperties()
        {
            var entry = new Entry();
            CsvHelper csv = NewHelper(entry);
            // ParseData returns null on success. The second row uses commas and still parses, and
            // the quotes around a field are removed.
            Assert.Null(csv.ParseData("Tag;Name;Schuesse;Score;Final\r\nE;\"Muster Anna\";60;99.5;1\r\nE,Meier,40,98,0\r\n"));
            // ColumnNames holds the mapped property names in header order.
            Assert.Equal(new[] { "Tag", "Name", "Shots", "Score", "Final" }, csv.ColumnNames);
            Assert.Equal(2, csv.Data.Length);
            Assert.Equal(2, csv.GetColumnIndex("Schuesse"));

            // Strings are converted to each property's type, so '1' gives true.
            PropertyHelper.SetAllProperties(entry, csv.ColumnNames, csv.Data[0]);
            Assert.Equal("Muster Anna", entry.Name);
            Assert.Equal(60, entry.Shots);
            Assert.Equal(99.5, entry.Score);
            Assert.True(entry.Final);
            // '12:30' is read as 12 minutes 30 seconds. 'many' cannot become an int, so Shots
            // keeps 60 and no exception is thrown.
            PropertyHelper.SetAllProperties(entry, new[] { "Time", "Shots" }, new[] { "12:30", "many" });
            Assert.Equal(new TimeSpan(0, 12, 30), entry.Time);
            Assert.Equal(60, entry.Shots);
        }

        [Fact]
        public void ImportReportsBadColumnsMissingDataAndBadValues()
        {
            string badColumns = NewHelper(new Entry()).ParseData("Tag;Nam;Shots;Weight\r\nE;x;1;2");
            // Unknown headers are listed, each quoted and followed by a space, and 'Shots' is not
            // among them.
            Assert.Equal("Valid column names are allowed only. Invalid column names: 'Nam' 'Weight' ", badColumns);
            Assert.Equal("No data available in excel export.", NewHelper(new Entry()).ParseData("Tag;Name\r\n"));

            // Line feeds alone also separate rows. All problems are gathered into one text of
            // lines starting with '- ', which name the property rather than the CSV column.
            string badValue = NewHelper(new Entry()).ParseData("Tag;Schuesse;Final;Name\nE;sixty;yes;Anna\nE;40\n");
            Assert.StartsWith("- Not all rows have same number of fields!", badValue);
            Assert.Contains("- Value \"sixty\" can not be casted to int (Field name: Shots)\n", badValue);
            Assert.Contains("- Value \"yes\" can not be casted to Boolean (Field name: Final)\n", badValue);
        }

        [Fact]
        public void AreEqualComparesNullSafelyAndArraysByElement()
        {
            // Null equals only null, and arrays are compared element by element.
            Assert.True(PropertyHelper.AreEqual((object)null, null));
            Assert.False(PropertyHelper.AreEqual("a", null));
            Assert.True(PropertyHelper.AreEqual(new byte[] { 1, 2 }, new byte[] { 1, 2 }));
            Assert.False(PropertyHelper.AreEqual(new byte[] { 1, 2 }, new byte[] { 1, 3 }));
            Assert.True(PropertyHelper.AreEqual(new object[] { "a", 1 }, new object[] { "a", 1 }));
            // HaveEqualProperty compares one named property of two objects.
            Assert.True(PropertyHelper.HaveEqualProperty(new Entry { Shots = 3 }, new Entry { Shots = 3 }, "Shots"));
        }
    }

    public class ImageHelperTests
    {
        /// <summary>
        /// Returns a bitmap of the given size cleared to one colour.
        /// </summary>
        private static Bitmap Filled(int width, int height, Color color)
        {
            var bitmap = new Bitmap(width, height);
            bitmap.SetResolution(96, 96);       // as a loaded picture has; a new one under Mono has none
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        [Fact]
        public void ResizeAndZoomKeepTheAspectRatio()
        {
            Bitmap wide = Filled(200, 100, Color.Red);
            // StretchImage ignores the ratio: 200 by 100 becomes exactly 50 by 60.
            Assert.Equal(new Size(50, 60), ImageHelper.StretchImage(wide, 50, 60).Size);

            // ResizeImage fits 200 by 100 into 100 by 100 as 100 by 50 and fills the rest with
            // blue, so row 10 is blue and row 50 is red.
            var resized = (Bitmap)ImageHelper.ResizeImage(wide, 100, 100, Color.Blue);
            Assert.Equal(Color.Blue.ToArgb(), resized.GetPixel(50, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), resized.GetPixel(50, 50).ToArgb());

            // Given only a size, ZoomImageInto returns the scaled 100 by 50 image with no padding.
            // Given a destination, it paints the given background around the image.
            Assert.Equal(new Size(100, 50), ImageHelper.ZoomImageInto(wide, 100, 100, Color.Blue).Size);
            Bitmap destination = Filled(100, 100, Color.Green);
            ImageHelper.ZoomImageInto(wide, destination, Color.White);
            Assert.Equal(Color.White.ToArgb(), destination.GetPixel(50, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), destination.GetPixel(50, 50).ToArgb());
        }

        [Fact]
        public void ChangeColorTurnsTheOldColourIntoTheNew()
        {
            Bitmap image = Filled(10, 10, Color.FromArgb(100, 50, 50));
            // After the change each channel may differ by up to 2.
            var changed = (Bitmap)ImageHelper.ChangeColor(image, Color.FromArgb(100, 50, 50), Color.FromArgb(200, 0, 0));
            Color pixel = changed.GetPixel(5, 5);
            Assert.InRange(pixel.R, 198, 202);
            Assert.InRange(pixel.G + pixel.B, 0, 2);
            // When the old and new colours are the same, the image itself is returned.
            Assert.Same(image, ImageHelper.ChangeColor(image, Color.Red, Color.Red));
        }

        [Fact]
        public void ImageToBytesAndBack()
        {
            // ImageToByteArray writes PNG, checked by the first four signature bytes.
            byte[] png = ImageHelper.ImageToByteArray(Filled(8, 4, Color.Yellow));
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
            var back = (Bitmap)ImageHelper.ByteArrayToImage(png);
            Assert.Equal(new Size(8, 4), back.Size);
            Assert.Equal(Color.Yellow.ToArgb(), back.GetPixel(3, 2).ToArgb());
            // Bytes that are no image give null, as does a null image.
            Assert.Null(ImageHelper.ByteArrayToImage(new byte[] { 1, 2, 3 }));
            Assert.Null(ImageHelper.ImageToByteArray(null));
        }
    }
}
