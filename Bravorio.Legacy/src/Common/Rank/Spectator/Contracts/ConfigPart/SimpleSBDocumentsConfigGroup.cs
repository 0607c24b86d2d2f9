/*
 * Settings bag for scoreboard document views: Off/On/Auto switches for which columns and totals
 * appear, counts of visible series, stages and fixed rows, scrolling behaviour, highlight colours
 * for shoot-off, ruled-out and duel rows, and team display flags. The constructor gives every
 * property a default, CopyData builds a separate copy and AssignData overwrites this instance from
 * another. Both list every property by hand, so a new property must be added to the constructor,
 * CopyData and AssignData or it is lost whenever settings are copied.
 */
using System.Drawing;
namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SimpleSBDocumentsConfigGroup
    {
        /// <summary>
        /// Almost every switch defaults to Auto; ShowHeader is the exception and starts On, so the
        /// header shows unless turned off.
        /// </summary>
        public SimpleSBDocumentsConfigGroup()
        {
            ShowHideFinalTotal = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideAverage = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideScoreForecast = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideRankingRemarks = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideRelay = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideTargetNumber = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideStartNumber = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideNation = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideFlag = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideScoreBehindPrevious = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideScoreBehindLeader = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideLostScore = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            NumberOfVisibleSeries = ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto;
            NumberOfVisibleStages = ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto;
            ShowHideQualiTotal = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            ShowHideTotal = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            // Scrolling with 0.12 between steps; the unit is decided by whatever code reads
            // ScrollInterval.
            ScrollMode = ScoreBoardConstants.SettingScrollMode.Scrolling;
            ScrollInterval = 0.12f;
            // No separator between rows by default; uint keeps the height from going negative.
            RowSeparatorHeight = 0;
            NumberOfFixedRows = ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto;
            FlatScoreBoard = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            // Colours and team flags take their defaults from the SBDocuments constants, so
            // changing those constants changes every new instance.
            ShootOffBackgroundColor = ScoreBoardConstants.SBDocuments.cDefaultShootOffBackgroundColor;
            RuledOutBackgroundColor = ScoreBoardConstants.SBDocuments.cDefaultRuledOutBackgroundColor;
            DuellShooter1BackgroundColor = ScoreBoardConstants.SBDocuments.cDefaultDuellShooter1BackgroundColor;
            DuellShooter2BackgroundColor = ScoreBoardConstants.SBDocuments.cDefaultDuellShooter2BackgroundColor;
            ShowHideTeamDetails = ScoreBoardConstants.SBDocuments.cDefaultShowHideTeamDetails;
            ShowTeamIndividualResults = ScoreBoardConstants.SBDocuments.cDefaultShowTeamIndividualResults;
            ShowShooterGroupInTeamRanklist = ScoreBoardConstants.SBDocuments.cDefaultShowShooterGroupInTeamRanklist;
            ShowHeader = ScoreBoardConstants.SettingValueOffOnAuto.On;
        }

        /// <summary>
        /// Each ShowHide switch is Off, On or Auto; Auto leaves the decision to the display code.
        /// </summary>
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideAverage { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreForecast { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideRankingRemarks { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideRelay { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideTargetNumber { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideStartNumber { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideNation { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideFlag { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideQualiTotal { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideFinalTotal { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideTotal { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreBehindPrevious { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreBehindLeader { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideLostScore { get; set; }
        /// <summary>
        /// Off, Auto or a number, like NumberOfVisibleStages; Auto by default.
        /// </summary>
        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfVisibleSeries { get; set; }
        /// <summary>
        /// Off or Auto (=All) or number
        /// </summary>
        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfVisibleStages { get; set; }
        /// <summary>
        /// Show or hide header on live scoreboard.
        /// </summary>
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHeader { get; set; }
        /// <summary>
        /// Type of scrollmode
        /// </summary>
        public ScoreBoardConstants.SettingScrollMode ScrollMode { get; set; }
        /// <summary>
        /// Interval between two scroll steps
        /// </summary>
        public float ScrollInterval { get; set; }
        /// <summary>
        /// Height of rows separator
        /// </summary>
        public uint RowSeparatorHeight { get; set; }
        /// <summary>
        /// Off or automatic, or value (in percent or number of lines)
        /// </summary>
        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfFixedRows { get; set; }
        /// <summary>
        /// Tri-state like the ShowHide switches; Auto by default.
        /// </summary>
        public ScoreBoardConstants.SettingValueOffOnAuto FlatScoreBoard { get; set; }
        /// <summary>
        /// Color is a struct, so values passed through CopyData and AssignData are independent
        /// copies.
        /// </summary>
        public Color ShootOffBackgroundColor { get; set; }
        public Color RuledOutBackgroundColor { get; set; }
        public Color DuellShooter1BackgroundColor { get; set; }
        public Color DuellShooter2BackgroundColor { get; set; }
        /// <summary>
        /// Plain booleans rather than tri-state, so these have no Auto mode.
        /// </summary>
        public bool ShowHideTeamDetails { get; set; }
        public bool ShowTeamIndividualResults { get; set; }
        public bool ShowShooterGroupInTeamRanklist { get; set; }

        /// <summary>
        /// Copia di valori
        /// </summary>
        /// <returns>nuova istanza dell'oggetto</returns>
        public object CopyData()
        {
            // Starts from a constructed instance whose defaults the initializer then overwrites.
            // Every value is an enum, struct, bool or number, so the copy shares no state with the
            // source. Returned as object, so callers must cast it back.
            SimpleSBDocumentsConfigGroup retItem = new SimpleSBDocumentsConfigGroup
            {
                ShowHideFinalTotal = ShowHideFinalTotal,
                ShowHideAverage = ShowHideAverage,
                ShowHideScoreForecast = ShowHideScoreForecast,
                ShowHideRankingRemarks = ShowHideRankingRemarks,
                ShowHideRelay = ShowHideRelay,
                ShowHideTargetNumber = ShowHideTargetNumber,
                ShowHideStartNumber = ShowHideStartNumber,
                ShowHideNation = ShowHideNation,
                ShowHideFlag = ShowHideFlag,
                ShowHideScoreBehindPrevious = ShowHideScoreBehindPrevious,
                ShowHideScoreBehindLeader = ShowHideScoreBehindLeader,
                ShowHideLostScore = ShowHideLostScore,
                NumberOfVisibleSeries = NumberOfVisibleSeries,
                NumberOfVisibleStages = NumberOfVisibleStages,
                ShowHideQualiTotal = ShowHideQualiTotal,
                ShowHideTotal = ShowHideTotal,
                ScrollMode = ScrollMode,
                ScrollInterval = ScrollInterval,
                RowSeparatorHeight = RowSeparatorHeight,
                NumberOfFixedRows = NumberOfFixedRows,
                FlatScoreBoard = FlatScoreBoard,
                ShootOffBackgroundColor = ShootOffBackgroundColor,
                RuledOutBackgroundColor = RuledOutBackgroundColor,
                DuellShooter1BackgroundColor = DuellShooter1BackgroundColor,
                DuellShooter2BackgroundColor = DuellShooter2BackgroundColor,
                ShowHideTeamDetails = ShowHideTeamDetails,
                ShowTeamIndividualResults = ShowTeamIndividualResults,
                ShowShooterGroupInTeamRanklist = ShowShooterGroupInTeamRanklist,
                ShowHeader = ShowHeader
            };
            return retItem;
        }

        /// <summary>
        /// Assegnamento valori da parametro <paramref name="simpleObject"/>.
        /// </summary>
        /// <param name="simpleObject">Oggetto origine del copia</param>
        public void AssignData(object simpleObject)
        {
            // The cast throws InvalidCastException for any other type; a null argument passes the
            // cast but throws NullReferenceException at the first property read. Order of
            // assignment has no effect because the properties are independent.
            SimpleSBDocumentsConfigGroup cSOG = (SimpleSBDocumentsConfigGroup)simpleObject;
            ShowHideAverage = cSOG.ShowHideAverage;
            ShowHideScoreForecast = cSOG.ShowHideScoreForecast;
            ShowHideRankingRemarks = cSOG.ShowHideRankingRemarks;
            ShowHideRelay = cSOG.ShowHideRelay;
            ShowHideTargetNumber = cSOG.ShowHideTargetNumber;
            ShowHideStartNumber = cSOG.ShowHideStartNumber;
            ShowHideNation = cSOG.ShowHideNation;
            ShowHideFlag = cSOG.ShowHideFlag;
            ShowHideFinalTotal = cSOG.ShowHideFinalTotal;
            ShowHideQualiTotal = cSOG.ShowHideQualiTotal;
            ShowHideTotal = cSOG.ShowHideTotal;
            ShowHideScoreBehindPrevious = cSOG.ShowHideScoreBehindPrevious;
            ShowHideScoreBehindLeader = cSOG.ShowHideScoreBehindLeader;
            ShowHideLostScore = cSOG.ShowHideLostScore;
            NumberOfVisibleSeries = cSOG.NumberOfVisibleSeries;
            NumberOfVisibleStages = cSOG.NumberOfVisibleStages;
            ScrollMode = cSOG.ScrollMode;
            ScrollInterval = cSOG.ScrollInterval;
            RowSeparatorHeight = cSOG.RowSeparatorHeight;
            NumberOfFixedRows = cSOG.NumberOfFixedRows;
            FlatScoreBoard = cSOG.FlatScoreBoard;
            ShootOffBackgroundColor = cSOG.ShootOffBackgroundColor;
            RuledOutBackgroundColor = cSOG.RuledOutBackgroundColor;
            DuellShooter1BackgroundColor = cSOG.DuellShooter1BackgroundColor;
            DuellShooter2BackgroundColor = cSOG.DuellShooter2BackgroundColor;
            ShowHideTeamDetails = cSOG.ShowHideTeamDetails;
            ShowTeamIndividualResults = cSOG.ShowTeamIndividualResults;
            ShowShooterGroupInTeamRanklist = cSOG.ShowShooterGroupInTeamRanklist;
            ShowHeader = cSOG.ShowHeader;
        }
    }
}
