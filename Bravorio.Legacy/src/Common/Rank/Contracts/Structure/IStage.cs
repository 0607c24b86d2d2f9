/*
 * Declares a stage inside a relay. It links back through SetRelayReference and reaches its shoot
 * event directly. It owns entry assignments and start lists, creates stage start and rank lists,
 * and keeps a settable ProgressStatusStage refreshed by UpdateProgressStatus.
 */
using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public interface IStage 
						:			INugget,
									IEntryAssignmentContainer,
									IStartListOwner,
									ITreeListInformer
	{
		#region backlinks
		IChampionship Championship {get;}
		IRelay Relay {get;}
		void SetRelayReference (IRelay relay);
		#endregion backlinks
		#region special stuff (at first, there is only one position in the list allowed, namely 0)
		int						Index {get;}
		#endregion
		#region non persistent stuff
		IRankListRepository	RankListRepositoryRegulars {get;set;}

		IShootEvent				ShootEvent {get;}
		
		ProgressStatusStage		ProgressStatus {get;set;}

		/// <summary>
		/// Two lists of documents are available: useful documents and available documents.
		/// </summary>
		IDocumentWithEntries[]		GetUsefulDocuments ();
		IDocumentWithEntries[]		GetAvailableDocuments ();

		IStartList				GetOrCreateStageStartList();
		IRankList				GetOrCreateStageRankList();
		void					UpdateProgressStatus();


		#endregion non persistent stuff
	}
}
