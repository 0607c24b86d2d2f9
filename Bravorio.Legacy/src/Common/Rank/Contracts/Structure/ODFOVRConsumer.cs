/*
 * Selects the ODF OVR consumer: None is 0, the other value is 1.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	ODFOVRConsumer
	{
		None			= 0,
		Omega			= 1
	}
}
