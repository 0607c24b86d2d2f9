/*
 * A configuration group holding the zoom mode and its three limits as named parameters in the base
 * parameter list. CopyData hands out a SimpleZoomConfigGroup snapshot rather than a copy of this
 * class, and AssignData expects that type back. The editor therefore works on a detached plain
 * object. AssignData raises one change notification when the editor reports an edit.
 */
using System;

using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.Common.Target.Contracts.Properties;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    public class ZoomConfigGroup : BaseConfigGroup
    {
        /// <summary>
        /// This field stays null for instances built with the parameterless constructor.
        /// </summary>
        ZoomGroupEditorControl mZoomGroupEditorControl;

        public ZoomConfigGroup()
        {
            InitParamList();
            mZoomGroupEditorControl = null;
        }

        /// <summary>
        /// When no icon is given, the bitmap falls back to Resources.Zoom. The editor's icon is
        /// built from it through an icon handle.
        /// </summary>
        public ZoomConfigGroup(string name, string caption, System.Drawing.Bitmap icon, double sortPosition) :
            base(name, caption, icon != null ? icon : Resources.Zoom, sortPosition)
        {
            InitParamList();
            mZoomGroupEditorControl = new ZoomGroupEditorControl(caption, ImageHelper.IconFromBitmap(this.Icon));
        }

        /// <summary>
        /// The keys "MaxZoom", "MinZoom" and "PredefinedZoom" differ from the property names, so
        /// the getters and setters must use these exact strings. The registered maximum default is
        /// 500.
        /// </summary>
        private void InitParamList()
        {
            this.ParamList.Add(new ConfigParameter<ZoomKind>("ZoomKind", ConfigPart.ZoomKind.Automatic));
            this.ParamList.Add(new ConfigParameter<Int32>("MaxZoom", 500));
            this.ParamList.Add(new ConfigParameter<Int32>("MinZoom", 100));
            this.ParamList.Add(new ConfigParameter<Int32>("PredefinedZoom", 100));
        }

        public ZoomKind ZoomKind
        {
            get { return (ZoomKind)this["ZoomKind"].Value; }
            set { this["ZoomKind"].Value = value; }
        }

        public int MaxZoomValue
        {
            // The cast unboxes the stored value, so the parameter must hold a boxed Int32.
            get { return (Int32)this["MaxZoom"].Value; }
            set { this["MaxZoom"].Value = value; }
        }

        public int MinZoomValue
        {
            get { return (Int32)this["MinZoom"].Value; }
            set { this["MinZoom"].Value = value; }
        }

        public int PredefinedValue
        {
            get { return (Int32)this["PredefinedZoom"].Value; }
            set { this["PredefinedZoom"].Value = value; }
        }

        #region base class overrides
        public override IConfigEditor EditorControl
        {
            get
            {
                return mZoomGroupEditorControl;
            }
        }

        public override object CopyData()
        {
            return new SimpleZoomConfigGroup()
            {
                ZoomKind = this.ZoomKind,
                MaxZoomValue = this.MaxZoomValue,
                MinZoomValue = this.MinZoomValue,
                PredefinedValue = this.PredefinedValue
            };
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for anything but a SimpleZoomConfigGroup,
        /// including a ZoomConfigGroup. A null argument fails on the first property read. The
        /// minimum and maximum are copied without checking their order.
        /// </summary>
        public override void AssignData(object editValue)
        {
            SimpleZoomConfigGroup zoom = (SimpleZoomConfigGroup)editValue;
            this.ZoomKind = zoom.ZoomKind;
            this.MaxZoomValue = zoom.MaxZoomValue;
            this.MinZoomValue = zoom.MinZoomValue;
            this.PredefinedValue = zoom.PredefinedValue;
            // The notification follows the editor's HasChanged flag. The flag is cleared first, so
            // one edit is reported once.
            if(this.EditorControl.HasChanged)
            {
                this.EditorControl.HasChanged = false;
                this.OnConfigChanged();
            }
        }
        #endregion


    }


}
