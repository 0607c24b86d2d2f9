/*
 * Selects whether a count runs upward, as 0, or downward, as 1.
 */
namespace Bravorio.Legacy.Common.BravorioClock.Controller
{
	public enum	CountDirection
	{
		Up				= 0,
		Down			= 1
	}
}
