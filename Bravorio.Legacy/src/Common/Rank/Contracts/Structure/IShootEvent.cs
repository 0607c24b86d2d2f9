/*
 * Declares a shoot event on a range: its phases, records, stage layout, relay counts and many
 * competition options. It links back through SetRangeReference and reaches phases by type, by
 * predecessor or by role, such as the team phase or KO phases. Progress follows
 * ProgressStatusShootEvent and is refreshed by UpdateProgressStatus. Some phase numbering is asked
 * of the event, as GetExternalNumber takes a phase.
 */
using System;
using System.Collections.Generic;

using DevExpress.Data;

using Bravorio.Legacy.Common.Nugget;

using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Helper;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Shots;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public interface	IShootEvent 
		:						INugget,
									IRankObjectContainer,
									IStartDateTimeSupplier,
									ITreeListInformer,
									ITargetDefiner
	{
		#region backlinks
		IChampionship Championship {get;}
		IRange Range {get;}
		void SetRangeReference (IRange range);
		#endregion backlinks
		#region phases
		/// <summary>
		/// AddPhase returns an IPhase, GetPhase looks one up by PhaseTypes value, and
		/// GetPreviousPhase takes a phase and returns another.
		/// </summary>
		IPhase[]				Phases {get;}
		IPhase					AddPhase (IPhase phase);
		IPhase					GetPhase (PhaseTypes phaseType);
		IPhase[]                GetKoPhases();
		IPhase					GetPreviousPhase(IPhase Phases);
		IPhase					GetTeamPhase ();
		IPhase					GetIndividualOrQualificationPhase();
		#endregion phases
		
		#region business logic

		IEntry[]				GetStarters ();
		/// <summary>
		/// Filters records by final or not, team or individual, shooter group and competition start
		/// time. includeEqualled controls equalled records, and the parameterless overload further
		/// down takes no filter.
		/// </summary>
		IRecordEntry[]			GetRecords(bool isFinal, bool isTeam, IShooterGroup shooterGroup, DateTime startTimeOfCompetition, bool includeEqualled);
		bool					HasEqualledRecords(IDocumentWithEntries document);
		#endregion  business logic
		#region non prersistent stuff 2

		int						NumberOfIndividualRelays {get;set;}
		int						NumberOfQualificationRelays {get;set;}

		bool					PreEventTraining { get; set; }
		#endregion non persistent stuff
		#region non persistent stuff 3

		/// <summary>
		/// Returns an int for use as the next index, matching the settable Index.
		/// </summary>
		int						GetNextFreeIndex();
		IRecordEntry[]			GetRecords();

		int						GetExternalNumber (IPhase phase);
		string					GetDisplayName();
		/// <summary>
		/// Takes a requested short name and returns a short name string that may differ from the
		/// request.
		/// </summary>
		string					GetNextValidShortName(string shortNameRequest);

		void					WriteDescriptionFilesToFtp ();
		ITeamDuell				GetDuellDescriptor();
		bool					HasShootOffPhase ();
		#endregion non persistent stuff
		#region persistent data 3
		bool					IsCup  {get;}
		FinalMode				FinalMode { get; set; }
		
		#endregion persistent data 3

		#region common Numbers

		bool					HasMedalMatches {get;}
		string					EventCode { get; set; }
		/// <summary>
		/// The new modifier redeclares an inherited ShortName as settable, and ExpandedShortName is
		/// its read-only companion.
		/// </summary>
		new string				ShortName { get; set; }
		string					ExpandedShortName {get;}
		int						TargetCode { get; set; }
		int						Index { get; set; }
		int 					IssfSortIndex { get; set; }
		string					Gender { get; set; }
		GunImageType			GunImageIndex { get; set; }
		string					Barcode { get; set; }
		float 					Caliber { get; set; }
		TimeSpan				DefaultDurationBreak { get; set; }
		TimeSpan				DefaultDurationStage { get; set; }
		IShooterGroup			MainShooterGroup { get; set; }
		#endregion common Numbers

		#region MiscellaneousOptions

		string					AdressMapForFinals { get; set; }
		bool					UnofficialTraining { get; set; }
		int						NumberOfFinalists { get; set; }
		int						NumberOfEliminationRelays { get; set; }
		int						NumberOfShootOffForFinalRelays { get; set; }
		int						NumberOfFinalRelays { get; set; }
		int						NumberOfShotsPerShootOffSerie { get; set; }
		bool					FinalScoreIncludesQualification { get; set; }
		int						MinimumQualificationScore { get; set; }
		bool					MilitaryPentathlonPointsEnabled { get; set; }
		bool					AddHits { get; set; }
		bool					TwoShootersPerLane { get; set; }
		bool					IsClayCompetition { get; set; }
		ClayCompetitionType		ClayCompetitionType { get; set; }
		bool					ShotsByGroupOnly { get; set; } 
		bool					ExcludeFromMedalSummary { get; set; }
		bool					StartListPerRelay { get; set; }
		
		int						NumberOfStages { get; set; }
		/// <summary>
		/// Stage names are stored as one string, while GetStageNames returns a string array, and
		/// NumberOfStages is set separately.
		/// </summary>
		string					StageNames { get; set; }
		string[]				GetStageNames();
		string					DrawingPatterns { get; set; }
		bool					FlatScoreBoardPresentation { get; set; }
		bool					BestOfTeam { get; set; }
		int						TeamSize { get; set; }
		/// <summary>
		/// Values are NotYetStarted, InCompetition, Break and Finished, numbered 0 to 3.
		/// </summary>
		ProgressStatusShootEvent ProgressStatus {get;set;}
		void					UpdateProgressStatus();
		bool					RelaysBeforeStages { get; set; }
		string					StartListRemarks { get; set; }
		string					PositionRotation { get; set; }

		Dictionary<string, IPhase> GetSpecialPhases();
		IShotgunCompetitionDay[]	GetShotgunCompetitionDays();
		#endregion MiscellaneousOptions
		#region OdfLimitation

		string OdfEventCode { get; set; }
		#endregion
	}
}
