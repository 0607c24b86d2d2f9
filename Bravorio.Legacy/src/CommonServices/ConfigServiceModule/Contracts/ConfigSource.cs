/*
 * Enumerates four configuration source kinds: exercise, settings, proxy and target.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    public enum ConfigSource
    {
        Exercise,
        Settings,
        Proxy,
        Target
    }
}
