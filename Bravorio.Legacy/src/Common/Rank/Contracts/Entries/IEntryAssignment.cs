using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Helper;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Shots;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.Entries {
  /// <summary>
  /// The abstraction of an assignment of a ranking entry to a particular phase (competition phase, shoot-off phase)
  /// of a championship.
  /// </summary>
  /// <remarks>
  /// An entry assignment collects shots for all relevant phases of a competition. It calculates aggregates of the 
  /// regarded shots (example: classification official value).
  /// </remarks>
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public interface IEntryAssignment : IEntry, IEntryData, INamed, INode, IEntryAssignmentContainer, IComparer<IEntryAssignment> {
    /// <summary>
    /// When ignoring the last five shots then the shoot off controller have to be informed that these
    /// shots are not needed and can be removed.
    /// </summary>
    void CheckAndIgnoreLastFiveShots(DateTime timeStampOfRequest);
    /// <summary>
    /// The start date and time of the underlying phase.
    /// </summary>
    DateTime StartDateTime { get; }
    /// <summary>
    /// returns the short name of the ShootEvent
    /// </summary>
    string ShootEventShortName { get; }
    /// <summary>
    /// if  the competitor has a duell he will get the assigned entry assignment otherwise null.
    /// </summary>
    /// <returns>the duell opponent or null</returns>
    IEntryAssignment GetDuellPartner();
    /// <summary>
    /// The name of the target that is behind the sighting target or null when no sighting target is used.
    /// </summary>
    /// <returns>The assigned training target of a given competition target number.</returns>
    string GetTargetName(int targetNumber);
    /// <summary>
    /// Initially this entry was assigned to this subnet adress
    /// </summary>
    /// <remarks>
    /// This subnet adress is of interest after the draw of the final.
    /// </remarks>
    int LonSubnetAdress { get; }
    /// <summary>
    /// Calculates the base unit subnet adress for the given target.
    /// </summary>
    int GetLonSubnetAdress(int targetNumber);
    /// <summary>
    /// The reverse method of GetLonSubnetAdress();
    /// </summary>
    /// <param name="lonSubNetAdress">the sub net adress</param>
    /// <returns>the target number</returns>
    int GetTargetNumberFromLonSubnet(int lonSubNetAdress);
    /// <summary>
    /// The EntryAssignment of another phase of the same entry.
    /// (qualification, final).
    /// This may return null when current phase is last one.
    /// </summary>
    /// <param name="phaseType">The type of the Phase!</param>
    /// <returns>The entry assignment of the phase with the given phase type.</returns>
    IEntryAssignment GetEntryAssignmentOfPhase(PhaseTypes phaseType);
    /// <summary>
    /// EntryAssignment of the competition.
    /// This may return the current entry assignment in case it is for the last phase.
    /// </summary>
    /// <returns>An entry assignment that refers to a competition.</returns>
    IEntryAssignment GetEntryAssignmentOfCompetition();

    /// <summary>
    /// A key to be used by report or similar function to sort the entries as desired. The key is evaluated
    /// dependent on championship.startList.
    /// </summary>
    string StartListSortCode { get; }
    /// <summary>
    /// Returns the shooter groups of the entry.
    /// </summary>
    /// <returns>The shooter groups to which the shooter belongs</returns>
    IShooterGroup[] GetShooterGroups();
    /// <summary>
    /// Sets the shots filling the specified series beginning from the first series
    /// </summary>
    /// <param name="trapString">The values of the series may be split with ';' but this is not required</param>
    void SetShotsByTrapString(string trapString);

    /// <summary>
    /// Remarks on important positions but not saved in data base file.
    /// </summary>
    /// <param name="separator">The string used to separate parts of the remark</param>
    /// <param name="includeRecords"> Include records found for the entry.</param>
    /// <param name="includeTieBreakReason"> Include the final tie break reason.</param>
    /// <param name="includeStatus">Include Status.</param>
    /// <param name="includeShootOff">Include shoot off remark.</param>
    /// <param name="includeQRank">Include qualification rank.</param>
    /// <param name="includeComment">Include comment.</param>
    /// <param name="includeIsQualified">Include qualification info.</param>
    string GetRemarkSummary(string separator, bool includeRecords, bool includeTieBreakReason, bool includeStatus, bool includeShootOff, bool includeQRank, bool includeComment, bool includeIsQualified);
    /// <summary>
    /// All penalties of the given shooter.
    /// </summary>
    List<IPenalty> Penalties { get; }
    /// <summary>
    /// gets a summary of the penalties
    /// </summary>
    /// <param name="index">will be incremented for each penalty</param>
    /// <returns>the current penalty</returns>
    IPenaltySummary GetPenaltySummary(ref int index);
    /// <summary>
    /// The number that represents the score of the end of qualification competition.
    /// </summary>
    decimal QualificationScore { get; }
    /// <summary>
    /// just for integer fractions
    /// </summary>
    /// <returns>zero if not defined</returns>
    int GetScoreFraction();
    /// <summary>
    /// Returns the score fraction of the shot with the given index.
    /// </summary>
    /// <param name="shotIndex">a given shot index</param>
    /// <returns>fraction dividend, 0 or divisor - 1</returns>
    int GetScoreFraction(int shotIndex);
    /// <summary>
    /// On certain events some shots maybe evaluated higher then 10.9 (for rifle 300m sometimes 11.9...).
    /// </summary>
    /// <remarks>
    /// Returns the maximum possible score of the entry assignment that is counted when calculating
    /// the score and when generating aggregated values.
    /// </remarks>
    decimal MaxScore { get; }
    /// <summary>
    /// A unique bib number that a competition bib contains. This will be used to direct
    /// sighter and shots to corresponding entry assignment.
    /// </summary>
    int CompetitionBibNumber { get; set; }
    /// <summary>
    /// Updates the contained competition shots after progress status has been changed.
    /// </summary>
    void UpdateProgressStatus();
    /// <summary>
    /// Splits the given string into substrings and assigns the coresponding series totals to the aggregated values.
    /// </summary>
    void ParseSerieTotalsAsText(string value);
    /// <summary>
    /// Governs if the entry of this entry assignments is qualified to another phase of the championship.
    /// </summary>
    bool IsQualified { get; set; }
    /// <summary>
    /// Returns a descriptive text why assigned entry has been qualified or not.
    /// </summary>
    string QualificationString { get; }
    /// <summary>
    /// Having this container allows to display also the score of entry assignments, that are not
    /// yet assigned to corresponding shooters in a controller.
    /// </summary>
    IDisplayableScoreContainer DisplayableScoreContainer { get; set; }
    /// <summary>
    /// Returns the result for the given shooter group, creating it when needed.
    /// </summary>
    /// <param name="owner">The container the result is owned by</param>
    /// <param name="shooterGroup">The competition shooterGroup this result will be dedicated for.</param>
    /// <returns>An individual entry (summary of a subscribed sheet).</returns>
    IIndividualResult GetOrCreateIndividualResult(INode owner, IShooterGroup shooterGroup);

    /// <summary>
    /// The competitor assigned to these results.
    /// </summary>
    IEntry Entry { get; set; }
    /// <summary>
    /// The Phase the entry assigned to.
    /// </summary>
    IPhase Phase { get; set; }
    /// <summary>
    /// The penalty that the competitor receive for all his sheets he has done.
    /// </summary>
    IPenalty Penalty { get; set; }
    /// <summary>
    /// This event is for the shoot-off controller so it can reset the shots in the shoot-off sheet without deleting them.
    /// </summary>
    event EventHandler ClearShots;
    /// <summary>
    /// Fires the ClearShots event.
    /// </summary>
    void FireClearShots();
    /// <summary>
    /// A rank has been assigned to this EntryAssignment.
    /// </summary>
    event EventHandler RankChanged;
    /// <summary>
    /// The score of an entry assignment has been changed because of a penalty that has been assigned or deleted ot fixed.
    /// </summary>
    event EventHandler ScoreChanged;
    /// <summary>
    /// Fires the ScoreChanged event.
    /// </summary>
    void FireOnScoreChanged();
    /// <summary>
    /// Sends a notification to the world that a particular score item has changed. 
    /// 
    /// This method should be called from all subclasses after the class itself has changed some values
    /// that affect aggregated values. 
    /// 
    /// Exception: Shot related data.
    /// </summary>
    void OnScoreChanged();
    /// <summary>
    /// In the progress status the actual state of shooting is governed.
    /// </summary>
    event PropertyChangedEventHandler<ProgressStatusEntryAssignment> ProgressStatusChanged;
    /// <summary>
    /// This event is fired when subscribed series or shoot offs of a shooter have been changed.
    /// This event causes the aggregated data (total sum, progress, penalties) to be updated.
    /// </summary>
    event EventHandler AggregatedDataOutdated;
    /// <summary>
    /// This event is fired when aggregated data (total sum, penalties etc.) has been updated.
    /// </summary>
    event EventHandler AggregatedDataUpdated;

    /// <summary>
    /// Adds the given shot to the shot collection.
    /// </summary>
    IShot AddShot(IShot shot);
    /// <summary>
    /// Adds a bunch of shots to the collection of shots for the given event that will be shot by the given competitor.
    /// </summary>
    /// <param name="shots"><see cref="IShot"/> collection ot be added to shots.</param>
    void AddShots(IShot[] shots);
    /// <summary>
    /// Removes the given shot from the set of shots.
    /// </summary>
    /// <param name="shot">The shot to be removed.</param>
    void RemoveShot(IShot shot);
    /// <summary>
    /// Returns all shot (shots and sighters).
    /// </summary>
    IShot[] AllShotsAsSortedArray { get; }
    /// <summary>
    /// Returns an ordered array of all shots that are not ignored.
    /// </summary>
    /// <returns>The ordered array of all "not ignored shots".</returns>
    IShot[] GetNotIgnoredShots();
    /// <summary>
    /// returns all sighting shots
    /// </summary>
    /// <returns>all sight shots</returns>
    IShot[] GetSightingShots();
    /// <summary>
    /// returns all competition shots
    /// </summary>
    /// <returns>all competition shots</returns>
    IShot[] GetCompetitionShots();

    /// <summary>
    /// the corresponding shootOffController updates the shoot off remark since entries may have changed position or shootOffIndex
    /// </summary>
    void UpdateShootOffRemark();
    /// <summary>
    /// The number of shot by the shooter since shoot off started.
    /// </summary>
    int NumberOfShootOffShots { get; }
    /// <summary>
    /// Returns the shoot-off shots of the shooter.
    /// </summary>
    /// <param name="includeSighters">Set to true when sighters also required.</param>
    /// <returns>All shoot-off shots of the shooter.</returns>
    IShot[] GetShootOffShots(bool includeSighters);
    /// <summary>
    /// Returns all shoot-off sighters and shots.
    /// </summary>
    IScoreContainer[] GetShootOffSeries();
    /// <summary>
    /// removes all controllers form shootoffcontrollers list
    /// </summary>
    void ClearShootOffControllers();
    /// <summary>
    /// Adds a shoot off controller to this entry assignment.
    /// </summary>
    /// <param name="shootOffController">A shoot off that influences this entry assignment.</param>
    void AddShootOffController(IShootOffController shootOffController);
    /// <summary>
    /// gets a list of all shoot off controllers
    /// </summary>
    /// <returns>a list of all shoot off controller</returns>
    IShootOffController[] GetShootOffControllers();

    /// <summary>
    /// Additional text that may be displayed in the shoot off sheet beneath the legend.
    /// </summary>
    string ShootOffLegendText { get; set; }

    /// <summary>
    /// A number that is compatible with enlisting printing and according to a draw or a ranking.
    /// </summary>
    int RelayIndex { get; set; }
    /// <summary>
    /// The relay describes the headline above entries for enlisting.
    /// </summary>
    IRelay Relay { get; }
    /// <summary>
    /// The relay index originally assigned by the draw.
    /// </summary>
    int RelayIndexOriginalDraw { get; set; }
    /// <summary>
    /// A number that helps to display formatted data like "1.3", "1.4", "2.1"... 
    /// May increment with relayIndex number but may not. Warning: It is actually format index 
    /// and should not be used to navigate through e.g. arrays.
    /// </summary>
    int RelayIndexDisplay { get; }
    /// <summary>
    /// In qualification phase there is no relay so far. In final the relay had been drawn by a
    /// separate process and are assigned to the entries.
    /// </summary>
    string RelayName { get; }
    /// <summary>
    /// Used on printing special short names like "CHAMPION" - "HOPE FINAL" - "TEAM"
    /// </summary>
    string RelayNameShort { get; set; }
    /// <summary>
    /// The shooting events of the entry.
    /// </summary>
    string ShootEvents { get; set; }

    /// <summary>
    /// returns the prefix of the competitor
    /// </summary>
    string Prefix { get; set; }
    /// <summary>
    /// anything that contains a string is allowed
    /// </summary>
    /// <remarks>For sorting see IComparable for more details</remarks>
    string Name { get; set; }
    /// <summary>
    /// The name of the shooter in the shootOff display list.
    /// </summary>
    string DisplayName { get; set; }
    /// <summary>
    /// The ISSF id of the shooter.
    /// </summary>
    string IssfId { get; set; }
    /// <summary>
    /// The start number of the competitor.
    /// </summary>
    int StartNumber { get; set; }
    /// <summary>
    /// returns the first name of the competitor
    /// </summary>
    new string FirstName { get; set; }
    /// <summary>
    /// Typically: &lt;BLANK&gt;&lt;NAME&gt;,&lt;SPACE&gt;&lt;FIRST NAME&gt;
    /// </summary>
    string FormatedName { get; }
    /// <summary>
    /// three letter code that allows to find the corresponding flag for that nation
    /// ("nation" = political nation or members of international shooting sport federation)
    /// </summary>
    new string Nation { get; set; }
    /// <summary>
    /// male or female
    /// </summary>
    string Gender { get; set; }
    /// <summary>
    /// date of birth
    /// </summary>
    DateTime BirthDay { get; set; }

    /// <summary>
    /// anything that contains a string is allowed and helps to format a string that is later on used for reports
    /// </summary>
    /// <remarks>
    /// Typically: &lt;FIRST NAME&gt;&lt;SPACE&gt;&lt;NAME&gt;
    /// </remarks>
    string NameForReport { get; }
    /// <summary>
    /// display the flag of names country (nation), when available
    /// </summary>
    System.Drawing.Image Flag { get; }
    /// <summary>
    /// Each entry may be assigned to a team.
    /// </summary>
    ITeam Team { get; set; }
    /// <summary>
    /// The factor of the entry as team member.
    /// </summary>
    decimal TeamMemberFactor { get; set; }
    /// <summary>
    /// The record index of the entry within its team.
    /// </summary>
    int TeamRecordIndex { get; }
    /// <summary>
    /// Removes any hidden status by restoring the old status.
    /// </summary>
    void ResetHiddenStatus();
    /// <summary>
    /// When a card is hidden then the status changes, but the old status has to be remembered for it later
    /// </summary>
    StatusType OldStatusBeforeHidden { get; set; }
    /// <summary>
    /// The status of the entry (DNS, DSQ, DNF, hidden...).
    /// </summary>
    StatusType Status { get; set; }
    /// <summary>
    /// Is used by the competition control center and by the shoot off control centers to dispaly the current shooting process state by special symbols
    /// </summary>
    ProgressStatusEntryAssignment ProgressStatus { get; set; }
    /// <summary>
    /// A malfunction has to happen actually now. Forces a malfunction to appear at the given competitor.
    /// </summary>
    bool IsMalFunctionPending { get; set; }

    /// <summary>
    /// This event may be used by application layer to find out if sheet signing is legal right now.
    /// </summary>
    event EventHandler FinishedSince10seconds;
    /// <summary>
    /// The individual qualification score of the competitor assigned to this entry assignment.
    /// </summary>
    string IssfIndividualQualificationScore { get; set; }
    /// <summary>
    /// Initially this entry was assigned to this target number.
    /// </summary>
    /// <remarks>
    /// This target number is of interest after the draw of the final.
    /// </remarks>
    int TargetNumberOriginalDraw { get; set; }
    /// <summary>
    /// This entry assignment is assigned to the target with this number.
    /// </summary>
    int TargetNumber { get; set; }
    /// <summary>
    /// The name of the assigned target.
    /// </summary>
    string TargetName { get; set; }
    /// <summary>
    /// An index that refers to the team of the entry.
    /// </summary>
    int TeamIndex { get; set; }
    /// <summary>
    /// In case of duell competitions this index refers to the opponent.
    /// </summary>
    int DuellIndex { get; set; }
    /// <summary>
    /// The master rank key of the entry.
    /// </summary>
    int MasterRankKey { get; set; }
    /// <summary>
    /// A comment on the entry.
    /// </summary>
    string Comment { get; set; }
    /// <summary>
    /// A user defined text.
    /// </summary>
    string UserTextA { get; set; }
    /// <summary>
    /// A user defined text.
    /// </summary>
    string UserTextB { get; set; }
    /// <summary>
    /// A user defined text.
    /// </summary>
    string UserTextC { get; set; }
    /// <summary>
    /// The shooter groups of the entry as text.
    /// </summary>
    string ShooterGroups { get; set; }
    /// <summary>
    /// The current shot group of the entry.
    /// </summary>
    Bravorio.Legacy.Common.Rank.Contracts.Shots.IShotGroup CurrentShotGroup { get; set; }
    /// <summary>
    /// Entries will be sorted by a numeric code they are assigned to.
    /// </summary>
    string RankCode { get; set; }
    /// <summary>
    /// Entries will be sorted by a numeric code they are assigned to. This one is only used during the ranking process.
    /// </summary>
    string SortCode { get; set; }
    /// <summary>
    /// The combination of RankCode and SortCode.
    /// </summary>
    string RankAndSortCode { get; }
    /// <summary>
    /// gets the primary (and probably the only) result
    /// </summary>
    IIndividualResult MainResult { get; }
    /// <summary>
    /// rank of the entry according to the leading position in the subscribed ranking.
    /// </summary>
    int Rank { get; set; }
    /// <summary>
    /// When a custom ranking report is running this may be passed instead of Rank.
    /// </summary>
    string RankDisplay { get; set; }
    /// <summary>
    /// The actual overall record index of the entry.
    /// </summary>
    int RecordIndex { get; set; }
    /// <summary>
    /// Backup entry for the original record index of the entry.
    /// </summary>
    int RecordIndexTemp { get; set; }
    /// <summary>
    /// The ShootOffRemark is shown in print reports listings describing how this entry assignment
    /// is ranked in relation to others with the same total score.
    /// </summary>
    string ShootOffRemark { get; set; }
    /// <summary>
    /// The InternalShootOffRemark may contain the specific format and is used to create the displayed shootOffRemark.
    /// </summary>
    string InternalShootOffRemark { get; set; }
    /// <summary>
    /// number of the shootOffController in the championship
    /// </summary>
    int ShootOffIndex { get; set; }
    /// <summary>
    /// The number of points behind the previous entry.
    /// </summary>
    decimal ScoreBehindPrevious { get; }
    /// <summary>
    /// The number of points behind the leader of the championship.
    /// </summary>
    decimal ScoreBehindLeader { get; }
    /// <summary>
    /// Text representation of the tie break reason.
    /// </summary>
    string TieBreakReason { get; }
    /// <summary>
    /// The record remarks of the entry.
    /// </summary>
    string RecordRemarks { get; set; }
    
    string QRankRemark { get; set; }
    /// <summary>
    /// Updates all shots related and all other collected data.
    /// </summary>
    void UpdateAggregatedData();
    /// <summary>
    /// This is true when series totals of entry assignment are conseptually up to date.
    /// </summary>
    bool AggregatedDataIsUpToDate { get; set; }
    /// <summary>
    /// The series totals as text for display.
    /// </summary>
    string SerieTotalsAsTextForDisplay { get; set; }
    /// <summary>
    /// The number of sighters fired by the competitor.
    /// </summary>
    int NumberOfSightersFired { get; set; }
    /// <summary>
    /// The forecast of the score.
    /// </summary>
    decimal ScoreForecast { get; }
    /// <summary>
    /// Displays the series that are counting.
    /// </summary>
    string ScoreValuesCountedAsText { get; set; }
    /// <summary>
    /// The shots as text.
    /// </summary>
    string ShotByShotAsText { get; set; }
    /// <summary>
    /// Array of series numbers that are counting.
    /// </summary>
    int[] ScoreValuesCounted { get; }
    /// <summary>
    /// The series total, stage totals and other aggregated score containers are indexed and so cached.
    /// When a containers score total has been changed then the container has to be removed from
    /// the cache.
    /// </summary>
    void ClearScoreContainerCache();
    /// <summary>
    /// The aggregation of the different series, so when appropriate only the substantial ones are counting.
    /// </summary>
    IScoreContainer[] SerieTotals { get; }
    /// <summary>
    /// The stage totals.
    /// </summary>
    IScoreContainer[] StageTotals { get; }
    /// <summary>
    /// Total includes counting score values only.
    /// </summary>
    IScoreContainer Total { get; }
    /// <summary>
    /// GrandTotal includes all score values.
    /// </summary>
    IScoreContainer GrandTotal { get; }
    /// <summary>
    /// The total score as text for display.
    /// </summary>
    string TotalScoreDisplay { get; }
    /// <summary>
    /// The number of competition shots fired.
    /// </summary>
    int NumberOfCompetitionShotsFired { get; }
    /// <summary>
    /// Returns the military pentathlon points.
    /// </summary>
    int GetMilitaryPentathlonPoints();
    /// <summary>
    /// The score lost by the competitor.
    /// </summary>
    decimal LostScore { get; }
    /// <summary>
    /// Returns true if all shots are inner tens.
    /// </summary>
    bool IsPerfectScore { get; }
    /// <summary>
    /// Number of inner tens of all valid shots that have been fired.
    /// </summary>
    int NumberOfInnerTensFired { get; set; }
    
  }

  /// <summary>
  /// The status of shooting
  /// </summary>
  public enum ProgressStatusEntryAssignment {
    /// <summary>
    /// Hasn't started to shoot yet.
    /// </summary>
    NotYetStarted,
    /// <summary>
    /// Is shooting sighters
    /// </summary>
    Sighting, // 1
    /// <summary>
    /// Is shooting competition (not Sighting)
    /// </summary>
    InCompetition, // 2
    /// <summary>
    /// Shooting halt
    /// </summary>
    InStageBreak, // halt between qualification stages // 3 
    /// <summary>
    /// Is waiting for shoot off
    /// </summary>
    ReadyForShootOff, // 4
    /// <summary>
    /// Is shooting shoot-off sighters
    /// </summary>
    ShootOffSighting, // 5
    /// <summary>
    /// Is shooting shootoffs
    /// </summary>
    InShootOff, // 6 
    /// <summary>
    /// Has finished shooting competition
    /// </summary>
    Finished // 7
  }
  /// <summary>
  /// The format of shoot off remarks.
  /// </summary>
  public enum ShootOffRemarkFormat {
    /// <summary>
    /// The standard format.
    /// </summary>
    Standard,
    /// <summary>
    /// The format for trap and skeet.
    /// </summary>
    TrapAndSkeet
  }

  /// <summary>
  /// Describes why the entry of an assignment has not been assigned to the phase.
  /// </summary>
  public enum StatusType {
    /// <summary>
    /// Did not start.
    /// </summary>
    DNS,
    /// <summary>
    /// Disqualified.
    /// </summary>
    DSQ,
    /// <summary>
    /// Did not finish.
    /// </summary>
    DNF,
    /// <summary>
    /// No special status.
    /// </summary>
    Default,
    /// <summary>
    /// Did not start at the shoot-off.
    /// </summary>
    DnsAtShootOff,
    /// <summary>
    /// The entry is hidden.
    /// </summary>
    Hidden,
    /// <summary>
    /// Ruled out in the shoot off.
    /// </summary>
    RuledOut,
    /// <summary>
    /// This status to be used for entries that do not apply for OQS criteria.. (OQS -> Olympics qualification system)
    /// </summary>
    DQB
  }
}
