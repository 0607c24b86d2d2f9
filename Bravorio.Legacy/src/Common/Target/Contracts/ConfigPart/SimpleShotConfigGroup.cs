/*
 * A plain holder for how one kind of shot is drawn: symbol, size, arrow, connecting line, shot
 * number and four colours. Its constructor sets the defaults. CopyData returns a separate instance
 * carrying the same values, and AssignData writes another instance's values back into this one.
 * Both are virtual so that SimpleLastShotConfigGroup can extend them with its own colours.
 */
using System.Drawing;
using Bravorio.Legacy.Common;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class SimpleShotConfigGroup
    {
        public SimpleShotConfigGroup()
        {
            // A new group draws arrows and connecting lines but hides shot numbers. The number
            // background is transparent.
            mShotSymbol = ShotSymbol.Automatic;
            mShowShotNumber = false;
            mDrawArrow = true;
            mDrawLineBetweenShots = true;
            mSymbolSize = 5;
            mFillColor = Color.Turquoise;
            mBorderColor = Color.DimGray;
            mNumberColor = Color.Black;
            mNbrBackgroundColor = Color.Transparent;
        }
        public ShotSymbol ShotSymbol { get { return mShotSymbol; } set { mShotSymbol = value; } }
        public bool ShowShotNumber { get { return mShowShotNumber; } set { mShowShotNumber = value; } }
        public bool DrawArrow { get { return mDrawArrow; } set { mDrawArrow = value; } }
        public bool DrawLineBetweenShots { get { return mDrawLineBetweenShots; } set { mDrawLineBetweenShots = value; } }
        /// <summary>
        /// No range check is made, so any int, including zero or a negative value, is stored as
        /// given.
        /// </summary>
        public int SymbolSize { get { return mSymbolSize; } set { mSymbolSize = value; } }
        public Color FillColor { get { return mFillColor; } set { mFillColor = value; } }
        public Color BorderColor { get { return mBorderColor; } set { mBorderColor = value; } }
        public Color NumberColor { get { return mNumberColor; } set { mNumberColor = value; } }
        public Color NbrBackgroundColor { get { return mNbrBackgroundColor; } set { mNbrBackgroundColor = value; } }

        private ShotSymbol mShotSymbol;
        private bool mShowShotNumber;
        private bool mDrawArrow;
        private bool mDrawLineBetweenShots;
        private int mSymbolSize;
        private Color mFillColor;
        private Color mBorderColor;
        private Color mNumberColor;
        private Color mNbrBackgroundColor;

        /// <summary>
        /// A derived type must override this method. Otherwise its copy comes back as the base type
        /// and loses the derived fields.
        /// </summary>
        public virtual object CopyData()
        {
            return new SimpleShotConfigGroup()
            {
                ShotSymbol = this.ShotSymbol,
                DrawArrow = this.DrawArrow,
                DrawLineBetweenShots = this.DrawLineBetweenShots,
                ShowShotNumber = this.ShowShotNumber,
                SymbolSize = this.SymbolSize,
                FillColor = this.FillColor,
                BorderColor = this.BorderColor,
                NumberColor = this.NumberColor,
                NbrBackgroundColor = this.NbrBackgroundColor
            };
        }
        /// <summary>
        /// The direct cast accepts this type or any derived type, such as
        /// SimpleLastShotConfigGroup. In that case only the nine base values are copied. A null
        /// argument fails on the first property read.
        /// </summary>
        public virtual void AssignData(object simpleObject)
        {
            SimpleShotConfigGroup shot = (SimpleShotConfigGroup)simpleObject;
            this.ShotSymbol = shot.ShotSymbol;
            this.DrawArrow = shot.DrawArrow;
            this.DrawLineBetweenShots = shot.DrawLineBetweenShots;
            this.ShowShotNumber = shot.ShowShotNumber;
            this.SymbolSize = shot.SymbolSize;
            this.FillColor = shot.FillColor;
            this.BorderColor = shot.BorderColor;
            this.NumberColor = shot.NumberColor;
            this.NbrBackgroundColor = shot.NbrBackgroundColor;
        }

    }



}
