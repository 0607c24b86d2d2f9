/*
 * Keeps the display settings of scoreboard documents as named, typed parameters in the inherited
 * ParamList. Each setting has a property whose getter casts the stored Value and whose setter
 * writes it back under the same key. The constructors register every parameter with its default
 * before any property can read it, and the named constructor also builds the editor control that
 * EditorControl hands out. CopyData copies all settings into a SimpleSBDocumentsConfigGroup, and
 * AssignData writes them back, raising OnConfigChanged only when the editor reports a change.
 */
using System.Drawing;
using System.Windows.Forms;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    /// <summary>
    /// Every setting exists in four places: a ParamList entry in InitParamList, a typed property, a
    /// line in CopyData and a line in AssignData. A new setting needs all four, or it is either
    /// unreachable or silently dropped when data is copied in or out.
    /// </summary>
    public class SBDocumentsConfigGroup : BaseConfigGroup
    {
        #region m'bers
        /// <summary>
        /// Holds null after the parameterless constructor and an editor after the named one, so
        /// EditorControl can return null for instances made the first way.
        /// </summary>
        private SBDocumentsGroupEditorControl mSBDocumentsGroupEditorControl;
        #endregion m'bers

        #region c'tor
        /// <summary>
        /// Fills the parameter list so every property getter finds its key, but creates no editor
        /// control.
        /// </summary>
        public SBDocumentsConfigGroup()
        {
            InitParamList();
            mSBDocumentsGroupEditorControl = null;
        }

        /// <summary>
        /// A null icon falls back to Resources.Ranklist inside the base constructor call. That call
        /// runs before this body, so the Icon property read below already holds either the given
        /// bitmap or the fallback.
        /// </summary>
        public SBDocumentsConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon == null ? Resources.Ranklist : icon, sortPosition)
        {
            InitParamList();
            // The editor gets the caption and an icon converted from the base Icon bitmap, which
            // is why it is built after the base constructor has stored that bitmap.
            mSBDocumentsGroupEditorControl = new SBDocumentsGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
        }
        #endregion c'tor

        #region methods
        /// <summary>
        /// Registers 29 parameters with their defaults. The key strings here must match the ones
        /// the properties use character for character, because each getter looks its parameter up
        /// by that key.
        /// </summary>
        private void InitParamList()
    {
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideAverage", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideScoreForecast", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideRankingRemarks", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideRelay", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideTargetNumber", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideStartNumber", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideNation", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideFlag", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideQualiTotal", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideFinalTotal", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideTotal", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideScoreBehindPrevious", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideScoreBehindLeader", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHideLostScore", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
      // The two visible-count settings and NumberOfFixedRows use SettingValuesOffNumbersAuto
      // rather than the off/on/auto type, and all three start at Auto.
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValuesOffNumbersAuto>("NumberOfVisibleSeries", ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValuesOffNumbersAuto>(ConfigIDConstants.ParamIds.SBDocuments.cNumberOfVisibleStages, ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto));
      // ShowHeader is the only off/on/auto setting whose default is On instead of Auto.
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShowHeader", ScoreBoardConstants.SettingValueOffOnAuto.On));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingScrollMode>("ScrollMode", ScoreBoardConstants.SettingScrollMode.Scrolling));
      // The key "ScorllIntervall" is what the ScrollInterval property reads and writes, and the
      // literal 0.12f stores a boxed float, which the float cast in that getter needs.
      ParamList.Add(new ConfigParameter<float>("ScorllIntervall", 0.12f));
      // The default 0 is an int literal converted to uint by the generic parameter, so the value
      // stored is a uint, matching the uint cast in RowSeparatorHeight.
      ParamList.Add(new ConfigParameter<uint>("RowSeparatorHeight", 0));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValuesOffNumbersAuto>("NumberOfFixedRows", ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto));
      ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("FlatScoreBoard", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
            // The colour and bool defaults come from ScoreBoardConstants.SBDocuments. Some keys
            // are literals and some come from ConfigIDConstants, so a key change must follow
            // whichever source that line uses.
            ParamList.Add(new ConfigParameter<Color>("ShootOffBackgroundColor", ScoreBoardConstants.SBDocuments.cDefaultShootOffBackgroundColor));
            ParamList.Add(new ConfigParameter<Color>(ConfigIDConstants.ParamIds.SBDocuments.cRuledOutBackgroundColor, ScoreBoardConstants.SBDocuments.cDefaultRuledOutBackgroundColor));
            ParamList.Add(new ConfigParameter<Color>("DuellShooter1BackgroundColor", ScoreBoardConstants.SBDocuments.cDefaultDuellShooter1BackgroundColor));
            ParamList.Add(new ConfigParameter<Color>("DuellShooter2BackgroundColor", ScoreBoardConstants.SBDocuments.cDefaultDuellShooter2BackgroundColor));
            ParamList.Add(new ConfigParameter<bool>(ConfigIDConstants.ParamIds.SBDocuments.cShowHideTeamDetails, ScoreBoardConstants.SBDocuments.cDefaultShowHideTeamDetails));
            ParamList.Add(new ConfigParameter<bool>(ConfigIDConstants.ParamIds.SBDocuments.cShowTeamIndividualResults, ScoreBoardConstants.SBDocuments.cDefaultShowTeamIndividualResults));
            ParamList.Add(new ConfigParameter<bool>(ConfigIDConstants.ParamIds.SBDocuments.cShowShooterGroupInTeamRanklist, ScoreBoardConstants.SBDocuments.cDefaultShowShooterGroupInTeamRanklist));
        }
        #endregion methods

        #region properties
        /// <summary>
        /// Each getter unboxes the stored Value with an exact cast, so a value of another type
        /// stored under the key makes the getter throw InvalidCastException. The typed setters keep
        /// the stored type correct when writes go through these properties.
        /// </summary>
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideAverage
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideAverage"].Value); }
            set { this["ShowHideAverage"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreForecast
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideScoreForecast"].Value); }
            set { this["ShowHideScoreForecast"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideRankingRemarks
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideRankingRemarks"].Value); }
            set { this["ShowHideRankingRemarks"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideRelay
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideRelay"].Value); }
            set { this["ShowHideRelay"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideTargetNumber
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideTargetNumber"].Value); }
            set { this["ShowHideTargetNumber"].Value = value; }
        }

    public ScoreBoardConstants.SettingValueOffOnAuto ShowHideStartNumber
    {
      get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideStartNumber"].Value); }
      set { this["ShowHideStartNumber"].Value = value; }
    }

    public ScoreBoardConstants.SettingValueOffOnAuto ShowHideNation
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideNation"].Value); }
            set { this["ShowHideNation"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideFlag
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideFlag"].Value); }
            set { this["ShowHideFlag"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideQualiTotal
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideQualiTotal"].Value); }
            set { this["ShowHideQualiTotal"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideFinalTotal
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideFinalTotal"].Value); }
            set { this["ShowHideFinalTotal"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideTotal
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideTotal"].Value); }
            set { this["ShowHideTotal"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreBehindPrevious
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideScoreBehindPrevious"].Value); }
            set { this["ShowHideScoreBehindPrevious"].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideScoreBehindLeader
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideScoreBehindLeader"].Value); }
            set { this["ShowHideScoreBehindLeader"].Value = value; }
        }

        /// <summary>
        /// The property name differs from its key: this reads and writes the "ShowHideLostScore"
        /// parameter, and CopyData and AssignData pair it with the snapshot's ShowHideLostScore
        /// field.
        /// </summary>
        public ScoreBoardConstants.SettingValueOffOnAuto ShowHideBehindPerfectScore
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHideLostScore"].Value); }
            set { this["ShowHideLostScore"].Value = value; }
        }

        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfVisibleSeries
        {
            get { return (ScoreBoardConstants.SettingValuesOffNumbersAuto)(this["NumberOfVisibleSeries"].Value); }
            set { this["NumberOfVisibleSeries"].Value = value; }
        }

        /// <summary>
        /// Uses the ConfigIDConstants key shared with InitParamList instead of a literal, so both
        /// sides change together if that constant changes.
        /// </summary>
        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfVisibleStages
        {
            get { return (ScoreBoardConstants.SettingValuesOffNumbersAuto)(this[ConfigIDConstants.ParamIds.SBDocuments.cNumberOfVisibleStages].Value); }
            set { this[ConfigIDConstants.ParamIds.SBDocuments.cNumberOfVisibleStages].Value = value; }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShowHeader
        {
            get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["ShowHeader"].Value); }
            set { this["ShowHeader"].Value = value; }
        }

        public ScoreBoardConstants.SettingScrollMode ScrollMode
        {
            get { return (ScoreBoardConstants.SettingScrollMode)(this["ScrollMode"].Value); }
            set { this["ScrollMode"].Value = value; }
        }

        /// <summary>
        /// The getter casts to float, which works only while the stored object is a boxed float.
        /// For example, a double 0.12 stored under this key would make the cast throw.
        /// </summary>
        public float ScrollInterval
        {
            get { return (float)(this["ScorllIntervall"].Value); }
            set { this["ScorllIntervall"].Value = value; }
        }

        /// <summary>
        /// The uint cast works only while the stored object is a boxed uint, as the default and
        /// this setter store it.
        /// </summary>
        public uint RowSeparatorHeight
        {
            get { return (uint)(this["RowSeparatorHeight"].Value); }
            set { this["RowSeparatorHeight"].Value = value; }
        }

        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfFixedRows
        {
            get { return (ScoreBoardConstants.SettingValuesOffNumbersAuto)(this["NumberOfFixedRows"].Value); }
            set { this["NumberOfFixedRows"].Value = value; }
        }

  public ScoreBoardConstants.SettingValueOffOnAuto FlatScoreBoard
  {
    get { return (ScoreBoardConstants.SettingValueOffOnAuto)(this["FlatScoreBoard"].Value); }
    set { this["FlatScoreBoard"].Value = value; }
  }

        public Color ShootOffBackgroundColor
        {
            get { return (Color)(this["ShootOffBackgroundColor"].Value); }
            set { this["ShootOffBackgroundColor"].Value = value; }
        }

        public Color RuledOutBackgroundColor
        {
            get { return (Color)(this[ConfigIDConstants.ParamIds.SBDocuments.cRuledOutBackgroundColor].Value); }
            set { this[ConfigIDConstants.ParamIds.SBDocuments.cRuledOutBackgroundColor].Value = value; }
        }

        public Color DuellShooter1BackgroundColor
        {
            get { return (Color)(this["DuellShooter1BackgroundColor"].Value); }
            set { this["DuellShooter1BackgroundColor"].Value = value; }
        }

        public Color DuellShooter2BackgroundColor
        {
            get { return (Color)(this["DuellShooter2BackgroundColor"].Value); }
            set { this["DuellShooter2BackgroundColor"].Value = value; }
        }

        public bool ShowHideTeamDetails
        {
            get { return (bool)(this[ConfigIDConstants.ParamIds.SBDocuments.cShowHideTeamDetails].Value); }
            set { this[ConfigIDConstants.ParamIds.SBDocuments.cShowHideTeamDetails].Value = value; }
        }

        public bool ShowTeamIndividualResults
        {
            get { return (bool)(this[ConfigIDConstants.ParamIds.SBDocuments.cShowTeamIndividualResults].Value); }
            set { this[ConfigIDConstants.ParamIds.SBDocuments.cShowTeamIndividualResults].Value = value; }
        }

        public bool ShowShooterGroupInTeamRanklist
        {
            get { return (bool)(this[ConfigIDConstants.ParamIds.SBDocuments.cShowShooterGroupInTeamRanklist].Value); }
            set { this[ConfigIDConstants.ParamIds.SBDocuments.cShowShooterGroupInTeamRanklist].Value = value; }
        }

        /// <summary>
        /// Returns the editor built in the named constructor, or null when the parameterless
        /// constructor was used.
        /// </summary>
        public override IConfigEditor EditorControl
        {
            get { return mSBDocumentsGroupEditorControl; }
        }
        #endregion properties

        #region IConfigData implementation
        /// <summary>
        /// Builds a detached snapshot by reading each property in turn, so every value goes through
        /// the getter casts above. The result holds all 29 settings in the same order as
        /// InitParamList.
        /// </summary>
        public override object CopyData()
        {
            SimpleSBDocumentsConfigGroup Result = new SimpleSBDocumentsConfigGroup();
            Result.ShowHideAverage = this.ShowHideAverage;
            Result.ShowHideScoreForecast = this.ShowHideScoreForecast;
            Result.ShowHideRankingRemarks = this.ShowHideRankingRemarks;
            Result.ShowHideRelay = this.ShowHideRelay;
            Result.ShowHideTargetNumber = this.ShowHideTargetNumber;
            Result.ShowHideStartNumber = this.ShowHideStartNumber;
            Result.ShowHideNation = this.ShowHideNation;
            Result.ShowHideFlag = this.ShowHideFlag;
            Result.ShowHideQualiTotal = this.ShowHideQualiTotal;
            Result.ShowHideFinalTotal = this.ShowHideFinalTotal;
            Result.ShowHideTotal = this.ShowHideTotal;
            Result.ShowHideScoreBehindPrevious = this.ShowHideScoreBehindPrevious;
            Result.ShowHideScoreBehindLeader = this.ShowHideScoreBehindLeader;
            // Maps the differently named property onto the snapshot's ShowHideLostScore field.
            // AssignData makes the reverse mapping.
            Result.ShowHideLostScore = this.ShowHideBehindPerfectScore;
            Result.NumberOfVisibleSeries = this.NumberOfVisibleSeries;
            Result.NumberOfVisibleStages = this.NumberOfVisibleStages;
            Result.ShowHeader = this.ShowHeader;
            Result.ScrollMode = this.ScrollMode;
            Result.ScrollInterval = this.ScrollInterval;
            Result.RowSeparatorHeight = this.RowSeparatorHeight;
            Result.NumberOfFixedRows = this.NumberOfFixedRows;
            Result.FlatScoreBoard = this.FlatScoreBoard;
            Result.ShootOffBackgroundColor = this.ShootOffBackgroundColor;
            Result.RuledOutBackgroundColor = this.RuledOutBackgroundColor;
            Result.DuellShooter1BackgroundColor = this.DuellShooter1BackgroundColor;
            Result.DuellShooter2BackgroundColor = this.DuellShooter2BackgroundColor;
            Result.ShowHideTeamDetails = this.ShowHideTeamDetails;
            Result.ShowTeamIndividualResults = this.ShowTeamIndividualResults;
            Result.ShowShooterGroupInTeamRanklist = this.ShowShooterGroupInTeamRanklist;
            return Result;
        }

        /// <summary>
        /// Expects the SimpleSBDocumentsConfigGroup shape that CopyData produces. It writes every
        /// field back through the typed setters, then checks the editor's change flag.
        /// </summary>
        public override void AssignData(object editValue)
        {
            // The direct cast throws InvalidCastException for any other type. A null editValue
            // passes the cast but then throws NullReferenceException on the first field read.
            SimpleSBDocumentsConfigGroup dta = (SimpleSBDocumentsConfigGroup)editValue;
            this.ShowHideAverage = dta.ShowHideAverage;
            this.ShowHideScoreForecast = dta.ShowHideScoreForecast;
            this.ShowHideRankingRemarks = dta.ShowHideRankingRemarks;
            this.ShowHideRelay = dta.ShowHideRelay;
            this.ShowHideTargetNumber = dta.ShowHideTargetNumber;
            this.ShowHideStartNumber = dta.ShowHideStartNumber;
            this.ShowHideNation = dta.ShowHideNation;
            this.ShowHideFlag = dta.ShowHideFlag;
            this.ShowHideQualiTotal = dta.ShowHideQualiTotal;
            this.ShowHideFinalTotal = dta.ShowHideFinalTotal;
            this.ShowHideTotal = dta.ShowHideTotal;
            this.ShowHideScoreBehindPrevious = dta.ShowHideScoreBehindPrevious;
            this.ShowHideScoreBehindLeader = dta.ShowHideScoreBehindLeader;
            // Reverse of the mapping in CopyData: the snapshot's ShowHideLostScore goes into the
            // parameter stored under "ShowHideLostScore".
            this.ShowHideBehindPerfectScore = dta.ShowHideLostScore;
            this.NumberOfVisibleSeries = dta.NumberOfVisibleSeries;
            this.NumberOfVisibleStages = dta.NumberOfVisibleStages;
            this.ShowHeader = dta.ShowHeader;
            this.ScrollMode = dta.ScrollMode;
            this.ScrollInterval = dta.ScrollInterval;
            this.RowSeparatorHeight = dta.RowSeparatorHeight;
            this.NumberOfFixedRows = dta.NumberOfFixedRows;
            this.FlatScoreBoard = dta.FlatScoreBoard;
            this.ShootOffBackgroundColor = dta.ShootOffBackgroundColor;
            this.RuledOutBackgroundColor = dta.RuledOutBackgroundColor;
            this.DuellShooter1BackgroundColor = dta.DuellShooter1BackgroundColor;
            this.DuellShooter2BackgroundColor = dta.DuellShooter2BackgroundColor;
            this.ShowHideTeamDetails = dta.ShowHideTeamDetails;
            this.ShowTeamIndividualResults = dta.ShowTeamIndividualResults; ;
            this.ShowShooterGroupInTeamRanklist = dta.ShowShooterGroupInTeamRanklist;
            // Notification depends on the editor's HasChanged flag, not on comparing old and new
            // values. Assigning identical data after an edit still raises OnConfigChanged, and
            // different data with the flag unset raises nothing.
            if (EditorControl.HasChanged)
            {
                // The flag is cleared before OnConfigChanged runs, so a handler that reads
                // HasChanged sees false. A second AssignData without a new edit then does not
                // raise the notification again.
                EditorControl.HasChanged = false;
                OnConfigChanged();
            }
        }
        #endregion IConfigData implementation

    }
}
