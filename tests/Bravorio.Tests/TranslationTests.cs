/*
 * Writes a small translation table to a temp file and points SimpleTranslation.Filename at it.
 * xUnit makes a new instance for each test, so the constructor runs before every test and Dispose
 * restores the previous filename after it. The tests cover lookup fallbacks, DateTimeHelper
 * formats taken from the table, and SettingsTypeDescriptor showing only translated properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.SimpleTranslation;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// SimpleTranslation.Filename is process-wide: everything reading it runs in this one class.
    /// </summary>
    public class TranslationTests : IDisposable
    {
        private readonly string mFile = Path.GetTempFileName();
        private readonly string mPreviousFile = SimpleTranslation.Filename;

        public TranslationTests()
        {
            // Each line holds a group, an identifier and a text, with optional further fields. The
            // SettingsMotor entry's fourth and fifth fields are expected as category and
            // description. The DateTimeFormat entry is expected to give upper-case output.
            File.WriteAllLines(mFile, new[]
            {
                "// Group;Identifier;Text",
                "General;DateFormat;{0:dd.MM.yyyy}",
                "General;StartDateTimeFormat;{0:dd.MM.yyyy HH:mm}",
                "General;DateTimeFormat;day {0:dd}.ToUpper()",
                "Phase;Final;Final;F",
                "Stage;Final;Finale",
                "SettingsMotor;Speed;Speed (km/h);Motion;How fast the target runs",
            });
            SimpleTranslation.Filename = mFile;
        }

        public void Dispose()
        {
            SimpleTranslation.Filename = mPreviousFile;
            File.Delete(mFile);
        }

        public class Motor
        {
            public int Speed { get; set; }
            /// <summary>
            /// Secret has no table entry, so the descriptor is expected to hide it.
            /// </summary>
            public string Secret { get; set; }
        }

        [Fact]
        public void TranslateFindsGroupThenIdentifierThenKeepsTheText()
        {
            Assert.Equal("Finale", SimpleTranslation.Translate("Stage", "Final"));
            // Everything after the identifier, including any later semicolons, is returned as the
            // text.
            Assert.Equal("Final;F", SimpleTranslation.Translate("Phase", "Final"));
            // other group: the first entry of the identifier, all of its text
            Assert.Equal("Final;F", SimpleTranslation.Translate("Ranker", "Final"));
            // An unknown identifier comes back unchanged, and a null identifier gives an empty
            // string.
            Assert.Equal("Semi", SimpleTranslation.Translate("Stage", "Semi"));
            Assert.Equal(string.Empty, SimpleTranslation.Translate("Stage", null));

            // When the group has to match, the missing Ranker entry leaves the identifier as it
            // is.
            Assert.Equal("Final", SimpleTranslation.TranslateCorrectGroupMandatory("Ranker", "Final"));
            Assert.Equal("Finale", SimpleTranslation.TranslateCorrectGroupMandatory("Stage", "Final"));
            Assert.True(SimpleTranslation.Contains("Stage", "Final"));
            Assert.False(SimpleTranslation.Contains("Ranker", "Final"));
            // The header comment line must not count as an entry.
            Assert.False(SimpleTranslation.Contains("//", "Group"));
        }

        [Fact]
        public void DateTimeHelperFormatsWithTheTranslatedFormats()
        {
            var midnight = new DateTime(2026, 3, 5);
            var start = new DateTime(2026, 3, 5, 9, 30, 0);
            // At 9:30 the date format shows only the date. The start format drops the time at
            // midnight and adds hours and minutes otherwise.
            Assert.Equal("05.03.2026", DateTimeHelper.GetFormatedDate(start));
            Assert.Equal("05.03.2026", DateTimeHelper.GetFormatedStartDateTime(midnight));
            Assert.Equal("05.03.2026 09:30", DateTimeHelper.GetFormatedStartDateTime(start));
            Assert.Equal("DAY 05", DateTimeHelper.GetFormatedDateTime(start));
        }

        [Fact]
        public void SettingsTypeDescriptorShowsOnlyTranslatedPropertiesWithTheirTexts()
        {
            var motor = new Motor { Speed = 3 };
            var descriptor = new SettingsTypeDescriptor("Motor", motor);

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(descriptor);
            PropertyDescriptor speed = Assert.Single(properties.Cast<PropertyDescriptor>());
            Assert.Equal("Speed (km/h)", speed.DisplayName);
            Assert.Equal("Motion", speed.Category);
            Assert.Equal("How fast the target runs", speed.Description);
            // The value is read through the owner the descriptor reports, and SetValue writes
            // straight to the wrapped object.
            Assert.Equal(3, speed.GetValue(descriptor.GetPropertyOwner(speed)));
            speed.SetValue(motor, 5);
            Assert.Equal(5, motor.Speed);
        }
    }
}
