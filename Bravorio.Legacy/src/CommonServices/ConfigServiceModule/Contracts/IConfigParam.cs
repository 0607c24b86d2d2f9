/*
 * Typed view of a parameter, adding current and default values of type T beside the object ones.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    public interface IConfigParam<T> : IConfigParameter, IXmlSettingsPersister
    {
        T TypedValue { get; }
        T TypedDefaultValue { get; }
    }
}
