/*
 * Declares a relay inside a phase. It links back through SetPhaseReference, holds an array of
 * stages, and acts as an entry assignment container and start list owner. It reports its running
 * stage and progress status, and creates its own start list and individual and team rank lists.
 */
using DevExpress.Xpo;
using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public interface IRelay
						:			INugget,
                                    IEntryAssignmentContainer,
									IStartListOwner,
									ITreeListInformer,
									ITargetDefiner
	{
		#region common Numbers
		/// <summary>
		/// The new modifier retypes an inherited This member as IRelay.
		/// </summary>
		new IRelay This { get; }
		#endregion common Numbers
		#region backlinks
		IChampionship Championship {get;}
		IPhase	Phase {get;}
		void SetPhaseReference (IPhase phase);
		#endregion backlinks
		#region stages
		IStage[]				Stages {get;}
		#endregion stages
		#region relays special
		int						IndexDisplay {get;}
		int						Index {get;}
		IRelay					GetMasterRelay();
		#endregion relays special
		#region non persistent stuff
		// stuff that in some cases should be stored persistently
		int				NumberOfTargets {get;}

		IStartListRepository	DrawProposalRepository {get;set;}
		IRankListRepository	RankListRepositoryRegulars {get;set;}
		IRankListRepository	RankListRepositoryTeam {get;set;}

		/// <summary>
		/// Gives an unrounded double and a calculated int count of entries for the next phase. Both
		/// sit beside the settable NumberOfEntriesForNextPhase.
		/// </summary>
		double					GetUnroundedNumberOfEntriesForNextPhase();
		int						GetCalculatedNumberOfEntriesForNextPhase ();
		int						NumberOfEntriesForNextPhase {get;set;}
		int						NextIntermediateVersion { get; set; }
		
		IStage					RunningStage{get;}
		ProgressStatusRelay		ProgressStatus {get;set;}
		void					UpdateProgressStatus();

		IDocumentWithEntries[]		GetAvailableDocuments ();
		
		ITeam[]					GetTeams ();

		IStartList				GetOrCreateRelayStartList();
		IRankList				GetOrCreateRelayRankList();
		IRankListTeam			GetOrCreateRelayRankListTeam();



		#endregion non persistent stuff
	}
}
