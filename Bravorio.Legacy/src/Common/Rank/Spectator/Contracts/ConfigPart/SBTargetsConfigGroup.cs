/*
 * Holds the settings for a scoreboard targets display as named, typed entries in the parameter
 * list inherited from the base group, and exposes each one through a typed property that looks up
 * its entry by name and casts the stored value. CopyData copies every property into a
 * SimpleSBTargetsConfigGroup for editing. AssignData writes an edited copy back and raises the
 * change notification only when the editor control reports a change. Both constructors fill the
 * parameter list first, because every property getter relies on its entry already existing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SBTargetsConfigGroup : BaseConfigGroup
    {
        /// <summary>
        /// Editor control handed out through EditorControl; the parameterless constructor leaves it
        /// null, and AssignData reads HasChanged through it, so AssignData needs an instance built
        /// by the four-argument constructor.
        /// </summary>
        private SBTargetsGroupEditorControl mGroupEditorControl;

        /// <summary>
        /// Registers the same defaults as the other constructor but creates no editor control.
        /// </summary>
        public SBTargetsConfigGroup()
        {
            InitParamList();

            mGroupEditorControl = null;
        }

        /// <summary>
        /// A null icon is replaced by Properties.Resources.Targets before it reaches the base
        /// constructor; the editor control is built from the Icon property rather than from the
        /// icon argument.
        /// </summary>
        public SBTargetsConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon ?? Properties.Resources.Targets, sortPosition)
        {            
            InitParamList();

            mGroupEditorControl = new SBTargetsGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
        }

        /// <summary>
        /// Each string is the key that a property below passes to the indexer, so a renamed key
        /// must change in both places; the generic argument fixes the stored type that the getter's
        /// cast expects.
        /// </summary>
        private void InitParamList()
        {            
            ParamList.Add(new ConfigParameter<Font>("NameFont", new Font("Arial", 17.75f, FontStyle.Regular)));
            ParamList.Add(new ConfigParameter<Font>("ScoreFont", new Font("Arial", 36.0f, FontStyle.Regular)));
            // The literal 2 is stored as a uint because the entry is ConfigParameter<uint>, which
            // is what lets the uint cast in NumberOfTargetLines unbox it.
            ParamList.Add(new ConfigParameter<uint>("NumberOfTargetLines", 2));
            ParamList.Add(new ConfigParameter<Color>("TextBackgroundColor", Color.DarkBlue));
            ParamList.Add(new ConfigParameter<Color>("TextColor", Color.White));
            ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("ShotsByGroupOnly", ScoreBoardConstants.SettingValueOffOnAuto.Auto));
            ParamList.Add(new ConfigParameter<ScoreBoardConstants.TargetSelectionType>("TargetSelectionType", ScoreBoardConstants.TargetSelectionType.Auto));
            ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValueOffOnAuto>("TargetsFullScreenMode", ScoreBoardConstants.SettingValueOffOnAuto.Off));
            // The selection is kept as plain text; nothing in this class parses or checks the
            // range it describes.
            ParamList.Add(new ConfigParameter<string>("TargetSelection", "1-10"));
            ParamList.Add(new ConfigParameter<uint>("TargetLineHeight", 50));
            ParamList.Add(new ConfigParameter<bool>("TargetOrderLeftToRight", true));
            ParamList.Add(new ConfigParameter<ScoreBoardConstants.SettingValuesOffNumbersAuto>("NumberOfRollingShots", ScoreBoardConstants.SettingValuesOffNumbersAuto.Auto));
            ParamList.Add(new ConfigParameter<bool>("ShowRank", true));
        }

        /// <summary>
        /// Each property follows the same pattern: the getter casts the value stored under its key,
        /// and the setter replaces it.
        /// </summary>
        public Font NameFont
        {
            get
            {
                return (Font)this["NameFont"].Value;
            }
            set
            {
                this["NameFont"].Value = value;
            }
        }

        public Font ScoreFont
        {
            get
            {
                return (Font)this["ScoreFont"].Value;
            }
            set
            {
                this["ScoreFont"].Value = value;
            }
        }

        /// <summary>
        /// Unboxing needs the stored object to be exactly a uint, so a setting loaded as an int
        /// here would make the getter throw InvalidCastException.
        /// </summary>
        public uint NumberOfTargetLines
        {
            get
            {
                return (uint)this["NumberOfTargetLines"].Value;
            }
            set
            {
                this["NumberOfTargetLines"].Value = value;
            }
        }

        public Color TextBackgroundColor
        {
            get
            {
                return (Color)this["TextBackgroundColor"].Value;
            }
            set
            {
                this["TextBackgroundColor"].Value = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return (Color)this["TextColor"].Value;
            }
            set
            {
                this["TextColor"].Value = value;
            }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto ShotsByGroupOnly
        {
            get
            {
                return (ScoreBoardConstants.SettingValueOffOnAuto)this["ShotsByGroupOnly"].Value;
            }
            set
            {
                this["ShotsByGroupOnly"].Value = value;
            }
        }

        public ScoreBoardConstants.TargetSelectionType TargetSelectionType
        {
            get
            {
                return (ScoreBoardConstants.TargetSelectionType)this["TargetSelectionType"].Value;
            }
            set
            {
                this["TargetSelectionType"].Value = value;
            }
        }

        public string TargetSelection
        {
            get
            {
                return (string)this["TargetSelection"].Value;
            }
            set
            {
                this["TargetSelection"].Value = value;                
            }
        }

        public ScoreBoardConstants.SettingValueOffOnAuto TargetsFullScreenMode
        {
            get
            {
                return (ScoreBoardConstants.SettingValueOffOnAuto)this["TargetsFullScreenMode"].Value;
            }
            set
            {
                this["TargetsFullScreenMode"].Value = value;
            }
        }

        public uint TargetLineHeight
        {
            get
            {
                return (uint)this["TargetLineHeight"].Value;
            }
            set
            {
                this["TargetLineHeight"].Value = value;
            }
        }

        public bool TargetOrderLeftToRight
        {
            get
            {
                return (bool)this["TargetOrderLeftToRight"].Value;
            }
            set
            {
                this["TargetOrderLeftToRight"].Value = value;
            }
        }

        public ScoreBoardConstants.SettingValuesOffNumbersAuto NumberOfRollingShots
        {
            get
            {
                return (ScoreBoardConstants.SettingValuesOffNumbersAuto)this["NumberOfRollingShots"].Value;
            }
            set
            {
                this["NumberOfRollingShots"].Value = value;
            }
        }

        public bool ShowRank
        {
            get
            {
                return (bool)this["ShowRank"].Value;
            }
            set
            {
                this["ShowRank"].Value = value;
            }
        }

        /// <summary>
        /// Returns the control created by the four-argument constructor, or null after the
        /// parameterless one.
        /// </summary>
        public override IConfigEditor EditorControl
        {
            get
            {
                return mGroupEditorControl;
            }
        }

        /// <summary>
        /// Takes a field-by-field copy for the editor to work on; a new setting has to be added
        /// here, in AssignData, in InitParamList and as a property, or it will not survive an edit.
        /// </summary>
        public override object CopyData()
        {
            return new SimpleSBTargetsConfigGroup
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
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for any other type, and a null argument
        /// fails on the first property read, before any setting has changed.
        /// </summary>
        public override void AssignData(object editValue)
        {
            SimpleSBTargetsConfigGroup asSBTargetsConfigGroup =
            (SimpleSBTargetsConfigGroup)editValue;

            // All thirteen settings are written back whether or not the editor reports a change,
            // so the group always ends up matching the edited copy.
            NameFont = asSBTargetsConfigGroup.NameFont;
            ScoreFont = asSBTargetsConfigGroup.ScoreFont;
            NumberOfTargetLines = asSBTargetsConfigGroup.NumberOfTargetLines;
            TextBackgroundColor = asSBTargetsConfigGroup.TextBackgroundColor;
            TextColor = asSBTargetsConfigGroup.TextColor;
            ShotsByGroupOnly = asSBTargetsConfigGroup.ShotsByGroupOnly;
            TargetSelectionType = asSBTargetsConfigGroup.TargetSelectionType;
            TargetSelection = asSBTargetsConfigGroup.TargetSelection;
            TargetsFullScreenMode = asSBTargetsConfigGroup.TargetsFullScreenMode;
            TargetLineHeight = asSBTargetsConfigGroup.TargetLineHeight;
            TargetOrderLeftToRight = asSBTargetsConfigGroup.TargetOrderLeftToRight;
            NumberOfRollingShots = asSBTargetsConfigGroup.NumberOfRollingShots;
            ShowRank = asSBTargetsConfigGroup.ShowRank;

            // The flag is cleared before OnConfigChanged runs, so a later AssignData with no
            // further edits raises no second notification.
            if (EditorControl.HasChanged)
            {
                EditorControl.HasChanged = false;
                OnConfigChanged();
            }
        }
    }
}
