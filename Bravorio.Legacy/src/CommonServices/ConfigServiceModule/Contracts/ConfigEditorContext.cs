namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    /// <summary>
    /// Kontext eines Konfigurationseditors
    /// </summary>
    public class ConfigEditorContext
    {
    }
}
