/*
 * Editor view for the LON interface group. At construction a combo box is filled once with a
 * no-interface caption followed by every device name from LonDriverPool. OnLoad selects the
 * current device from the SimpleLonInterfaceConfigGroup edit value. A user selection writes back
 * into that same object and raises OnValuesChanged.
 */
using System.Collections.Generic;
using System.Drawing;

using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using Bravorio.Legacy.Common.LonAssembly.Properties;

using DevExpress.XtraEditors;

namespace Bravorio.Legacy.Common.LonAssembly.ConfigPart
{
    public partial class LonInterfaceGroupEditorControl : BaseEditorControl
    {
        /// <summary>
        /// True while UpdateView sets the selection, so the SelectedIndexChanged handler does not
        /// treat it as a user edit.
        /// </summary>
        bool mIsInitializing;
        /// <summary>
        /// Index 0 is always the no-interface caption and device names follow, which UpdateView
        /// relies on.
        /// </summary>
        List<string> mInterfaceNames;

        #region Constructors

        public LonInterfaceGroupEditorControl()
        {
            InitializeComponent();
            mCaption = "LonInterface";
            mIsInitializing = false;

            Initialize();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the list is built before the caption and
        /// icon are replaced.
        /// </summary>
        public LonInterfaceGroupEditorControl(string caption, Icon icon)
            : this()
        {
            mCaption = caption;
            mIcon = icon;
            mIsInitializing = false;
        }
        #endregion


        private void Initialize()
        {
            mInterfaceNames = new List<string>();
            mInterfaceNames.Add(Resources.Caption_NoLonInterface);
            mInterfaceNames.AddRange(LonDriverPool.GetAvailableDeviceNames());
            mComboBoxEditLonDevice.Properties.Items.AddRange(mInterfaceNames.ToArray());
        }

        /// <summary>
        /// mEditValue must already hold a SimpleLonInterfaceConfigGroup. An empty or unknown device
        /// name selects entry 0, the no-interface caption.
        /// </summary>
        private void UpdateView()
        {
            SimpleLonInterfaceConfigGroup lSimpleHostData = (SimpleLonInterfaceConfigGroup)mEditValue;
            var dd = lSimpleHostData.LonDevice;
            if (mInterfaceNames.Contains(dd))
            {
                mComboBoxEditLonDevice.SelectedItem = lSimpleHostData.LonDevice;
            }
            else
            {
                mComboBoxEditLonDevice.SelectedItem = mInterfaceNames[0];
            }
        }

        protected override void OnLoad( System.EventArgs e )
        {
            mIsInitializing = true;
            UpdateView();
            mIsInitializing = false;
        }

        #region Callback

        /// <summary>
        /// Maps the no-interface caption back to an empty string, so the stored value matches the
        /// config group's empty default.
        /// </summary>
        private void mComboBoxEditLonDevice_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                string selectedDevice = mComboBoxEditLonDevice.SelectedItem.ToString();
                if (selectedDevice.Equals(Resources.Caption_NoLonInterface))
                {
                    selectedDevice = string.Empty;
                }
                ((SimpleLonInterfaceConfigGroup)mEditValue).LonDevice = selectedDevice;
                OnValuesChanged();
            }
        }

        #endregion
    }

    public class SimpleLonInterfaceConfigGroup
    {
        string mLonDevice;

        /// <summary>
        /// Starts empty, meaning no device is selected.
        /// </summary>
        public SimpleLonInterfaceConfigGroup()
        {
            mLonDevice = string.Empty;
        }

        public string LonDevice
        {
            get
            {
                return mLonDevice;
            }
            set
            {
                mLonDevice = value;
            }
        }
    }
}
