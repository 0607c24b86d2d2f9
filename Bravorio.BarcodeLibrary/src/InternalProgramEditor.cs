/*
 * Edits a BarcodePractice, the call of a program kept in the target system: its name and the
 * digits of its code, as SimpleEditor does for every simple barcode. Changes are passed on as
 * InternalProgramChanged.
 */
using Bravorio.Legacy.Common.Barcode;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.BarcodeLibrary
{
    /// <summary>
    /// Editor of an internal practice program.
    /// </summary>
    public class InternalProgramEditor : SimpleEditor
    {
        /// <summary>
        /// Raised with the bound BarcodePractice each time that object reports a change.
        /// </summary>
        public event ObjectChangedHandler InternalProgramChanged;

        public InternalProgramEditor(BarcodePractice barcode, Dictionary7 dictionary)
            : base(barcode, dictionary)
        {
            SimpleChanged += delegate(object sender)
            {
                if (InternalProgramChanged != null)
                    InternalProgramChanged(sender);
            };
            this.Text = dictionary["PROGRAM"];
        }
    }
}
