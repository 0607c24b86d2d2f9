/*
 * Stage summary progress, where NotReady is 3, after Finished (2).
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ProgressStatusStageSummary
	{
		NotYetStarted		= 0,
		InCompetition		= 1,
		Finished			= 2,
		NotReady			= 3
	}
}
