/*
 * Visual settings for the main scoreboard: background, border, static and data text colours,
 * border width and three fonts, each a plain field behind a get/set property. Colour defaults come
 * from the ScoreBoard constants; width and fonts are fixed values set in the constructor.
 */
using System.Drawing;
namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SimpleScoreBoardConfigGroup
    {
        /// <summary>
        /// Backing fields; the properties read and write them directly without validation.
        /// </summary>
        private Color mBackgroundColor;
        private Color mBorderColor;
        private Color mStaticTextColor;
        private Color mDataTextColor;
        private int mBorderWidth;

        private Font mHeaderFont;
        private Font mGeneralFont;
        private Font mShooterPresentationFont;

        /// <summary>
        /// Costruttore di default.
        /// </summary>
        public SimpleScoreBoardConfigGroup()
        {
            mBackgroundColor = ScoreBoardConstants.ScoreBoard.cDefaultBackgroundColor;
            mBorderColor = ScoreBoardConstants.ScoreBoard.cDefaultBorderColor;
            mStaticTextColor = ScoreBoardConstants.ScoreBoard.cDefaultStaticTextColor;
            mDataTextColor = ScoreBoardConstants.ScoreBoard.cDefaultDataTextColor;
            // Default border width of 2; the setter accepts any int, including zero or negative
            // values.
            mBorderWidth = 2;
            // Header and shooter presentation share the Arial 26.25 default, general text uses a
            // smaller 15.75.
            mHeaderFont = new Font("Arial", 26.25F, FontStyle.Regular);
            mGeneralFont = new Font("Arial", 15.75F, FontStyle.Regular);
            mShooterPresentationFont = new Font("Arial", 26.25F, FontStyle.Regular);
        }

        public Color BackgroundColor {
            get
            {
                return mBackgroundColor;
            }

            set
            {
                mBackgroundColor = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return mBorderColor;
            }

            set
            {
                mBorderColor = value;
            }
        }

        public int BorderWidth
        {
            get
            {
                return mBorderWidth;
            }

            set
            {
                mBorderWidth = value;
            }
        }

        public Color StaticTextColor {
            get
            {
                return mStaticTextColor;
            }

            set
            {
                mStaticTextColor = value;
            }
        }

        public Color DataTextColor {
            get
            {
                return mDataTextColor;
            }

            set
            {
                mDataTextColor = value;
            }
        }

        /// <summary>
        /// Font setters store the given reference, so the caller and this object share one Font;
        /// null is accepted.
        /// </summary>
        public Font HeaderFont {
            get
            {
                return mHeaderFont;
            }

            set
            {
                mHeaderFont = value;
            }
        }

        public Font GeneralFont {
            get
            {
                return mGeneralFont;
            }

            set
            {
                mGeneralFont = value;
            }
        }

        public Font ShooterPresentationFont {
            get
            {
                return mShooterPresentationFont;
            }

            set
            {
                mShooterPresentationFont = value;
            }
        }
    }
}
