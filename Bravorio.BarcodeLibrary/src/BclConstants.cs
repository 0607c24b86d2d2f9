/*
 * Holds default setting values and fixed file names as string constants, grouped in nested classes
 * so callers write BclConstants.Settings or BclConstants.Files.
 */
namespace Bravorio.BarcodeLibrary {
    public class BclConstants {
        public class Settings {
            public const string cDefaultLanguage = "GERMAN";
            public const string cDefaultFilter = "9003";
        }

        public class Files {
            public const string cAllLanguagesTab = "AllLanguages.tab";
            public const string cTargetIni = "Target.ini";
            public const string cSystemBarcodesTxt = "SystemBarcodes.txt";
        }
    }
}
