/*
 * Extends the base editor with an untyped edit value and visibility.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    public interface IConfigEditor : IConfigBaseEditor
    {
        object EditValue { get; set; }
        bool Visible { get; set; }
    }
}
