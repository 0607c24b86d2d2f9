/*
 * Declares the contract for one phase of a shoot event, such as a training, qualification, final
 * or shoot-off phase, as set by PhaseType. A phase links back to its championship and shoot event.
 * It owns arrays of relays and stage summaries, and holds entry assignments that the ReAssign
 * methods rebuild from rank lists, start lists or drawing data. Scoring settings and shot group
 * descriptor queries feed PerformRanking. Events such as ScoreDataChanged, BeginPerformRanking and
 * EndedPerformRanking let listeners follow changes. Start and rank lists are reached through
 * GetOrCreate methods and settable repositories.
 */
using System.Collections.Generic;

using DevExpress.Xpo;

using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;

using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Shots;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet;
using Bravorio.Legacy.Common.Versionable;
using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure 
{
	public interface	IPhase 
		:							INugget,
									IRankObjectContainer,
									IStartDateTimeSupplier,
									IEntryAssignmentContainer,
									ITreeListInformer,
									IShotgunCompetitionDay,
									IExportToAFolder
	{
		#region common Numbers
		
		/// <summary>
		/// A Guid identity, kept apart from the int Index and ExternalNumber further down.
		/// </summary>
		System.Guid			UniqueIdentifier {get;}
		
		#endregion common Numbers
		#region backlinks
		/// <summary>
		/// The new modifier marks this as hiding a same-named inherited member, so access through
		/// IPhase is typed as IChampionship.
		/// </summary>
		new IChampionship		Championship {get;}					
		IShootEvent				ShootEvent {get;}
		
		/// <summary>
		/// Sets the back reference that ShootEvent returns, so the property itself stays get-only.
		/// </summary>
		void	SetShootEventReference (IShootEvent shootEvent);
		
		#endregion backlinks
		#region relays
		/// <summary>
		/// NumberOfRelais is settable on its own, while ReorganiseRelays takes a target relay count
		/// and returns a bool.
		/// </summary>
		IRelay[]				Relays {get;}
		int						NumberOfRelais {get;set;}
		bool					ReorganiseRelays (int nrOfRelays);
		#endregion relays
		#region stage summaries
		IStageSummary[]			StageSummaries {get;}
		#endregion stage summaries
		#region persistent stuff
		/// <summary>
		/// Returns an IEntryAssignment, which may be the argument itself or another instance, so
		/// callers should keep the returned reference.
		/// </summary>
		IEntryAssignment		AddEntryAssignment (IEntryAssignment entryAssignment);
		void					RemoveEntryAssignment (IEntryAssignment entryAssignment);

		/// <summary>
		/// PhaseType is settable, while the Is... flags below are read-only. Each flag except
		/// IsLastKoPhase has a similarly named PhaseTypes value.
		/// </summary>
		PhaseTypes				PhaseType {get;set;}
		bool					IsUnofficialTrainingPhase {get;}
		bool					IsPreEventTrainingPhase {get;}
		bool					IsEliminationPhase {get;}
		bool					IsQualificationPhase {get;}
		bool					IsIndividualPhase {get;}
		bool					IsShootOffPhase {get;}
		bool					IsKoPhase {get;}
		bool					IsFinalPhase {get;}
		bool					IsLastKoPhase {get;}
		int						NumberOfGoldMedalAthletes {get;}
		int						NumberOfBronzeMedalAthletes {get;}
		/// <summary>
		/// Settable count of enabled shot groups. It is read together with
		/// LastShotGroupDescriptorInPhaseIsEnabled and LastEnabledShotGroupDescriptor.
		/// </summary>
		int		 				NumberOfEnabledShotGroups {get;set;}
		bool					LastShotGroupDescriptorInPhaseIsEnabled	{get;}

		string					GetPhaseTypeFolderName ();
		void					WriteDescriptionFilesToFtp ();

		void					AddShots(ShotDescriptor[] shotDescriptors);
		int						GetNumberOfStages();
		string[]				GetStageNames();
		bool					IsPhaseEnabled {get;}

		int						GetNumberOfFixedRows();

		int						MaxNumberOfInnerTenDigits {get;set;}
		int						MaxNumberOfInnerTenDigitsTeam {get;set;}

		IEntryAssignment[]	GetEntryAssignmentsByFiringPoint(IDocumentWithEntries document, int[] firingPoints);
		/// <summary>
		/// The ReAssign methods take different sources. Finalists and shoot-off shooters come from
		/// an individual rank list, and target numbers from a start list or a draft start list
		/// version. Drawing data comes as a string, and the elimination and KO variants take no
		/// argument.
		/// </summary>
		void				ReAssignFinalists(IRankList individualRankList);
		void				ReAssignAfterElimination ();
		void					ReAssignTargetNumbersOfDraftStartLists(IStartList selectedVersion);
		void					ReAssignTargetNumbersFromStartList(IStartList startList);
		void					ReAssignShootOffShooters(IRankList individualRankList);
		void					ReAssignKoPhaseShooters();
		void					ReAssignDrawingDataToEntryAssignments(string drawingData);
		/// <summary>
		/// Three overloads take nothing, a ShootOffRoutine, or a routine plus the entry assignments
		/// to check, and each returns an int array.
		/// </summary>
		int[]					GetShootOffBorderLines ();
		int[]					GetShootOffBorderLines (ShootOffRoutine shootOffRoutine);
		int[]					GetShootOffBorderLines (ShootOffRoutine shootOffRoutine, IEntryAssignment[] entryAssignmentsToCheck);
		/// <summary>
		/// One overload takes a BibNumberAssignment choice and the other takes none.
		/// </summary>
		void					AssignBibNumber (BibNumberAssignment bibNumberByAssignement);
		void					AssignBibNumber ();
		#endregion persistent stuff
		#region non persistent stuff
		// stuff that in some cases should be stored persistently
		
		IStartListOwner			GetCorrespondingPreEventTraining ();
		/// <summary>
		/// Returns the phase-wide start list or rank list. CreateTemporaryRankList instead takes a
		/// single shooter group.
		/// </summary>
		IStartList				GetOrCreatePhaseStartList();
		IRankList				GetOrCreatePhaseRankList();
		IRankList				CreateTemporaryRankList(IShooterGroup sg);
		
		/// <summary>
		/// OnDocumentCreated is public through this interface, so code outside the phase can call
		/// it for the DocumentCreated event.
		/// </summary>
		event System.EventHandler		DocumentCreated;
		void					OnDocumentCreated ();

		int						GetNumberOfShotsPerStage (int stageIndex);
		int						GetNumberOfSeriesForDisplaysPerStage ();
		int						GetNumberOfCompetitionShots ();
		/// <summary>
		/// Shot group descriptors can be requested for one stage by stageIndex or for all stages.
		/// There are series, stage and team variants, and persistent variants as well.
		/// </summary>
		IShotGroupDescriptor[]	GetShotGroupDescriptorsSeries (int stageIndex);
		int[]					GetComeptitionShotGroupLengths();
		IShotGroupDescriptor[]	GetPersistentShotGroupDescriptorsSeries ();
		IShotGroupDescriptor[]	GetPersistentShotGroupDescriptorsSeries (int stageIndex);
		IShotGroupDescriptor[]	GetShotGroupDescriptorsSeries ();
		IShotGroupDescriptor[]	GetShotGroupDescriptorsStages();
		IShotGroupDescriptor[]	GetShotGroupDescriptorsTeamSeries ();
		IShotGroupDescriptor[]	GetShotGroupDescriptorsTeamStages();

		IShotGroupDescriptor	LastEnabledShotGroupDescriptor {get;}
		IShooterGroup[]			GetShooterGroups ();
		
		bool					ManualCsvFileNameEnable {get;set;}
		string					ManualCsvFileName {get;set;}
		string					GetCsvFileName();


		System.Collections.Generic.List<IEntryAssignment>		GetCombinedEntryAssignments(bool enableCombine);	// to be used instead of IEntryAssingmentContainer.GetNotEliminatedEntryAssignments
		
		string					CombineStartlistWith {get;set;}		// displayname of the other phase
		bool					CombineStartlistInReport {get;set;}	//!< determines if and when the other phase is appended
		/// <summary>
		/// Settable flag with its own change event, AggregatedDataIsUpToDateChanged.
		/// </summary>
		bool					AggregatedDataIsUpToDate {get;set;}
		event System.EventHandler	AggregatedDataIsUpToDateChanged;

		string					InnerTenSymbol {get;set;}
		System.DateTime			ExtraPetStartTime {get;set;}
		System.TimeSpan			DefaultDurationStage {get;set;}
		int						NextIntermediateVersion {get;set;}
		int						RelayIndexOffset {get;set;}	// kann auch negativ sein

		/// <summary>
		/// Match scoring settings cover the points needed or the point difference to win, and the
		/// points for a win, tie or loss. Separate score fractions apply to regular and shoot-off
		/// shots, and MaxShotScore is a decimal.
		/// </summary>
		int						NumberOfPointsToWin { get; set; }
		int						PointDiffToWin { get; set; }
		int         			WinningPoints { get; set; }
		int         			TiePoints { get; set; }
		int         			LosingPoints { get; set; }
		int						ScoreFraction { get; set; }
		int						ScoreFractionShootOff { get; set; }
		decimal					MaxShotScore { get; set;}

		int						Index { get; set; }
		int						ExternalNumber { get; set; }
		string					InternalIdentifierForOdf { get; set; }  // for ODF

		/// <summary>
		/// ShootOffRoutine is settable, while ShootOffRoutineLastEnabledGroup is read-only and of
		/// the same enum type.
		/// </summary>
		ShootOffRoutine				ShootOffRoutine { get; set; }
		ShootOffRoutine				ShootOffRoutineLastEnabledGroup {get;}

		int						NumberOfExptectedShotsInEnabledShotGroupDescriptors {get;}
		TargetNameMethod		TargetNameMethod {get;set;}
		string					TargetNameLabelText {get;}
		DetailReportType		ReportType { get; set;}
		TeamDetailReportType	TeamReportType {get;set;}
		DefaultScoringValuePropertyEnum	DefaultScoringvalueProperty {get;}
		TargetRotationType				TargetRotationType {get;set;}


		/// <summary>
		/// xpoTeams exposes a DevExpress XPO XPCollection beside the array from GetTeams.
		/// GetOrCreateTeam looks a team up by name.
		/// </summary>
		XPCollection			xpoTeams {get;}
		ITeam[]					GetTeams ();
		ITeam					GetOrCreateTeam (string name);

		/// <summary>
		/// Four settable repositories cover draw proposals, start lists, and individual and team
		/// rank lists. IRelay declares the draw proposal and rank list repositories with the same
		/// types.
		/// </summary>
		IStartListRepository	DrawProposalRepository {get;set;}
		IStartListRepository	StartListRepository {get;set;}
		IRankListRepository	RankListRepositoryRegulars {get;set;}
		IRankListRepository	RankListRepositoryTeam {get;set;}


		
		bool					IsLastStageRunning {get;}
		/// <summary>
		/// ProgressStatus is settable, and its values run from NotReady through Finished to Locked.
		/// OnProgressStatusChanged and UpdateProgressStatus sit beside it.
		/// </summary>
		ProgressStatusPhase		ProgressStatus {get;set;}
		bool					IsFinished {get;}
		void					OnProgressStatusChanged ();
		

		void					UpdateProgressStatus();
		bool					IsAnyShootOffInProgress();
		bool					IsAnyShootOffPlanned{get;}
		



		
		/// <summary>
		/// RunningRelay is read-only, while RunningRelayManuallySelected can be set by hand.
		/// </summary>
		IRelay					RunningRelay{get;}
		IRelay					RunningRelayManuallySelected{get;set;}



		event System.EventHandler						UsefullDocumentsChanged;
		IDocumentWithEntries[]   						UsefullDocuments {get;}
		void					UpdateUsefullDocuments();
		void					StartUsefullDocumentUpdateDelay();

		IDocumentWithEntries[]   						GetAvailableDocuments ();

		/// <summary>
		/// EventHandler&lt;bool&gt; passes a bool as the event argument instead of an EventArgs
		/// object.
		/// </summary>
		event System.EventHandler<bool>					ScoreDataChanged;
		event System.EventHandler						PhaseStructureHasChanged;
		event System.EventHandler						FirstShotOfSerieFired;

		
		/// <summary>
		/// The handler type is generic on IEntryAssignment, and the On method takes the affected
		/// assignment.
		/// </summary>
		event PropertyChangedEventHandler<IEntryAssignment>	EntryAssignmentCompetitionDataChanged;
		void									OnEntryAssignmentCompetitionDataChanged(IEntryAssignment ea);
		#endregion non persistent stuff
		#region "business" logic

		void					AssignTargetsForGMFinal();

		bool					GetShowFlat();


		/// <summary>
		/// One overload takes no argument and the other takes updateScoreboard. The Begin and Ended
		/// events are named to bracket a ranking run.
		/// </summary>
		void					PerformRanking();
		void					PerformRanking(bool updateScoreboard);
		event System.EventHandler						BeginPerformRanking;
		event System.EventHandler						EndedPerformRanking;

		/// <summary>
		/// Each ranker type setting pairs with a getter: ShootingRankerType with GetShootingRanker,
		/// and ShootingRankerTeamType with GetShootingRankerTeam.
		/// </summary>
		ShootingRankerType			ShootingRankerType {get;set;}
		IShootingRanker				GetShootingRanker();

		ShootingRankerTeamType		ShootingRankerTeamType {get;set;}
		IShootingRankerTeam			GetShootingRankerTeam ();

		event System.EventHandler						SelectedEntryAssignmentChanged;
		IEntryAssignment				SelectedEntryAssignment {get;set;}
		void					PerformChangedEventsIfRequired();


		IPhase					GetPartnerPhase();

		void					ExportIntermediateFile();

		ITeamDuell[]					GetDuellDescriptors ();
		ITeamDuell[]		GetDuellDescriptorsForMixedTeamEvent();
		void					ReAssignTargetNumbersOfShotgunPet(IStartList selectedVersion);
		void					ReAssignTargetNumbersOfShotgunQualification(IStartList selectedVersion);

		IEntryAssignment[]	GetEntryAssignmentsOfMainShooterGroup();
		
		void					ClearShotGroupDescriptorCache();

		int						GetScoreFractionForShotIndex(int index);
		void					AddShotGroupDescriptorPersistent(IShotGroupDescriptor shotGroupDecriptor);
		string					GetTargetName(int targetNumber);
		void					UpdateDefaultScoringValueProperty(DefaultScoringValuePropertyEnum type);
		void					HideAllEntryAssignmentsExceptThisRelay(IRelay relay);
		#endregion
	}
}
