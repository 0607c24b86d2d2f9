/*
 * Settings for the target view of the scoreboard: fonts and colours for names and scores, number
 * and height of target lines, which targets appear and in what order, rolling shots and rank
 * display. The constructor sets defaults, CopyData makes a new instance and AssignData copies from
 * another; both handle the same thirteen properties.
 */
using System.Drawing;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SimpleSBTargetsConfigGroup
    {
        /// <summary>
        /// Backing field for ScoreFont; the property adds no checks.
        /// </summary>
        private Font mScoreFont;

        /// <summary>
        /// Each instance gets its own new Font objects; full-screen mode starts Off while the other
        /// tri-state switches start Auto.
        /// </summary>
        public SimpleSBTargetsConfigGroup()
        {
            NameFont = new Font("Arial", 17.75F, FontStyle.Regular);
            mScoreFont = new Font("Arial", 36F, FontStyle.Regular);
            ShotsByGroupOnly = ScoreBoardConstants.SettingValueOffOnAuto.Auto;
            TextBackgroundColor = Color.DarkBlue;
            TextColor = Color.White;
            NumberOfTargetLines = 2;
            TargetSelectionType = ScoreBoardConstants.TargetSelectionType.Auto;
            // Selection text used together with TargetSelectionType, stored as the raw string
            // "1-10".
            TargetSelection = "1-10";
            TargetsFullScreenMode = ScoreBoardConstants.SettingValueOffOnAuto.Off;
            TargetLineHeight = 50;
            TargetOrderLeftToRight = true;
            NumberOfRollingShots = ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto;
            ShowRank = true;
        }

        public Font NameFont { get; set; }
        /// <summary>
        /// Plain pass-through; null is accepted as well.
        /// </summary>
        public Font ScoreFont
        {
            get
            {
                return mScoreFont;
            }

            set
            {
                mScoreFont = value;
            }
        }
        public uint NumberOfTargetLines { get; set; }
        public Color TextBackgroundColor { get; set; }
        public Color TextColor { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto ShotsByGroupOnly { get; set; }
        public ScoreBoardConstants.TargetSelectionType TargetSelectionType { get; set; }
        public string TargetSelection { get; set; }
        public ScoreBoardConstants.SettingValueOffOnAuto TargetsFullScreenMode { get; set; }
        public uint TargetLineHeight { get; set; }
        public bool TargetOrderLeftToRight { get; set; }
        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfRollingShots { get; set; }
        public bool ShowRank { get; set; }

        /// <summary>
        /// Copia di valori
        /// </summary>
        /// <returns>nuova istanza dell'oggetto</returns>
        public object CopyData()
        {
            // Font is a reference type, so the copy holds the same Font objects as the source and
            // the fonts its constructor created are discarded; disposing a font through one
            // instance affects the other.
            SimpleSBTargetsConfigGroup retItem = new SimpleSBTargetsConfigGroup
            {
                NameFont = NameFont,
                ScoreFont = ScoreFont,
                NumberOfTargetLines = NumberOfTargetLines,
                TextBackgroundColor = TextBackgroundColor,
                TextColor = TextColor,
                ShotsByGroupOnly = ShotsByGroupOnly,
                TargetSelectionType = TargetSelectionType,
                TargetSelection = TargetSelection,
                TargetsFullScreenMode = TargetsFullScreenMode,
                TargetLineHeight = TargetLineHeight,
                TargetOrderLeftToRight = TargetOrderLeftToRight,
                NumberOfRollingShots = NumberOfRollingShots,
                ShowRank = ShowRank
            };
            return retItem;
        }

        /// <summary>
        /// Assegnamento valori da parametro <paramref name="simpleObject"/>.
        /// </summary>
        /// <param name="simpleObject">Oggetto origine del copia</param>
        public void AssignData(object simpleObject)
        {
            // Shares Font objects the same way; another type throws InvalidCastException, and null
            // throws on the first property read.
            SimpleSBTargetsConfigGroup cSOG = (SimpleSBTargetsConfigGroup)simpleObject;
            NameFont = cSOG.NameFont;
            ScoreFont = cSOG.ScoreFont;
            NumberOfTargetLines = cSOG.NumberOfTargetLines;
            TextBackgroundColor = cSOG.TextBackgroundColor;
            TextColor = cSOG.TextColor;
            ShotsByGroupOnly = cSOG.ShotsByGroupOnly;
            TargetSelectionType = cSOG.TargetSelectionType;
            TargetSelection = cSOG.TargetSelection;
            TargetsFullScreenMode = cSOG.TargetsFullScreenMode;
            TargetLineHeight = cSOG.TargetLineHeight;
            TargetOrderLeftToRight = cSOG.TargetOrderLeftToRight;
            NumberOfRollingShots = cSOG.NumberOfRollingShots;
            ShowRank = cSOG.ShowRank;
        }
    }
}
