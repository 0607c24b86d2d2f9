/*
 * Writes the XmlPersistent-marked properties of a plain class as XML attributes with XmlHelper and
 * reads them back. Only marked properties are written. Int, double, bool, string and enum values
 * come back with their types, and a double written under one culture reads back under another.
 * Missing or unparseable attributes leave the target property at its value.
 */
using System.Globalization;
using System.Threading;
using System.Xml;
using Bravorio.Legacy.Common.Xml;
using Xunit;

namespace Bravorio.Tests
{
    public class XmlHelperTests
    {
        public enum Mode { Off, Single, Series }

        public class Discipline
        {
            [XmlPersistent] public string Name { get; set; }
            [XmlPersistent] public int Shots { get; set; }
            [XmlPersistent] public double Distance { get; set; }
            [XmlPersistent] public bool Decimal { get; set; }
            [XmlPersistent] public Mode Mode { get; set; }
            /// <summary>
            /// Comment has no XmlPersistent attribute, so it is neither written nor read.
            /// </summary>
            public string Comment { get; set; }
        }

        [Fact]
        public void PersistentPropertiesAreWrittenAndReadBack()
        {
            var document = new XmlDocument();
            XmlElement element = document.CreateElement("Discipline");
            document.AppendChild(element);
            var written = new Discipline { Name = "Air rifle", Shots = 60, Distance = 10.5, Decimal = true, Mode = Mode.Series, Comment = "not kept" };

            XmlHelper.AppendPersistentPropertiesAsXmlAttribut(element, written);
            // The int is written as the text 60, and the unmarked property gets no attribute at
            // all.
            Assert.Equal("60", element.GetAttribute("Shots"));
            Assert.False(element.HasAttribute("Comment"));

            var read = new Discipline();
            XmlHelper.ParseXmlAttributesForPersistentProperties(element, read);
            Assert.Equal("Air rifle", read.Name);
            Assert.Equal(60, read.Shots);
            Assert.Equal(10.5, read.Distance);
            Assert.True(read.Decimal);
            Assert.Equal(Mode.Series, read.Mode);
            Assert.Null(read.Comment);

            // written where the decimal separator is a comma, read where it is a point
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE uses a comma as decimal separator. The value 10.5 written under it must
                // still read back as 10.5 under en-US.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                XmlElement german = document.CreateElement("Discipline");
                XmlHelper.AppendPersistentPropertiesAsXmlAttribut(german, written);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var readElsewhere = new Discipline();
                XmlHelper.ParseXmlAttributesForPersistentProperties(german, readElsewhere);
                Assert.Equal(10.5, readElsewhere.Distance);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MissingOrBadAttributeKeepsThePropertyValue()
        {
            var document = new XmlDocument();
            // Shots holds text that is not a number, and the Distance and Decimal attributes are
            // missing.
            document.LoadXml("<Discipline Name=\"Pistol\" Shots=\"many\" />");
            var read = new Discipline { Shots = 40, Decimal = true, Distance = 25 };

            XmlHelper.ParseXmlAttributesForPersistentProperties(document.DocumentElement, read);

            Assert.Equal("Pistol", read.Name);
            // The values set before parsing remain, and only Name is taken from the XML.
            Assert.Equal(40, read.Shots);
            Assert.True(read.Decimal);
            Assert.Equal(25, read.Distance);
        }
    }
}
