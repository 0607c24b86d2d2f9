/*
 * Shoot-off rules numbered 0 to 7, the type of IPhase.ShootOffRoutine; Default is 0 and NoShootOff
 * is 3.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ShootOffRoutine
	{
		Default						= 0,
		RuleOutLast					= 1,
		RuleOutTwoLast				= 2,
		NoShootOff					= 3,
		SecondAndForthShootOff		= 4,
		RuleOutLastTeam				= 5,
		RuleOutLastWithoutShootOff	= 6,
		UniqueRankForFinalists		= 7
	}
}
