/*
 * Shoot event progress: not started, competing, break, finished, numbered 0 to 3.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ProgressStatusShootEvent
	{
		NotYetStarted		= 0,
		InCompetition		= 1,
		Break				= 2,
		Finished			= 3
	}
}
