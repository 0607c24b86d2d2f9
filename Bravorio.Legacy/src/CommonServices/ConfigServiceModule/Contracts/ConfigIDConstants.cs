/*
 * Collects the string keys under which settings are named, in three tiers: top-level categories,
 * groups meant to sit under a category, and parameter IDs nested in classes per group. The classes
 * only hold constants. Nothing here ties a group to its category or a parameter class to its
 * group, so that pairing is made wherever the keys are used. Several strings recur in different
 * tiers or classes, so a key is unique only together with the parent it is looked up under.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
	/// <summary>
	/// If one of these strings is passed as a ConfigParameter identifier, Save uses it as an XML
	/// element name. Load finds it with the element indexer, which returns the first child of that
	/// name, so two parameters saved under the same parent must not share a string.
	/// </summary>
	public class ConfigIDConstants
	{
		// Kategorien für Einstellungen auf oberster ebene
		public class SettingCategories
		{
			/// <summary>
			/// Each category string equals its constant name without the leading c, except
			/// cInternetSettings, whose string is Internet.
			/// </summary>
			public const string cTargetSettings = "TargetSettings";
			public const string cApplicationSettings = "ApplicationSettings";
			public const string cInternetSettings = "Internet";
			public const string cImportExport = "ImportExport";
			public const string cScoreBoardSettings = "ScoreBoardSettings";
			public const string cReportSettings = "ReportSettings";
		}

		// Gruppen die einer übergeordneten Kategorie zugeordnet werden müssen
		public class SettingGroups
		{
			/// <summary>
			/// Every group string equals its constant name without the leading c, unlike some
			/// category and parameter keys.
			/// </summary>
			public const string cShots = "Shots";
			public const string cCompetitionShots = "CompetitionShots";
			public const string cSightingShots = "SightingShots";
			public const string cLastShot = "LastShot";
			public const string cZoom = "Zoom";
			public const string cReportShots = "ReportShots";
			public const string cReportZoom = "ReportZoom";
			public const string cParameter = "Parameter";
			public const string cTargetContent = "TargetContent";
			public const string cPrintTargetContainer = "PrintTargetContainer";
			public const string cPrintTarget = "PrintTarget";
			public const string cDemoMode = "DemoMode";
			public const string cScoreBoard = "ScoreBoard";
			public const string cAutoSave = "AutoSave";
			public const string cFeatures = "Features";
			public const string cShotImport = "ShotImport";
			public const string cDataExport = "DataExport";
			public const string cScoreBoardContent = "ScoreBoardContent";
			public const string cScoreBoardDocuments = "ScoreBoardDocuments";
			public const string cScoreBoardTargets = "ScoreBoardTargets";
			public const string cFiveTargetEvent = "FiveTargetEvent";
			public const string cLonInterface = "LonInterface";
			public const string cReportFeatures = "ReportFeatures";
		}

		// Parameter von z.B. Shots (Symbol, Farbe usw)
		public class ParamIds
		{
			public class Shot
			{
				public const string cSymbol = "Symbol";
				public const string cSize = "SymbolSize";
				public const string cShowShotNumber = "ShowShotNumber";
				public const string cDrawArrow = "DrawArrow";
				public const string cDrawLineBetweenShots = "DrawLineBetweenShots";
				/// <summary>
				/// cSize and cSymbolSize hold the same string, so either one addresses the same
				/// stored parameter.
				/// </summary>
				public const string cSymbolSize = "SymbolSize";

				/// <summary>
				/// cBorder holds BorderColor, the same string as ScoreBoard.cBorderColor, so the
				/// two stay distinct only when stored under different parents.
				/// </summary>
				public class Colors
				{
					public const string cFill = "FillColor";
					public const string cBorder = "BorderColor";
					public const string cNumber = "NumberColor";
					public const string cNumberBackground = "NubmerBackgroundColor";
					public const string cInnerTen = "InnerTen";

					/// <summary>
					/// Like cInnerTen, these strings carry no Color suffix, unlike the first four
					/// keys in this class; the string, not the constant name, is what gets matched.
					/// </summary>
					public const string cTenOrBetter = "TenOrBetter";
					public const string cNineOrBetter = "NineOrBetter";
					public const string cLessThanNine = "LessThanNine";
				}
			} // class shot

			public class Zoom
			{
				public const string cPredefined = "PredefinedZoom";
				/// <summary>
				/// Constant names and strings differ in this class: cAutoMin and cAutoMax map to
				/// MinZoom and MaxZoom, so search stored settings by the string value.
				/// </summary>
				public const string cAutoMin = "MinZoom";
				public const string cAutoMax = "MaxZoom";
				public const string cKind = "ZoomKind";
			} // class Zoom

			public class TargetContent
			{
				/// <summary>
				/// ShowHeader also appears as SBDocuments.cShowHeader; the two are told apart only
				/// by the parent they are stored under.
				/// </summary>
				public const string cShowHeader = "ShowHeader";
				public const string cShowFooter = "ShowFooter";
			} // class TargetContent

			public class DemoMode
			{
				/// <summary>
				/// Same string as SettingGroups.cDemoMode, so the parameter and the group share the
				/// name DemoMode.
				/// </summary>
				public const string cDemoMode = "DemoMode";
			} // class DemoMode

			/// <summary>
			/// Both strings carry an AutoSave prefix, which keeps them apart from
			/// ShotImport.cImportInterval and other interval or enable keys.
			/// </summary>
			public class AutoSave
			{
				public const string cEnabled = "AutoSaveEnabled";
				public const string cInterval = "AutoSaveInterval";
			}


			public class Features
			{
				public const string cCreateDeliveryFiles = "CreateDeliveryFiles";
				public const string cAddBravorioPostFixToPdf = "AddBravorioPostFixToPdf";
				public const string cEntryNameToUpperCase = "EntryNameToUpperCase";
				public const string cNationToUpperCase = "NationToUpperCase";
				public const string cAddGenderToShootEventName = "AddGenderToShootEventName";
				public const string cWeaponIconEnabled = "WeaponIconEnabled";
				public const string cGenderIconEnabled = "GenderIconEnabled";
				public const string cStartListByFiringPoint = "StartListByFiringPoint";
				public const string cShowAllRelays = "ShowAllRelays";
				public const string cPrintoutAtTermination = "PrintoutAtTermination";
				public const string cDatabaseFormat = "DatabaseFormat";
				public const string cUserDefinedConnectionString = "UserDefinedConnectionString";
				public const string cDateFormat = "DateFormat";
			}

			public class ShotImport
			{
				public const string cImportMode = "ImportMode";
				public const string cBravorioDataDataPath = "BravorioDataDataPath";
				public const string cImportInterval = "ImportInterval";
				public const string cBravorioDataIPAddress = "BravorioDataIPAddress";
				public const string cBravorioDataIpPort = "BravorioDataIpPort";
			}

			/// <summary>
			/// Neither IssfServerUrl nor FtpExport has a matching key in SettingGroups. The string
			/// Url is generic, so it stays unique only under its own parent.
			/// </summary>
			public class IssfServerUrl
			{
				public const string cUrl = "Url";
			}

			public class FtpExport
			{
				public const string cFtpExportPaths = "FtpExportPaths";
			}

			public class DataExport
			{
				public const string cExportPaths = "ExportPaths";
				public const string cEnableOdfServer = "EnableOdfServer";
				public const string cOdfServerPort = "OdfServerPort";
				public const string cReportDefaultFont = "ReportDefaultFont";
			}

			public class ScoreBoard
			{
				/// <summary>
				/// cBackgroundColor maps to the short string BgColor, and cBorderColor repeats the
				/// string of Shot.Colors.cBorder.
				/// </summary>
				public const string cBackgroundColor = "BgColor";
				public const string cBorderColor = "BorderColor";
				public const string cStaticTextColor = "StaticTextColor";
				public const string cDataTextColor = "DataTextColor";
				public const string cBorderWidth = "BorderWidth";
				public const string cHeaderFont = "HeaderFont";
				public const string cGeneralFont = "GeneralFont";
				public const string cShooterPresentationFont = "ShooterPresentationFont";
			}

			public class SBDocuments
			{
				public const string cShowHideName = "ShowHideName";
				public const string cShowHideFirstName = "ShowHideFirstName";
				public const string cShowHideDisplayName = "ShowHideDisplayName";
				public const string cShowHideAverage = "ShowHideAverage";
				public const string cShowHideScoreForecast = "ShowHideScoreForecast";
				public const string cShowHideRankingRemarks = "ShowHideRankingRemarks";
				public const string cShowHideRelay = "ShowHideRelay";
				public const string cShowHideTargetNumber = "ShowHideTargetNumber";
				public const string cShowHideStartNumber = "ShowHideStartNumber";
				public const string cShowHideNation = "ShowHideNation";
				public const string cShowHideFlag = "ShowHideFlag";
				public const string cShowHideQualiTotal = "ShowHideQualiTotal";
				public const string cShowHideFinalTotal = "ShowHideFinalTotal";
				public const string cShowHideTotal = "ShowHideTotal";
				public const string cShowHideScoreBehindPrevious = "ShowHideScoreBehindPrevious";
				public const string cShowHideScoreBehindLeader = "ShowHideScoreBehindLeader";
				public const string cShowHideLostScore = "ShowHideLostScore";
				public const string cNumberOfVisibleSeries = "NumberOfVisibleSeries";
				/// <summary>
				/// This and the other static string entries below are not compile-time constants.
				/// Unlike the const members, they are read at run time rather than copied into
				/// callers at build time, and they cannot serve as case labels or attribute
				/// arguments.
				/// </summary>
				public static string cNumberOfVisibleStages = "NumberOfVisibleStages";
				public const string cShowHeader = "ShowHeader";
				public const string cScrollMode = "ScrollMode";
				public const string cScrollInterval = "ScorllIntervall";
				public const string cRowSeparatorHeight = "RowSeparatorHeight";
				public const string cNumberOfFixedRows = "NumberOfFixedRows";
				public const string cFlatScoreBoard = "FlatScoreBoard";
				public const string cShootOffBackgroundColor = "ShootOffBackgroundColor";
				public const string cDuellShooter1BackgroundColor = "DuellShooter1BackgroundColor";
				public const string cDuellShooter2BackgroundColor = "DuellShooter2BackgroundColor";
				public static string cRuledOutBackgroundColor = "RuledOutBackgroundColor";
				public static string cShowHideTeamDetails = "ShowHideTeamDetails";
				public static string cShowShooterGroupInTeamRanklist = "ShowShooterGroupInTeamRanklist";
				public static string cShowTeamIndividualResults = "ShowTeamIndividualResults";
			}

			public class SBTargets
			{
				public const string cNameFont = "NameFont";
				public const string cScoreFont = "ScoreFont";
				public const string cNumberOfTargetLines = "NumberOfTargetLines";
				public const string cTextBackgroundColor = "TextBackgroundColor";
				public const string cTextColor = "TextColor";
				public const string cShotsByGroupOnly = "ShotsByGroupOnly";
				public const string cTargetSelectionType = "TargetSelectionType";
				public const string cTargetsFullScreenMode = "TargetsFullScreenMode";
				public const string cTargetSelection = "TargetSelection";
				public const string cTargetLineHeight = "TargetLineHeight";
				public const string cTargetOrderLeftToRight = "TargetOrderLeftToRight";
				public const string cNumberOfRollingShots = "NumberOfRollingShots";
				public const string cShowRank = "ShowRank";
			}

			public class FiveTargetEvent
			{
				public const string cEnableHitMissMode = "EnableHitMissMode";
				public const string cEnableView = "EnableView";
				public const string cShowShots = "ShowShots";
				public const string cHitZoneRadius = "HitZoneRadius";
				public const string cZoomFactor = "ZoomFactor";
				public const string cActiveShooterColor = "ActiveShooterColor";
				public const string cScoreLevelForHit = "ScoreLevelForHit";
				
			}

			public class LonInterface
			{
				public const string cLonDevice = "LonDevice";
			}
		} // class ParamIds
	} // class ConfigIDConstants
} // namespace
