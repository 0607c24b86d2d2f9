using System;

namespace Bravorio.Legacy.Common.Controls
{
    /// <summary>
    /// The ScaleHelper helps to get a smooth and non linear mapping between 
    /// an OriginalValue (orig) and a PictureValue (pict). 
    /// 
    /// The 2 switches grant different possibilities:
    /// 1) SquarePart ( 0% .. 100% ) defines the curvature of the mapping.
    ///    - 0% gives a linear mapping
    ///    - 100% gives a maximum squared mapping.
    /// 2) LogMode having a log scale output as for db values. 
    /// 
    /// </summary>
    /// <limitations>
    /// 1) Only works for Max > Min
    /// 2) Only works for Max > 0 and Min >= 0 (in logMode)
    /// </limitations>
    public class ScaleHelper
    {
        private const double sResolution = 0.001; 
        private double mOriginalMaximum = 100;
        private double mOriginalMinimum = 0;
        private double mOriginalValue = 0;

        private double mPictureMaximum = 100;
        private double mPictureMinimum = 0;
        private double mPictureValue = 0;

        private double mSquarePart; 

        private bool mLogMode;
        /// <summary>
        /// Calculates out of a given Picture value the original value.
        /// </summary>
        private void UpdateOriginalValue()
        {
            double maxPicture = mPictureMaximum;
            double minPicture = mPictureMinimum;
            double pictVal = mPictureValue;

            if (mLogMode)
            {
                maxPicture = Math.Log10(mPictureMaximum);
                minPicture = Math.Log10(mPictureMinimum);
                pictVal = Math.Log10(mPictureValue);
            }

            // position of the normalized value [-1 .. 1]:
            double normalVal = 2D * (pictVal - minPicture) / (maxPicture - minPicture) - 1D;

            // calculate the distortion
            double distortedVal = 0; 

            if (mSquarePart == 0)
            {
                distortedVal = normalVal;
            }
            else
            {

                distortedVal = Math.Sign(normalVal) * (mSquarePart - 1 + Math.Sqrt(Math.Pow(1 - mSquarePart, 2) + 4 * mSquarePart * Math.Abs(normalVal))) / (2 * mSquarePart);
            }

            // calculate the position of the original value
            double origVal = (distortedVal + 1) / 2 * (OriginalMaximum - OriginalMinimum) + OriginalMinimum; ;

            if (mOriginalValue != origVal)
            {
                mOriginalValue = origVal;
                OnOriginalChanged();
            }
        }

        public event EventHandler OriginalChanged;
        
        private void OnOriginalChanged()
        {
            if (OriginalChanged != null)
            {
                OriginalChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// recalculates the picture value out of the original value.
        /// </summary>
        private void UpdatePictureValue()
        {
            double maxPicture = mPictureMaximum;
            double minPicture = mPictureMinimum;

            if (mLogMode)
            {
                maxPicture = Math.Log10(mPictureMaximum);
                minPicture = Math.Log10(mPictureMinimum);
            }

            // position of the original value [-1 .. 1]:
            double normalVal = 2D * (mOriginalValue - mOriginalMinimum) / (mOriginalMaximum - mOriginalMinimum) - 1D;

            // calculate the position of the picture value
            double pictVal =
                (Math.Sign(normalVal) * mSquarePart * Math.Pow(normalVal, 2.0) + (1 - mSquarePart) * normalVal + 1) / 2 * (maxPicture - minPicture) + minPicture;

            if (mLogMode)
            {
                pictVal = Math.Pow(10.0, pictVal);
            }

            if (mPictureValue != pictVal)
            {
                mPictureValue = pictVal;
                OnPictureChanged(); 
            }
        }

        public event EventHandler PictureChanged;

        private void OnPictureChanged()
        {
            if (PictureChanged != null)
            {
                PictureChanged(this, new EventArgs());
            }
        }

        private void CheckLimits(double max, double min)
        {
            if (min == max)
            {
                throw new Exception("Illegal Argument! Maximum == Minimum not allowed!");
            }
        }


        /// <summary>
        ///  Maximum of the Original Value
        /// </summary>
        public double OriginalMaximum
        {
            get { return mOriginalMaximum; }
            set
            {
                if (Math.Abs(mOriginalMaximum - value) > sResolution)
                {
                    mOriginalMaximum = value;

                    this.UpdatePictureValue();
                    this.OnOriginalChanged();
                }
            }
        }
        /// <summary>
        ///  Minimum of the Original Value
        /// </summary>
        public double OriginalMinimum
        {
            get { return mOriginalMinimum; }
            set
            {
                if (Math.Abs(mOriginalMinimum - value) > sResolution)
                {
                    mOriginalMinimum = value;

                    this.UpdatePictureValue();
                    this.OnOriginalChanged();
                }
            }
        }
        /// <summary>
        ///  Original Value. Same as picture value for linear mapping.
        /// </summary>
        public double OriginalValue
        {
            get { return mOriginalValue; }
            set
            {
                if (Math.Abs(mOriginalValue - value) > sResolution)
                {
                    mOriginalValue = value;

                    this.UpdatePictureValue();
                    this.OnOriginalChanged();
                }
            }
        }

        /// <summary>
        ///  Maximum of the Picture Value. 
        /// </summary>
        public double PictureMaximum
        {
            get { return mPictureMaximum; }
            set
            {
                if (Math.Abs(mPictureMaximum - value) > sResolution)
                {
                    mPictureMaximum = value;

                    this.UpdatePictureValue();
                    this.OnPictureChanged();
                }
            }
        }
        /// <summary>
        ///  Minimum of the Picture Value. 
        /// </summary>
        public double PictureMinimum
        {
            get { return mPictureMinimum; }
            set
            {
                if (Math.Abs(mPictureMinimum - value) > sResolution)
                {
                    mPictureMinimum = value;

                    this.UpdatePictureValue();
                    this.OnPictureChanged();
                }
            }
        }
        /// <summary>
        /// PictureValue
        /// </summary>
        public double PictureValue
        {
            get { return mPictureValue; }
            set
            {
                if (Math.Abs(mPictureValue - value) > sResolution)
                {
                    mPictureValue = value;
                    this.UpdateOriginalValue();
                    this.OnPictureChanged();
                }
            }
        }

        public double SquarePart
        {
            get { return mSquarePart; }
            set
            {
                value = Math.Max(0, value);
                value = Math.Min(1, value);
                if (Math.Abs(mSquarePart - value) > sResolution)
                {
                    mSquarePart = value;

                    this.UpdatePictureValue();
                }
            }
        }

        public bool LogMode
        {
            get { return mLogMode; }
            set
            {
                // If to true, check if valid limits are defined ... 
                if (value == true)
                {
                    if (mPictureMinimum <= 0 || mPictureMaximum <= 0)
                    {
                        throw new Exception("For LogMode PictureMaximum and PictureMinimum must be > 0");
                    }
                }

                if (mLogMode != value)
                {
                    mLogMode = value;

                    UpdatePictureValue();
                }
            }
        }
    }
}
