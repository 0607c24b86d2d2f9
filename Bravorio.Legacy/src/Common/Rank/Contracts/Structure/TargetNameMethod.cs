/*
 * Target labelling schemes, numbered 0 to 4, from Number to LeftRightPairs.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	TargetNameMethod
	{
		Number			= 0,
		Letter			= 1,
		Bay				= 2,
		BayIndex		= 3,
		LeftRightPairs	= 4
	}
}
