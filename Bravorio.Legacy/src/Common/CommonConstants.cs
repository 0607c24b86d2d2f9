/*
 * Groups fixed folder names, file extensions, XML declaration values and numeric limits as
 * constants in nested classes, so callers refer to them as CommonConstants.FilePaths.cSettingsDir
 * and similar; nothing here holds state or runs logic.
 */
namespace Bravorio.Legacy.Common
{
    using Bravorio.Legacy.Common.Helper;

    public class CommonConstants
    {
        public class FilePaths
        {
            public const string cSettingsDir = "Settings";
            public const string cResourcesDir = "Resources";
            public const string cLegacyResourcesDir = "LegacyResources";
            public const string cHelpDir = "Help";
            public const string cTemplatesDir = "Templates";
            public const string cLogDir = "Log";
            public const string cConfigDir = "Config";

            public const string cBravorioAGDir = "BRAVORIO AG";

            /// <summary>
            /// These relative paths start with the same text as cLegacyResourcesDir and use
            /// backslash separators, but they are written out as whole literals rather than built
            /// from the other constants.
            /// </summary>
            public const string cLayoutTemplateDir = "LegacyResources\\RangeProxy\\LayoutTemplates";
            public const string cShooterNamesDir = "LegacyResources\\RangeProxy\\ShooterNames";
        }

        public class FileExtensions
        {
            public const string cCsv = ".csv";
            public const string cTxt = ".txt";
        }

        public class XmlConstants
        {
            public const string cXmlDeclarationVersion = "1.0";
            public const string cXmlDeclarationEncoding = "utf-8";
        }

        public class DefaultSettings
        {
            public const int cDefaultStartNumber = 0;
        }

        public class ApplicationSettings
        {
            /// <summary>
            /// Unlike the const members, this is a static readonly field, so its value is read at
            /// run time and is not copied into code in other assemblies that use it.
            /// </summary>
            public static readonly int sScreenResolution = 92;
        }

        public class SqlSettings
        {
            public const long cDateTimeMaxTicks = 3155378975999970000;
            public const long cDateTimeMinTicks = 552877920000000000;
        }
    }
}
