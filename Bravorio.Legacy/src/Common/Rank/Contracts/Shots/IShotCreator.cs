/*
 * Factory contract whose single method returns an IShot instance.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public interface IShotCreator
    {
        IShot CreateShot();
    }
}
