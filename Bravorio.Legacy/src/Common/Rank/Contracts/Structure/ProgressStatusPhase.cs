/*
 * Phase progress states, from NotReady (0) through Finished (6) to Locked (7).
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ProgressStatusPhase
	{
		NotReady				= 0,
		ReadyToStart			= 1,
		InCompetition			= 2,
		RelayBreak				= 3,
		AllRelaysInStageBreak	= 4,
		InShootOff				= 5,
		Finished				= 6,
		Locked					= 7
	}
}
