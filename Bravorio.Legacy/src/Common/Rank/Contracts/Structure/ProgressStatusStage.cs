/*
 * Stage progress states, numbered 0 to 4, including eighty-percent sighting and fifty-percent
 * finished.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ProgressStatusStage
	{
		NotYetStarted				= 0,
		EightyPercentInSighting		= 1,
		InCompetition				= 2,
		FiftyPercentFinished		= 3,
		Finished					= 4
	}
}
