/*
 * Shared editor contract: a caption, an icon and a WinForms control to host, a change flag and a
 * values-changed event.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public interface IConfigBaseEditor
    {
        string Caption { get; }
        Icon Icon { get; }
        bool HasChanged { get; set; }
        Control Editor { get; }
        ConfigEditorContext EditorContext { get; }

        event EventHandler ValuesChanged;
    }
}
