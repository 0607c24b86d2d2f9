/*
 * Relay progress: not started, competing, stage break, finished, numbered 0 to 3.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ProgressStatusRelay
	{
		NotYetStarted		= 0,
		InCompetition		= 1,
		InStageBreak		= 2,
		Finished			= 3
	}
}
