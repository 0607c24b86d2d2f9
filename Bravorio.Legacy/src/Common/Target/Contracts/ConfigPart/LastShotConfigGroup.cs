/*
 * Holds the appearance settings for drawing the last shot as a group of named, typed configuration
 * parameters. InitParamList registers them with their defaults, and typed properties read or write
 * them through the base indexer. CopyData and AssignData move all thirteen values into a
 * SimpleLastShotConfigGroup snapshot and back out of it, so an editor can work on the copy. After
 * assigning, the group raises OnConfigChanged only when the editor control reports a change, and
 * it resets that flag first.
 */
using System.Drawing;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    /// <summary>
    /// Each property maps to one string key in ParamList, and the getter unboxes the stored Value
    /// to the property type. The key and the type registered in InitParamList must therefore match
    /// the property.
    /// </summary>
    public class LastShotConfigGroup : BaseConfigGroup, ILastShotAppearance
    {
        #region constructors
        /// <summary>
        /// needed, if loaded via ConfigFramework
        /// </summary>
        public LastShotConfigGroup()
        {
            // Registers the parameters with their defaults so that the indexer lookups in the
            // properties find every key.
            this.InitParamList();

            // No editor control is built on this path, so EditorControl returns null for instances
            // made this way. AssignData reads EditorControl.HasChanged and so assumes an instance
            // built with the four-argument constructor.
            mShotEditorControl = null;
        }

        /// <summary>
        /// When icon is null, the shared Shot resource is passed to the base instead, so this.Icon
        /// is set before the editor control is created from it below.
        /// </summary>
        public LastShotConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon ?? Target.Contracts.Properties.Resources.Shot, sortPosition)
        {
            this.InitParamList();
            // The editor gets the caption and an icon converted from the base's bitmap; it is
            // created once and returned by EditorControl for the life of the group.
            mShotEditorControl = new LastShotEditorControl(caption, ImageHelper.IconFromBitmap(this.Icon));
        }

        private void InitParamList()
        {
            // Defaults: automatic symbol; no number, arrow or connecting line; size 5; yellow fill
            // with a dim gray border; black number on a transparent background; and yellow for all
            // four score-band colors.
            ParamList.Add(new ConfigParameter<ShotSymbol>("Symbol", ShotSymbol.Automatic));
            ParamList.Add(new ConfigParameter<bool>("ShowShotNumber", false));
            ParamList.Add(new ConfigParameter<bool>("DrawArrow", false));
            ParamList.Add(new ConfigParameter<bool>("DrawLineBetweenShots", false));            
            ParamList.Add(new ConfigParameter<int>("SymbolSize", 5));
            ParamList.Add(new ConfigParameter<Color>("FillColor", Color.Yellow));
            ParamList.Add(new ConfigParameter<Color>("BorderColor", Color.DimGray));
            ParamList.Add(new ConfigParameter<Color>("NumberColor", Color.Black));
            ParamList.Add(new ConfigParameter<Color>("NubmerBackgroundColor", Color.Transparent));
            ParamList.Add(new ConfigParameter<Color>("InnerTen", Color.Yellow));
            ParamList.Add(new ConfigParameter<Color>("TenOrBetter", Color.Yellow));
            ParamList.Add(new ConfigParameter<Color>("NineOrBetter", Color.Yellow));
            ParamList.Add(new ConfigParameter<Color>("LessThanNine", Color.Yellow));
        }
        #endregion

        #region properties

        public ShotSymbol ShotSymbol
        {
            get
            {
                return (ShotSymbol)this["Symbol"].Value;
            }
            set
            {
                this["Symbol"].Value = value;
            }
        }

        public bool ShowShotNumber
        {
            get
            {
                return (bool)this["ShowShotNumber"].Value;
            }
            set
            {
                this["ShowShotNumber"].Value = value;
            }
        }

        public bool DrawArrow
        {
            get
            {
                return (bool)this["DrawArrow"].Value;
            }
            set
            {
                this["DrawArrow"].Value = value;
            }
        }

        public bool DrawLineBetweenShots
        {
            get
            {
                return (bool)this["DrawLineBetweenShots"].Value;
            }
            set
            {
                this["DrawLineBetweenShots"].Value = value;
            }
        }

        public Color FillColor
        {
            get
            {
                return (Color)this["FillColor"].Value;
            }
            set
            {
                this["FillColor"].Value = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return (Color)this["BorderColor"].Value;
            }
            set
            {
                this["BorderColor"].Value = value;
            }
        }

        public Color NumberColor
        {
            get
            {
                return (Color)this["NumberColor"].Value;
            }
            set
            {
                this["NumberColor"].Value = value;
            }
        }

        public Color NumberBackgroundColor
        {
            get
            {
                // Reads the key under the spelling registered in InitParamList,
                // NubmerBackgroundColor, so the property and the registration must change
                // together.
                return (Color)this["NubmerBackgroundColor"].Value;
            }
            set
            {
                this["NubmerBackgroundColor"].Value = value;
            }
        }

        public int SymbolSize
        {
            get
            {
                // The int cast unboxes Value, so a Value stored as another numeric type, such as a
                // long or double, makes the getter throw InvalidCastException.
                return (int)this["SymbolSize"].Value;
            }
            set
            {
                this["SymbolSize"].Value = value;
            }
        }

        /// <summary>
        /// The four score-band properties use the keys InnerTen, TenOrBetter, NineOrBetter and
        /// LessThanNine, without the Color prefix the property names carry.
        /// </summary>
        public Color ColorInnerTen
        {
            get
            {
                return (Color)this["InnerTen"].Value;
            }
            set
            {
                this["InnerTen"].Value = value;
            }
        }

        public Color ColorTenOrBetter
        {
            get
            {
                return (Color)this["TenOrBetter"].Value;
            }
            set
            {
                this["TenOrBetter"].Value = value;
            }
        }

        public Color ColorNineOrBetter
        {
            get
            {
                return (Color)this["NineOrBetter"].Value;
            }
            set
            {
                this["NineOrBetter"].Value = value;
            }
        }

        public Color ColorLessThanNine
        {
            get
            {
                return (Color)this["LessThanNine"].Value;
            }
            set
            {
                this["LessThanNine"].Value = value;
            }
        }

        #endregion

        #region stuff

        private LastShotEditorControl mShotEditorControl;

        /// <summary>
        /// Returns the same editor instance on every call; AssignData uses its HasChanged flag to
        /// decide whether to notify listeners.
        /// </summary>
        public override IConfigEditor EditorControl
        {
            get
            {
                return this.mShotEditorControl;
            }
        }

        #endregion

        #region IClonable
        public override object CopyData()
        {
            // Builds a detached snapshot by reading each property, so every value goes through the
            // same key lookup and cast. The bool, int, enum and Color values are value types, so
            // the snapshot shares no state with ParamList.
            return new SimpleLastShotConfigGroup() { ShotSymbol=this.ShotSymbol,DrawArrow=this.DrawArrow, DrawLineBetweenShots=this.DrawLineBetweenShots, ShowShotNumber=this.ShowShotNumber, SymbolSize=this.SymbolSize, 
                FillColor=this.FillColor, BorderColor=this.BorderColor, NumberColor=this.NumberColor, NbrBackgroundColor=this.NumberBackgroundColor,
                ColorInnerTen=this.ColorInnerTen, ColorTenOrBetter=this.ColorTenOrBetter, ColorNineOrBetter=this.ColorNineOrBetter, ColorLessThanNine=this.ColorLessThanNine
            };
            
        }

        /// <summary>
        /// editValue must be a SimpleLastShotConfigGroup, normally the one CopyData produced. Any
        /// other type makes the cast throw InvalidCastException, and null makes the first property
        /// read throw NullReferenceException.
        /// </summary>
        public override void AssignData(object editValue)
        {

            //Now assign values which came from CopyData():
            SimpleLastShotConfigGroup content = (SimpleLastShotConfigGroup)editValue;
          
            this.ShotSymbol = content.ShotSymbol;
            this.DrawArrow=content.DrawArrow;
            this.DrawLineBetweenShots=content.DrawLineBetweenShots;
            this.ShowShotNumber=content.ShowShotNumber;
            this.SymbolSize=content.SymbolSize;
            this.FillColor=content.FillColor;
            this.BorderColor=content.BorderColor;
            this.NumberColor=content.NumberColor;
            // The snapshot names this value NbrBackgroundColor; it is the counterpart of
            // NumberBackgroundColor copied in CopyData.
            this.NumberBackgroundColor=content.NbrBackgroundColor;
            this.ColorInnerTen=content.ColorInnerTen;
            this.ColorTenOrBetter=content.ColorTenOrBetter;
            this.ColorNineOrBetter=content.ColorNineOrBetter;
            this.ColorLessThanNine=content.ColorLessThanNine;

            //finished...
            if (this.EditorControl.HasChanged)
            {
                // Assigned values are not compared with the old ones, so whether listeners hear of
                // the change depends only on the editor's HasChanged flag. The flag is cleared
                // before OnConfigChanged runs, so a handler that assigns data again finds it false
                // and does not raise the event a second time.
                this.EditorControl.HasChanged = false;
                this.OnConfigChanged();
            }

        }
        #endregion

      
    }
}
