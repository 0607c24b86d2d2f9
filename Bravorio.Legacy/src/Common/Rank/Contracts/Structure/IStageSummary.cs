/*
 * Declares a stage summary belonging to a phase, linked back through SetPhaseReference. It has a
 * settable index and creates its own start and rank lists. Its read-only progress status is
 * refreshed by UpdateProgressStatus and announced through ProgressStatusChanged.
 */
using System;

using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet;
using Bravorio.Legacy.Common.Versionable;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public interface IStageSummary
						:			INugget,
									IStartListOwner,
									IShotgunCompetitionDay
	{
		#region backlinks
		IChampionship Championship {get;}
		IPhase Phase {get;}
		void SetPhaseReference (IPhase phase);
		#endregion backlinks

		int						Index {get;set;}

		IStartList				GetOrCreateStageSummaryStartList ();
		IRankList				GetOrCreateStageSummaryRankList ();
		IRankListRepository	RankListRepositoryRegulars {get;set;}

		ProgressStatusStageSummary	ProgressStatus {get;}

		IDocumentWithEntries[] 		GetAvailableDocuments ();
		
		void					UpdateProgressStatus();
		event EventHandler		ProgressStatusChanged;
		
	}
}
