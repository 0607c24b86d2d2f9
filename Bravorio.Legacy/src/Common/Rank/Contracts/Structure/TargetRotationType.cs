/*
 * Seven target rotation modes, numbered 0 to 6, the type of IPhase.TargetRotationType.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	TargetRotationType
	{
		Direct				= 0,
		RapidFirePistol		= 1,
		RunningTarget		= 2,
		Shotgun				= 3,
		SaveAsOriginal		= 4,
		Random				= 5,
		ReverseRanking		= 6
	}
}
