/*
 * Document states numbered 0 to 7, running from Empty through the draw proposal and start list
 * stages to the rank list stages.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public enum DocumentStatusPhase
    {
        Empty = 0,
        DrawProposal = 1,
        StartListDraft = 2,
        StartListPreliminary = 3,
        StartListApproved = 4,
        RankListIntermediate = 5,
        RankListPreliminary = 6,
        RankListApproved = 7
    }
}
