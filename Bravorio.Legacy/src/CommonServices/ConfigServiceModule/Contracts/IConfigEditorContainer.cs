/*
 * Editor holding other base editors; since it is one itself, containers can nest.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System.Windows.Forms;

    public interface IConfigEditorContainer : IConfigBaseEditor
    {
        IConfigBaseEditor[] EditorList { get; }

        void InsertElement(IConfigBaseEditor configBaseEditor);
    }
}
