/*
 * Callback receiving the sender plus the new and previous active phases.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public delegate void PhaseChangedHandler (object sender, IPhase newActivePhase, IPhase previousActivePhase);
}
