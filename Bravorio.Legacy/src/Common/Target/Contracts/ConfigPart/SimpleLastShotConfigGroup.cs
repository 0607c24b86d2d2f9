/*
 * This type extends the plain shot settings with four score-band colours. All four default to
 * yellow, and the inherited defaults are kept. CopyData and AssignData move all thirteen values,
 * inherited and own, between instances of this type. The container below holds one plain group for
 * sighting shots, one for competition shots and one of this type for the last shot.
 */
using System.Drawing;
using Bravorio.Legacy.Common;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class SimpleLastShotConfigGroup : SimpleShotConfigGroup
    {
        /// <summary>
        /// The base constructor runs first, so the fill, border, number and symbol defaults come
        /// from SimpleShotConfigGroup. Only the band colours are set here.
        /// </summary>
        public SimpleLastShotConfigGroup()
        {
            mColorInnerTen = Color.Yellow;
            mColorTen0OrBetter = Color.Yellow;
            mColorNineOrBetter = Color.Yellow;
            mColorLessThanNine = Color.Yellow;
        }
        public Color ColorInnerTen { get { return mColorInnerTen; } set { mColorInnerTen = value; } }
        public Color ColorTenOrBetter { get { return mColorTen0OrBetter; } set { mColorTen0OrBetter = value; } }
        public Color ColorNineOrBetter { get { return mColorNineOrBetter; } set { mColorNineOrBetter = value; } }
        public Color ColorLessThanNine { get { return mColorLessThanNine; } set { mColorLessThanNine = value; } }

        private Color mColorInnerTen;
        /// <summary>
        /// This is the backing field of ColorTenOrBetter.
        /// </summary>
        private Color mColorTen0OrBetter;
        private Color mColorNineOrBetter;
        private Color mColorLessThanNine;

        /// <summary>
        /// Every copied value is a bool, int, Color struct or ShotSymbol. The new instance
        /// therefore keeps its own values, and changing it does not touch this group. A property
        /// added to the class must be added here and in AssignData, or copies silently drop it.
        /// </summary>
        public override object CopyData()
        {
            return new SimpleLastShotConfigGroup()
            {
                ShotSymbol = this.ShotSymbol,
                DrawArrow = this.DrawArrow,
                DrawLineBetweenShots = this.DrawLineBetweenShots,
                ShowShotNumber = this.ShowShotNumber,
                SymbolSize = this.SymbolSize,
                FillColor = this.FillColor,
                BorderColor = this.BorderColor,
                NumberColor = this.NumberColor,
                NbrBackgroundColor = this.NbrBackgroundColor,
                ColorInnerTen = this.ColorInnerTen,
                ColorTenOrBetter = this.ColorTenOrBetter,
                ColorNineOrBetter = this.ColorNineOrBetter,
                ColorLessThanNine = this.ColorLessThanNine
            };
        }
        /// <summary>
        /// The direct cast throws InvalidCastException for any other type. A null argument passes
        /// the cast and fails on the first property read.
        /// </summary>
        public override void AssignData(object simpleObject)
        {
            SimpleLastShotConfigGroup lastShot = (SimpleLastShotConfigGroup)simpleObject;
            this.ShotSymbol = lastShot.ShotSymbol;
            this.DrawArrow = lastShot.DrawArrow;
            this.DrawLineBetweenShots = lastShot.DrawLineBetweenShots;
            this.ShowShotNumber = lastShot.ShowShotNumber;
            this.SymbolSize = lastShot.SymbolSize;
            this.FillColor = lastShot.FillColor;
            this.BorderColor = lastShot.BorderColor;
            this.NumberColor = lastShot.NumberColor;
            this.NbrBackgroundColor = lastShot.NbrBackgroundColor;
            this.ColorInnerTen = lastShot.ColorInnerTen;
            this.ColorTenOrBetter = lastShot.ColorTenOrBetter;
            this.ColorNineOrBetter = lastShot.ColorNineOrBetter;
            this.ColorLessThanNine = lastShot.ColorLessThanNine;
       }

    }
    
    /// <summary>
    /// The constructor creates all three groups, so a fresh container never returns null. The
    /// setters replace a group without copying it.
    /// </summary>
    public class SimpleShotConfigGroupContainer
    {
        private SimpleShotConfigGroup mSightingShots;
        private SimpleShotConfigGroup mCompetitionShots;
        private SimpleLastShotConfigGroup mLastShot;

        public SimpleShotConfigGroupContainer()
        {
            mSightingShots = new SimpleShotConfigGroup();
            mCompetitionShots = new SimpleShotConfigGroup();
            mLastShot = new SimpleLastShotConfigGroup();
        }
        public SimpleShotConfigGroup SightingShots { get { return mSightingShots; } set { mSightingShots = value; } }
        public SimpleShotConfigGroup CompetitionShots { get { return mCompetitionShots; } set { mCompetitionShots = value; } }

        public SimpleLastShotConfigGroup LastShot { get { return mLastShot; } set { mLastShot = value; } }
        
    }
}
