using System.Drawing;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts
{
  public class ScoreBoardConstants
  {
    #region Enumarations

    public enum  TargetSelectionType
    {
      ByStartPosition,
      ByRank,
      ByStartNumber,
      ByFiringPoint,
      Auto
    }

    public enum SettingValueOffOnAuto
    {
      Off = 0,     // Setting is hidden
      On = 1,      // Setting is shown
      Auto = 2     // setting shown, if any data present
    }

    public enum SettingValuesOffNumbersAuto
    {
      Off = 0,     // Setting is hidden
      _1 = 1, _2 = 2, _3 = 3, _4 = 4, _5 = 5, _6 = 6, _7 = 7, _8 = 8, _9 = 9, _10 = 10, 
      _11 = 11, _12 = 12, _13 = 13, _14 = 14, _15 = 15, _16 = 16, _17 = 17, _18 = 18, _19 = 19, _20 = 20,
      _21 = 21, _22 = 22, _23 = 23, _24 = 24, _25 = 25,
      Auto = 26     // setting shown, if any data present
    }

    public enum SettingScrollMode
    {
      Off = 0,     // No scrolling/paging at all
      Scrolling = 1, // Scroll only
      Paging = 2	 // Page only
    }

    #endregion

    /// <summary>
    /// ScoreBoard containing shooters and scores
    /// </summary>
    public class ScoreBoard
    {
      /// <summary>
      /// Default font type
      /// </summary>
      public const string cDefaultFontType = "Arial";
      /// <summary>
      /// Default font size for headers in headerline
      /// </summary>
      public const float cDefaultHeaderFontSize = 26.25f; //26.25 = 21*1.25

      /// <summary>
      /// Default font size for general fields in headerline
      /// </summary>
      public const float cDefaultGeneralFontSize = 15.75f;

      /// <summary>
      /// Default background color
      /// </summary>
      public static Color cDefaultBackgroundColor = Color.DarkBlue;

      /// <summary>
      /// Default border color
      /// </summary>
      public static Color cDefaultBorderColor = Color.LightBlue;

      /// <summary>
      /// Default color for static header texts (left)
      /// </summary>
      public static Color cDefaultStaticTextColor = Color.Yellow;

      /// <summary>
      /// Default color for data text
      /// </summary>
      public static Color cDefaultDataTextColor = Color.Yellow;
      
      /// <summary>
      /// Default border width
      /// </summary>
      public const int cDefaultBorderWidth = 2;
    }

    /// <summary>
    /// Documents shown in ScoreBoard
    /// </summary>
    public class SBDocuments
    {
      /// <summary>
      /// Default value for show/hide average
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideAverage = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide score forecast
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideScoreForecast = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide ranking remarks
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideRankingRemarks = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide relay
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideRelay = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide target number
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideTargetNumber = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide start number
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideStartNumber = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide national origin (nation)
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideNation = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide flag icon
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideFlag = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide qualification total
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideQualiTotal = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide final total
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideFinalTotal = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide total
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideTotal = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide score behind previous
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideScoreBehindPrevious = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide score behind leader
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideScoreBehindLeader = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for show/hide lost score
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHideLostScore = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for number of visible series. If set to 'Auto', their will be series shown,
      /// if there are series present. Otherwise value from user setting will be taken.
      /// </summary>
      public const SettingValuesOffNumbersAuto cDefaultNumberOfVisibleSeries = SettingValuesOffNumbersAuto.Auto;

      /// <summary>
      /// Default for number of visible stages. If set to 'Auto', their will be stages shown,
      /// if there are stages present. Otherwise value from user setting will be taken.
      /// </summary>
      public const SettingValuesOffNumbersAuto cDefaultNumberOfVisibleStages = SettingValuesOffNumbersAuto.Auto;

      /// <summary>
      /// Default value for ScoreBoard header line
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShowHeader = SettingValueOffOnAuto.On;

      /// <summary>
      /// Default for scroll mode
      /// </summary>
      public const SettingScrollMode cDefaultScrollMode = SettingScrollMode.Scrolling;

      /// <summary>
      /// Default for scroll interval
      /// </summary>
      public const float cDefaultScrollInterval = 0.12f;

      /// <summary>
      /// Default value for row separator height
      /// </summary>
      public const uint cDefaultRowSeparatorHeight = 0;  // 0 means, no separator

      /// <summary>
      /// Default for number of fixed rows
      /// </summary>
      public const SettingValuesOffNumbersAuto cDefaultNumberOfFixedRows = SettingValuesOffNumbersAuto.Auto;

      /// <summary>
      /// Default shoot-off background color
      /// </summary>
      public static readonly Color cDefaultShootOffBackgroundColor = Color.LightBlue;

      /// <summary>
      /// Default duell shooter background color
      /// </summary>
      public static readonly Color cDefaultDuellShooter1BackgroundColor = Color.Red;
      
      /// <summary>
      /// Default duell shooter background color
      /// </summary>
      public static readonly Color cDefaultDuellShooter2BackgroundColor = Color.Blue;

      /// <summary>
      /// Default 'knocked out' background color
      /// </summary>
      public static readonly Color cDefaultRuledOutBackgroundColor = Color.LightGray;

      /// <summary>
      /// Default value for show/hide team details
      /// </summary>
      public static readonly bool cDefaultShowHideTeamDetails = false;

      /// <summary>
      /// Default for show team individual results
      /// </summary>
      public static readonly bool cDefaultShowTeamIndividualResults = false;

      /// <summary>
      /// Default for showing shooter group in team ranklist
      /// </summary>
      public static readonly bool cDefaultShowShooterGroupInTeamRanklist = false;

      /// <summary>
      /// Default value for flat score board
      /// </summary>
      public const SettingValueOffOnAuto cDefaultFlatScoreBoard = SettingValueOffOnAuto.Auto;
    }

    /// <summary>
    /// Targets shown in ScoreBoard
    /// </summary>
    public class SBTargets
    {
      /// <summary>
      /// Default font type for shooter name
      /// </summary>
      public const string cDefaultFontType = "Arial";

      /// <summary>
      /// Default name font size [pt]
      /// </summary>
      public const float cDefaultNameFontSize = 17.75f;

      /// <summary>
      /// Default score font size [pt]
      /// </summary>
      public const float cDefaultScoreFontSize = 36f;

      /// <summary>
      /// Default number of target lines
      /// </summary>
      public const uint cDefaultNumberOfTargetLines = 2;

      /// <summary>
      /// Default targets selection type
      /// </summary>
      public const TargetSelectionType cDefaultTargetSelectionType = TargetSelectionType.Auto;

      /// <summary>
      /// Default for showing targets in full screen mode
      /// </summary>
      public const SettingValueOffOnAuto cDefaultTargetsFullScreenMode = SettingValueOffOnAuto.Off;

      /// <summary>
      /// Default value for target selection
      /// </summary>
      public const string cDefaultTargetSelection = "1-10";

      /// <summary>
      /// Default for show shots by group only
      /// </summary>
      public const SettingValueOffOnAuto cDefaultShotsByGroupOnly = SettingValueOffOnAuto.Auto;

      /// <summary>
      /// Default for target jterate in order left to right
      /// </summary>
      public const bool cDefaultTargetOrderLeftToRight = true;

      /// <summary>
      /// Default target line height
      /// </summary>
      public const uint cDefaultTargetLineHeight = 50;

      /// <summary>
      /// Default for number of rolling shots shown
      /// </summary>
      public const SettingValuesOffNumbersAuto cDefaultNumberOfRollingShots = SettingValuesOffNumbersAuto.Auto;
      
      /// <summary>
      /// Default to show shooter's rank
      /// </summary>
      public const bool cDefaultShowRank = true;
    }

    /// <summary>
    /// FiveTargetEvent containing 5-target arrangement and hit animation
    /// </summary>
    public class FiveTargetEvent
    {
      /// <summary>
      /// Default hit zone radius (300 μm)
      /// </summary>
      public const uint cDefaultHitZoneRadius = 300;

      /// <summary>
      /// Default zoom factor for animation 
      /// </summary>
      public const uint cDefaultZoomFactor = 1500;

      /// <summary>
      /// Default active color for 5 target arrangement (active target) 
      /// </summary>
      public static readonly Color cDefaultActiveShooterColor = Color.Red;
      
      /// <summary>
      /// Default value for enable hit/miss mode 
      /// </summary>
      public const bool cDefaultEnableHitMissMode = false;
      
      /// <summary>
      /// Default value for score level for hit 
      /// </summary>
      public const double cDefaultScoreLevelForHit = 10;
    }
  }
}
