/*
 * A configuration value with an identifier and a default, both held as object and persisted to
 * XML.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    public interface IConfigParameter : IXmlSettingsPersister
    {
        string Identifier { get; }
        object Value { get; set; }
        object DefaultValue { get; set; }
    }
}
