/*
 * Shot group kinds: sighting, single shot or series, numbered 0 to 2.
 */
namespace Bravorio.Legacy.Common.RciLayer.Program
{
	public enum	GroupFireKind
	{
		Sighting			= 0,
		SingleShot			= 1,
		Series				= 2
	}
}
