/*
 * A barcode type that takes its mode and Vcode from fixed digit positions in its first digit
 * string, resolving both through a shared target container. Print and Draw briefly add the Vcode's
 * target to the property table under "TARGET" while the base class renders.
 */
using System.Collections;

namespace Bravorio.Legacy.Common.Barcode {
    public class BarcodeFreeSeries : Barcode {

        private Bravorio.Legacy.Common.Target.Target7Container targetContainer;
        private Bravorio.Legacy.Common.Target.Mode7 mode;
        private ArrayList practiceGroups = new ArrayList();

        public BarcodeFreeSeries(Bravorio.Legacy.Common.Dictionary.Dictionary7 dictionary, Bravorio.Legacy.Common.Target.Target7Container targetContainer, string identifier, string parentIdentifier)
            : base(dictionary, identifier, parentIdentifier) {

            this.targetContainer = targetContainer;
        }

        /// <summary>
        /// The copy is always non-system with an empty parent identifier. The digit array is
        /// cloned, so later edits to it stay separate. The mode is set through the field, so no
        /// practice groups are touched.
        /// </summary>
        public override object Clone() {
            BarcodeFreeSeries result =
                new BarcodeFreeSeries(this.dictionary, this.targetContainer, this.identifier, "") { shortName = this.shortName, isSystem = false, comment = this.comment, digitStrings = (string[])this.digitStrings?.Clone() };

            result.mode = this.mode;
            result.Vcode = this.Vcode;

            return result;
        }

        public override void SetValues(ArrayList values) {
            base.SetValues(values);

            // Characters 10–11 give the mode id and 12–13 the Vcode id. For example, "0305" at
            // those positions gives mode 3 and Vcode 5. A string under 14 characters or non-digits
            // there throws.
            int modeId = int.Parse(this.digitStrings[0].Substring(10, 2));
            int vcodeId = int.Parse(this.digitStrings[0].Substring(12, 2));

            this.mode = this.targetContainer.GetMode(modeId);
            // This relies on the mode set just above, since the Vcode id is looked up within that
            // mode.
            this.Vcode = this.Mode.GetVcodeById(vcodeId);
        }

        public Bravorio.Legacy.Common.Target.Mode7 Mode {
            get { return this.mode; }
            set {
                this.mode = value;

                // Assigning a mode also pushes it to every practice group held.
                for (int i = 0; i < this.practiceGroups.Count; ++i) {
                    ((PracticeGroup)this.practiceGroups[i]).Mode = value;
                }
            }
        }

        public Bravorio.Legacy.Common.Target.Vcode7 Vcode {
            get; set;
        }

        public override int ImageIndex() {
            // Non-system entries use image 4, system ones use image 1.
            if (this.isSystem == false) {
                return 4;
            }
            else {
                return 1;
            }
        }

        public override void Print(object sender, System.Drawing.Graphics g, Hashtable properties) {
            // Hashtable.Add throws if "TARGET" is already present, so the caller's table must not
            // hold that key.
            properties.Add("TARGET", this.Vcode.Target);

            base.Print(sender, g, properties);

            properties.Remove("TARGET");
        }

        public override void Draw(System.Windows.Forms.RichTextBox textBox, Hashtable properties) {
            properties.Add("TARGET", this.Vcode.Target);

            base.Draw(textBox, properties);

            properties.Remove("TARGET");
        }

    }

}
