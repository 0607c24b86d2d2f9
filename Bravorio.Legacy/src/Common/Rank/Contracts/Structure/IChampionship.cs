using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Helper;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public interface IChampionship : INugget, IRankObjectContainer, IEntryAssignmentContainer, IStartDateTimeSupplier, ITreeListInformer
    {
        IRange GetRange(string rangeName);

        IRange AddRange(IRange range);

        IRange[] Ranges { get; }

        IEntry AddEntry(IEntry entry);

        IEntry[] Entries { get; }

        IShooterGroup AddShooterGroup(IShooterGroup shooterGroup);

        /// <summary>Returns returns all defined shooter groups.</summary>
        IShooterGroup[] ShooterGroups { get; }

        List<IShooterGroup> ShooterGroupsAsList { get; }

        IPenalty AddPenalty(IPenalty penalty);

        /// <summary>Returns all defined penalties.</summary>
        IPenalty[] Penalties { get; }

        DateTime LastRecordEntryChange { get; set; }

        IRecordEntry AddRecordEntry(IRecordEntry recordEntry);

        void AddRecordEntries(IRecordEntry[] recordEntries);

        IRecordEntry[] RecordEntries { get; }

        IRecordType AddRecordType(IRecordType recordType);

        /// <summary>Returns all defined recordtypes.</summary>
        IRecordType[] RecordTypes { get; }

        /// <summary>Returns true if we are in a demo</summary>
        bool IsDemo { get; }

        /// <summary>Returns true if the versioning system feature is enabled.</summary>
        bool IsFeatureVersionSystemEnabled { get; }

        /// <summary>Returns true if the teams feature is enabled.</summary>
        bool IsFeatureTeamsEnabled { get; }

        /// <summary>Returns true if issf feature is enabled.</summary>
        bool IsFeatureIssfRulesEnabled { get; }

        /// <summary>Returns true if the oris feature is enabled.</summary>
        bool IsFeatureOrisEnabled { get; }

        /// <summary>Returns true if the tiebreak reason feature is enabled.</summary>
        bool IsFeatureTieBreakReasonEnabled { get; }

        /// <summary>Returns true if the ShooterGroup feature is enabled.</summary>
        bool IsFeatureShooterGroupsEnabled { get; }

        /// <summary>Returns true if the Penalty feature is enabled.</summary>
        bool IsFeaturePenaltiesEnabled { get; }

        /// <summary>Returns true if the Records feature is enabled.</summary>
        bool IsFeatureRecordsEnabled { get; }

        /// <summary>Returns true if the multirelay feature is enabled.</summary>
        bool IsFeatureMultiRelayEnabled { get; }

        /// <summary>Returns true if the drawing of lots feature is enabled.</summary>
        bool IsFeatureDrawingOfLotsEnabled { get; }

        /// <summary>Returns true if the scoreboard feature is enabled.</summary>
        bool IsFeatureScoreBoardEnabled { get; }

        /// <summary>Returns true if the 10 meter feature is enabled.</summary>
        bool IsFeature10MeterEnabled { get; }

        /// <summary>Returns true if the 25 meter feature is enabled.</summary>
        bool IsFeature25MeterEnabled { get; }

        /// <summary>Returns true if the 25 meter rapid fire pistol feature is enabled.</summary>
        bool IsFeature25RfpEnabled { get; }

        /// <summary>Returns true if the 50 meter feature is enabled.</summary>
        bool IsFeature50MeterEnabled { get; }

        /// <summary>Returns true if the 300 meter feature is enabled.</summary>
        bool IsFeature300MeterEnabled { get; }

        /// <summary>Returns true if the clay feature is enabled.</summary>
        bool IsFeatureClayEnabled { get; }

        /// <summary>Returns true if the unofficial training feature is enabled.</summary>
        bool IsFeatureUnofficialTrainingEnabled { get; }

        /// <summary>Returns true if the pre event training feature is enabled.</summary>
        bool IsFeaturePreEventTrainingEnabled { get; }

        /// <summary>Returns true if the elimination feature is enabled.</summary>
        bool IsFeatureEliminationEnabled { get; }

        /// <summary>Returns true if the finals feature is enabled.</summary>
        bool IsFeatureFinalsEnabled { get; }

        bool IsInternalFeaturesEnabled { get; }

        bool IsShooterPresentationEnabled { get; }

        /// <summary>Returns true if the ftpupload expert feature is enabled.</summary>
        bool IsFeatureFtpUploadEnabled { get; }

        /// <summary>Returns an array with all possible with every build combination of shootEvents. Users are often confused if there are unvalid shootEvents
        /// displayed. They only want to see which are valid (enabled) for the current operation.</summary>
        IShootEvent[] GetAllShootEvents(bool orderByIndex);

        /// <summary>property filled for compatibility with v6</summary>
        bool IsVersionSystemEnabled { get; }

        /// <summary>The user can enable or disable the Preliminaries per championship. Preliminary list are used when a draw was done, but the athletes have not had the chance to verify their entry list.</summary>
        bool PreliminariesEnabled { get; set; }

        bool ApprovedEnabled { get; set; }

        bool DrawProposalEnabled { get; set; }

        bool TieBreakReasonEnabled { get; set; }

        bool DraftAsApproved { get; }

        bool StorePdfInternally { get; set; }

        bool MedalMatchReport2010 { get; set; }

        bool AutoCreateShootEvents { get; set; }

        bool FtpTransferEnabled { get; set; }

        bool OdfExportEnabled { get; set; }

        event EventHandler FtpTransferEnableChanged;

        event EventHandler OdfExportEnableChanged;

        /// <summary>Default: The result calculation output may be exported to primitiv csv files.</summary>
        bool CsvExport { get; set; }

        /// <summary>Default: This expert feature is by default undocumented.</summary>
        bool IssfXmlExport { get; set; }

        /// <summary>Default: This expert feature is by default undocumented.</summary>
        bool ODFOVRLogExport { get; set; }

        ODFOVRConsumer ODFOVRExportConsumer { get; set; }

        string FtpUploadString { get; set; }

        /// <summary>Default: "".</summary>
        string Venue { get; set; }

        bool EnableTeams { get; set; }

        /// <summary>Default: null. Points to an image which is used on printed ResultLists from the current championship.</summary>
        Image ImageFooter { get; set; }

        /// <summary>Default: null. Points to an image which is used on printed ResultLists from the current championship.</summary>
        Image ImageHeaderLeft { get; set; }

        /// <summary>Default: null. Points to an image which is used on printed ResultLists from the current championship.</summary>
        Image ImageHeaderRight { get; set; }

        /// <summary>Returns the custom footer image in a byte array.</summary>
        byte[] ImageFooterByteArray { get; }

        /// <summary>Returns the custom header left image in a byte array.</summary>
        byte[] ImageHeaderLeftByteArray { get; }

        /// <summary>Returns the custom header right image in a byte array.</summary>
        byte[] ImageHeaderRightByteArray { get; }

        /// <summary>
        /// Official ISSF Code for the championship (mainly used for export).
        /// </summary>
        string IssfCode { get; set; }

        /// <summary>
        /// Official ISSF ID for the championship (mainly used for export).
        /// </summary>
        int IssfId { get; set; }

        /// <summary>
        /// Championship location (mainly used for export).
        /// </summary>
        string Location { get; set; }

        /// <summary>
        /// Championship country code (mainly used for export).
        /// </summary>
        string Country { get; set; }

        /// <summary>
        /// Championship end datetime (mainly used for export).
        /// </summary>
        DateTime EndDateTime { get; set; }

        /// <summary>
        /// Championship timezone (mainly used for export).
        /// </summary>
        string TimeZone { get; set; }

        /// <summary>
        /// Offical ISSF disciplines (mainly used for export).
        /// </summary>
        string Disciplines { get; set; }

        /// <summary>
        /// Enables the provider to hide with flag the provider code and name in ISSF Reports.
        /// </summary>
        bool HideProvider { get; set; }

        IShootEvent GetShootEvent(string shortName);

        IShootEvent GetShootEvent(ShootEventShortName sn);

        IShooterGroup GetShooterGroup(int index);

        IShooterGroup GetShooterGroup(string shooterGroup);

        IEnumerable<IEntry> GetStartersForAllShootEvents();

        string[] GetAllExportPaths();

        string[] GetDataExportPaths();

        string[] GetFtpExportPaths();

        string DatabasePath { get; set; }

        void WriteDescriptionFilesToFtp();

        Dictionary<int, IPhase> GetPhasesByExternalNumber();

        void ClearPhasesByExternalNumber();

        IPhase ActivePhase { get; set; }

        event PhaseChangedHandler ActivePhaseChanged;

        bool ManualModeForSpectatorInfo { get; set; }

        string SpectatorInfo { get; set; }
        string GoldPresenter { get; set; }
        string SilverPresenter { get; set; }
        string BronzePresenter { get; set; }

        SpectatorControlSettings GetSpectatorControlSettings();

        /// <summary>Different rule sets have different juniors. If ISSF decides to change juniors age defintion export they say the JuniorRuleEnum is needed.</summary>
        JuniorRule JuniorRule { get; set; }

        /// <summary>This is the age of the last junior.</summary>
        int LastJuniorAge { get; set; }

        /// <summary>Last minute change to have the possibility to export Clay classifications without multipulls.</summary>
        bool MultipullClassificationExport { get; set; }

        /// <summary>Flag in order to change the line length of shotgun results.</summary>
        bool ShotgunRangeAsLetter { get; set; }

        bool IssfHeader { set; get; }

        void SaveAllObjectsWithoutAsking();
    }
}
