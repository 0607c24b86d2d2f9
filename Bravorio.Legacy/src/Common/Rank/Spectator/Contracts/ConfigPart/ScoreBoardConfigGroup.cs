/*
 * Holds the scoreboard appearance settings (four colors, a border width and three fonts) as named
 * entries in the inherited ParamList, with typed properties that read and write those entries by
 * key. CopyData turns the current values into a SimpleScoreBoardConfigGroup for the editor control
 * to work on. AssignData writes an edited object back and raises the change notification once if
 * the editor reports changes. The editor control is created only by the four-argument constructor;
 * the parameterless one leaves it null, so EditorControl returns null for such instances.
 */
using System.Drawing;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;
using System.Drawing.Design;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class ScoreBoardConfigGroup : BaseConfigGroup
    {
        /// <summary>
        /// Editor returned by EditorControl; its HasChanged flag decides whether AssignData raises
        /// OnConfigChanged.
        /// </summary>
        private ScoreBoardGroupEditorControl mScoreBoardGroupEditorControl;
        #region constructor

        public ScoreBoardConfigGroup()
        {
            InitParamList();
            mScoreBoardGroupEditorControl = null;
        }
        public ScoreBoardConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon ?? Resources.ScoreBoard ,sortPosition)
        {
            // Parameters are added before the editor is built, so every key the properties use
            // exists from construction on; a null icon has already been replaced by the ScoreBoard
            // resource bitmap at this point.
            InitParamList();
            mScoreBoardGroupEditorControl = new ScoreBoardGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
        }
        /// <summary>
        /// Registers each parameter with its default, for example BorderWidth 2 and HeaderFont
        /// Arial 26.25 pt, which is 35 pixels at 96 DPI; the key strings here must match those the
        /// properties look up.
        /// </summary>
        private void InitParamList()
        {
            ParamList.Add(new ConfigParameter<Color>("BgColor", Color.DarkBlue));
            ParamList.Add(new ConfigParameter<Color>("BorderColor", Color.LightBlue));
            ParamList.Add(new ConfigParameter<Color>("StaticTextColor", Color.Yellow));
            ParamList.Add(new ConfigParameter<Color>("DataTextColor", Color.Yellow));
            ParamList.Add(new ConfigParameter<int>("BorderWidth", 2));
            ParamList.Add(new ConfigParameter<Font>("HeaderFont", new Font("Arial", 26.25F, FontStyle.Regular)));
            ParamList.Add(new ConfigParameter<Font>("GeneralFont", new Font("Arial", 15.75F, FontStyle.Regular)));
            ParamList.Add(new ConfigParameter<Font>("ShooterPresentationFont", new Font("Arial", 26.25F, FontStyle.Regular)));
        }
        #endregion //  constructor

        #region  public properties

        public Color BackgroundColor
        {
            // The cast needs the stored value to be a boxed Color; a value of another type stored
            // under this key makes the getter throw InvalidCastException.
            get { return (Color)this["BgColor"].Value; }
            set
            {
                this["BgColor"].Value = value;
            }
        }

        public Color BorderColor
        {
            get { return (Color)this["BorderColor"].Value; }
            set
            {
                this["BorderColor"].Value = value;
            }
        }

        public Color StaticTextColor
        {
            get { return (Color)this["StaticTextColor"].Value; }
            set
            {
                this["StaticTextColor"].Value = value;
            }
        }

        public Color DataTextColor
        {
            get { return (Color)this["DataTextColor"].Value; }
            set
            {
                this["DataTextColor"].Value = value;
            }
        }

        public int BorderWidth
        {
            get { return (int)this["BorderWidth"].Value; }
            set
            {
                this["BorderWidth"].Value = value;
            }
        }

        public Font HeaderFont
        {
            get { return (Font)this["HeaderFont"].Value; }
            set { this["HeaderFont"].Value = value; }
        }
        
        public Font GeneralFont
        {
            get { return (Font)this["GeneralFont"].Value; }
            set { this["GeneralFont"].Value = value; }
        }

        public Font ShooterPresentationFont
        {
            get { return (Font)this["ShooterPresentationFont"].Value; }
            set { this["ShooterPresentationFont"].Value = value; }
        }
        #endregion //  public properties

        #region  base class implementation

        public override IConfigEditor EditorControl
        {
            get { return mScoreBoardGroupEditorControl; }
        }

        public override object CopyData()
        {
            return new SimpleScoreBoardConfigGroup()
            {
                BackgroundColor = this.BackgroundColor,
                BorderColor= this.BorderColor,
                StaticTextColor = this.StaticTextColor,
                DataTextColor = this.DataTextColor,
                BorderWidth = this.BorderWidth,
                HeaderFont = this.HeaderFont,
                GeneralFont = this.GeneralFont,
                ShooterPresentationFont = this.ShooterPresentationFont
            };
        }

        public override void AssignData(object editValue)
        {
            // A null argument passes this cast and then fails on the next line with
            // NullReferenceException; an object of another type throws InvalidCastException here.
            var tmpSimpleScoreBoard = (SimpleScoreBoardConfigGroup)editValue;
            this.BackgroundColor = tmpSimpleScoreBoard.BackgroundColor;
            this.BorderColor = tmpSimpleScoreBoard.BorderColor;
            this.StaticTextColor = tmpSimpleScoreBoard.StaticTextColor;
            this.DataTextColor = tmpSimpleScoreBoard.DataTextColor;
            this.BorderWidth = tmpSimpleScoreBoard.BorderWidth;
            this.HeaderFont = tmpSimpleScoreBoard.HeaderFont;
            this.GeneralFont = tmpSimpleScoreBoard.GeneralFont;
            this.ShooterPresentationFont = tmpSimpleScoreBoard.ShooterPresentationFont;

            // The notification comes after all eight values are written, so listeners see the
            // complete new state; HasChanged is cleared first so a later AssignData without
            // further edits does not raise it again.
            if (this.EditorControl.HasChanged)
            {
                this.EditorControl.HasChanged = false;
                this.OnConfigChanged();
            }
        }

        #endregion //  base class implementation
    }
}
