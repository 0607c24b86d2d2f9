using System;
using System.ComponentModel;
using Bravorio.Legacy.Common.Controls;
using DevExpress.XtraEditors;

namespace Bravorio.Legacy.Common.IntegerValues
{
    /// <summary>
    /// Texteditor für eine Liste ganzer Zahlen in der Form "1-4;7"; beim Verlassen wird der Text
    /// geprüft und in die kürzeste Form gebracht (ungültiger Text wird nicht angenommen)
    /// </summary>
    public class IntegerValuesEditor : TextEdit
    {
        private bool mEnableZero;

        /// <summary>
        /// Wert 0 erlaubt
        /// </summary>
        [DefaultValue(false)]
        public bool EnableZero
        {
            get { return mEnableZero; }
            set { mEnableZero = value; }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            try
            {
                IntegerRanges ranges = new IntegerRanges(new int[0]);
                ranges.EnableZero = mEnableZero;
                ranges.Text = Text;
                Text = ranges.Text;
            }
            catch (FormatException)
            {
                e.Cancel = true;
            }
            catch (OverflowException)
            {
                e.Cancel = true;
            }
        }
    }
}
