/*
 * Numbers the icons of tree nodes and documents. Node kinds from Championship to StageSummary use
 * an odd value for the plain icon and the next even value for its selected form, as PhaseLocked 25
 * and PhaseLockedSelected 26 show. Document kinds follow from 57 in blocks of four.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Tree
{
	public enum	NewTreeNodeIcon
	{
		Empty							= 0,

		Championship					= 1,
		ChampionshipSelected			= 2,

		Range							= 3,
		RangeSelected					= 4,

		ShootEvent						= 5,
		ShootEventSelected				= 6,
		/// <summary>
		/// These values equal 7 plus twice the ProgressStatusShootEvent value. For example, Break
		/// (2) gives 11, and adding 1 gives the selected form, 12.
		/// </summary>
		ShootEventNotYetStarted			= 7,
		ShootEventNotYetStartedSelected	= 8,
		ShootEventInCompetition			= 9,
		ShootEventInCompetitionSelected	= 10,
		ShootEventBreak					= 11,
		ShootEventBreakSelected			= 12,
		ShootEventFinished				= 13,
		ShootEventFinishedSelected		= 14,


		Phase							= 15,
		PhaseSelected					= 16,
		PhaseNotYetStarted				= 17,
		PhaseNotYetStartedSelected		= 18,
		PhaseInCompetition				= 19,
		PhaseInCompetitionSelected		= 20,
		PhaseBreak						= 21,
		PhaseBreakSelected				= 22,
		PhaseFinished					= 23,
		PhaseFinishedSelected			= 24,
		PhaseLocked						= 25,
		PhaseLockedSelected				= 26,
		
		Relay							= 27,
		RelaySelected					= 28,
		/// <summary>
		/// These values likewise equal 29 plus twice the ProgressStatusRelay value. For example,
		/// InStageBreak (2) gives RelayBreak, 33.
		/// </summary>
		RelayNotYetStarted				= 29,
		RelayNotYetStartedSelected		= 30,
		RelayInCompetition				= 31,
		RelayInCompetitionSelected		= 32,
		RelayBreak						= 33,
		RelayBreakSelected				= 34,
		RelayFinished					= 35,
		RelayFinishedSelected			= 36,

		Stage							= 37,
		StageSelected					= 38,
		StageNotYetStarted				= 39,
		StageNotYetStartedSelected		= 40,
		StageInCompetition				= 41,
		StageInCompetitionSelected		= 42,
		StageBreak						= 43,
		StageBreakSelected				= 44,
		StageFinished					= 45,
		StageFinishedSelected			= 46,

		StageSummary					= 47,
		StageSummarySelected			= 48,
		StageSummaryNotYetStarted		= 49,
		StageSummaryNotYetStartedSelected	=50,
		StageSummaryInCompetition		= 51,
		StageSummaryInCompetitionSelected	= 52,
		StageSummaryBreak				= 53,
		StageSummaryBreakSelected		= 54,
		StageSummaryFinished			= 55,
		StageSummaryFinishedSelected	= 56,

		/// <summary>
		/// Each document kind takes four values in the order Draft, Intermediate, Preliminary,
		/// Approved. For example, RankListApproved is 65 + 3 = 68.
		/// </summary>
		StartListDraft					= 57,
		StartListIntermediate			= 58,
		StartListPreliminary			= 59,
		StartListApproved				= 60,

		DrawProposalDraft				= 61,
		DrawProposalIntermediate		= 62,
		DrawProposalPreliminary			= 63,
		DrawProposalApproved			= 64,

		RankListDraft					= 65,
		RankListIntermediate			= 66,
		RankListPreliminary				= 67,
		RankListApproved				= 68,

		RankListTeamDraft				= 69,
		RankListTeamIntermediate		= 70,
		RankListTeamPreliminary			= 71,
		RankListTeamApproved			= 72,

		RankListShooterGroupsDraft		= 73,
		RankListShooterGroupsIntermediate = 74,
		RankListShooterGroupsPreliminary = 75,
		RankListShooterGroupsApproved	= 76
	}
}
