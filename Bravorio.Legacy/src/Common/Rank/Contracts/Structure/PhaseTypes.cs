/*
 * Phase kinds with explicit values; Finals is 6, declared after ShootOff (7) and KoPhase (8).
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	PhaseTypes
	{
		Undefined			= 0,
		UnofficialTraining	= 1,
		PreEventTraining	= 2,
		Elimination			= 3,
		Individual			= 4,
		Qualification		= 5,
		ShootOff			= 7,
		KoPhase				= 8,
		Finals				= 6,
		Combi				= 9
	}
}
