using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravorio.Legacy.Common.Controls
{
    /// <summary>
    /// Summary description for ScrollBar.
    /// </summary>
    public class VerticalScrollBar : DevExpress.XtraEditors.VScrollBar
    {
        // For the Scaling of the Slider position
        private ScaleHelper mScaleHelper;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public VerticalScrollBar()
        {
            mScaleHelper = new ScaleHelper();

            this.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
            this.mScaleHelper.OriginalChanged +=new EventHandler(mScaleHelper_OriginalChanged);
            this.mScaleHelper.PictureChanged += new EventHandler(mScaleHelper_PictureChanged);

            UpdateOriginalValues();
        }

        private void mScaleHelper_PictureChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(mScaleHelper_PictureChanged), new object[] { sender, e });
                return;
            }
            base.OnValueChanged(e);
        }

        private void mScaleHelper_OriginalChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(mScaleHelper_OriginalChanged), new object[] { sender, e });
                return;
            }
            base.Value = (int)mScaleHelper.OriginalValue;
        }

        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new EventHandler(ScrollBar_ValueChanged), new object[] { sender, e });
                return;
            }
            UpdateOriginalValues();
        }

        /// <summary>
        /// Updates the values of the original measure. To be called
        /// at scaling or by the clicking into the scrollbar.
        /// </summary>
        private void UpdateOriginalValues()
        {
            this.mScaleHelper.OriginalMaximum = (double)this.Maximum - this.LargeChange + 1;
            this.mScaleHelper.OriginalMinimum = (double)this.Minimum;
            this.mScaleHelper.OriginalValue = (double)this.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ValueChanged -= this.ScrollBar_ValueChanged;
                if (mScaleHelper != null)
                {
                    this.mScaleHelper.OriginalChanged -= this.mScaleHelper_OriginalChanged;
                    this.mScaleHelper.PictureChanged -= this.mScaleHelper_PictureChanged;
                    this.mScaleHelper = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the maximum of the scrollbar range. New maximum must be int
        /// </summary>
        protected override int MaximumCore
        {
            get
            {
                return base.MaximumCore;
            }
            set
            {
                if (base.MaximumCore != value)
                {
                    base.MaximumCore = value;
                    this.UpdateOriginalValues();
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum of the scrollbar range. New minimum must be an int.
        /// </summary>
        protected override int MinimumCore
        {
            get
            {
                return base.MinimumCore;
            }
            set
            {
                if (base.MinimumCore != value)
                {
                    base.MinimumCore = value;
                    this.UpdateOriginalValues();
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the scrollbar.
        /// </summary>
        protected override int ValueCore
        {
            get
            {
                return base.ValueCore;
            }
            set
            {
                if (base.ValueCore != value)
                {
                    base.ValueCore = value;
                    this.UpdateOriginalValues();
                }
            }
        }

        /// <summary>
        /// Maximum of the scaled value of the scrollbar.
        /// </summary>
        [Browsable(true)]
        public double DoubleMaximum
        {
            get { return mScaleHelper.PictureMaximum; }
            set { mScaleHelper.PictureMaximum = value; }
        }

        /// <summary>
        /// Minimum of the scaled value of the scrollbar.
        /// </summary>
        [Browsable(true)]
        public double DoubleMinimum
        {
            get { return mScaleHelper.PictureMinimum; }
            set { mScaleHelper.PictureMinimum = value; }
        }

        /// <summary>
        /// The scaled value of the scrollbar.
        /// </summary>
        [Browsable(true)]
        public double DoubleValue
        {
            get { return mScaleHelper.PictureValue; }
            set { mScaleHelper.PictureValue = value; }
        }
        /// <summary>
        /// Defines the square part between linear ( = 0 ) and 
        /// quadratic ( = 1 ) interpretation of the mouse moves.
        /// </summary>
        [Browsable(true)]
        public double SquarePart
        {
            get { return mScaleHelper.SquarePart; }
            set { mScaleHelper.SquarePart = value; }
        }

        /// <summary>
        /// Define the use of the logarithmic scaling
        /// </summary>
        [Browsable(true)]
        public bool LogMode
        {
            get { return mScaleHelper.LogMode; }
            set
            {
                mScaleHelper.LogMode = value; 
            }
        }
    }
}
