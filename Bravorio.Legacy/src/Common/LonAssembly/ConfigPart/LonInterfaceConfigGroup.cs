/*
 * Configuration group holding one string parameter, the LON device name. It is edited through a
 * LonInterfaceGroupEditorControl by way of a copy: CopyData hands the editor a
 * SimpleLonInterfaceConfigGroup, and AssignData writes its device back and raises a config change
 * only when the editor reports changes. Load restores the saved value, then clears it if the
 * device is not among the names LonDriverPool currently reports.
 */
using System.Drawing;
using System.Xml;

using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using System.Collections.Generic;
using Bravorio.Legacy.Common.LonAssembly.Properties;


namespace Bravorio.Legacy.Common.LonAssembly.ConfigPart
{
    public class LonInterfaceConfigGroup : BaseConfigGroup
    {
        private readonly LonInterfaceGroupEditorControl mGroupEditorControl;

        /// <summary>
        /// The parameterless form creates no editor, so EditorControl returns null for it.
        /// </summary>
        public LonInterfaceConfigGroup()
        {
            InitParamList();
            mGroupEditorControl = null;
        }

        /// <summary>
        /// Falls back to the LonInterface resource bitmap when no icon is given; the editor
        /// receives that bitmap converted to an Icon.
        /// </summary>
        public LonInterfaceConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon == null ? Resources.LonInterface : icon, sortPosition)
        {
            InitParamList();
            mGroupEditorControl = new LonInterfaceGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
        }

        /// <summary>
        /// Registers the LonDevice parameter with an empty default; the LonDevice property looks it
        /// up by the same key.
        /// </summary>
        private void InitParamList()
        {
            ParamList.Add(new ConfigParameter<string>("LonDevice", string.Empty));
        }

        public string LonDevice
        {
            get
            {
                return this["LonDevice"].Value.ToString();
            }
            set
            {
                this["LonDevice"].Value = value;
            }
        }

        public override IConfigEditor EditorControl
        {
            get
            {
                return mGroupEditorControl;
            }
        }

        public override object CopyData()
        {
            return new SimpleLonInterfaceConfigGroup()
            {
                LonDevice = this.LonDevice
            }; ;
        }

        /// <summary>
        /// editValue must be a SimpleLonInterfaceConfigGroup or the cast throws. The device is
        /// copied back unconditionally, but HasChanged is cleared and a change is announced only
        /// when the editor flagged an edit.
        /// </summary>
        public override void AssignData(object editValue)
        {
            SimpleLonInterfaceConfigGroup lCopyDestination = (SimpleLonInterfaceConfigGroup)editValue;
            this.LonDevice = lCopyDestination.LonDevice;

            if (this.EditorControl.HasChanged)
            {
                this.EditorControl.HasChanged = false;
                this.OnConfigChanged();
            }
        }

        /// <summary>
        /// After the base load, a saved name that is not in the current device list is replaced by
        /// an empty name.
        /// </summary>
        public override void Load( XmlElement xmlParentElement )
        {
            base.Load( xmlParentElement );
            // Check if saved Lon device is available otherwise clear device name
            List<string> lAvailableDevices = new List<string>();
            lAvailableDevices.AddRange( LonDriverPool.GetAvailableDeviceNames() );
            if (!lAvailableDevices.Contains( this.LonDevice ))
                this.LonDevice = string.Empty;
        }
    }


}
