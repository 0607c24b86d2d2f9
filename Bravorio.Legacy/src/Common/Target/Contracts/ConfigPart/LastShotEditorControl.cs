/*
 * Edits a shot-display configuration object held in the base class's mEditValue through a panel of
 * check boxes, colour pickers, a symbol radio group and a size track bar. Construction builds the
 * controls and fills the radio group from the ShotSymbol enum. OnLoad then copies the
 * configuration into the controls. After that, each control's change handler writes its own value
 * back into the same object and calls OnValuesChanged. A shared mIsInitializing flag keeps the
 * handlers from writing back while the code itself is setting control values.
 */
using System;
using System.Resources;
using DevExpress.XtraEditors.Controls;
using Bravorio.Legacy.Common.Target.Contracts.Properties;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using System.Drawing;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart 
{
    public partial class LastShotEditorControl : BaseEditorControl
    {
        /// <summary>
        /// While true, every change handler returns without touching mEditValue or raising
        /// OnValuesChanged. Without it, setting controls in Initialize or UpdateView would fire
        /// their events and push half-loaded values back into the configuration.
        /// </summary>
        protected bool mIsInitializing;

        public LastShotEditorControl()
        {
            InitializeComponent();
            // Default caption; the caption/icon constructor replaces it afterwards.
            mCaption = "Shots";
            // Held true around Initialize so any change event raised while radio items are added
            // is ignored.
            mIsInitializing = true;
            Initialize();
            mIsInitializing = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and radio items already exist
        /// before caption and icon overwrite the defaults.
        /// </summary>
        public LastShotEditorControl(string caption, Icon icon)
            : this()
        {
            mCaption = caption;
            mIcon = icon;
        }

        private void Initialize()
        {
            var resMan = new
                ResourceManager(typeof (Resources).FullName,
                typeof (Resources).Assembly);
            // One radio item per ShotSymbol member, in enum order. The item's value is the enum
            // member itself, which lets UpdateView find the index by value and lets the radio
            // handler cast it straight back. Its text comes from the resource key
            // "Enum_ShotSymbol_" plus the member name.
            foreach (ShotSymbol symbol in Enum.GetValues(typeof (ShotSymbol)))
            {
                mRadioGroupShotSymbol.Properties.Items.Add(
                    new RadioGroupItem(symbol,
                                       resMan.GetString(
                                           String.Format("Enum_ShotSymbol_{0}",
                                                         symbol.ToString()))));
            }
        }

        /// <summary>
        /// Updates view (Equal to: MyView = MyModel)
        /// </summary>
        protected virtual void UpdateView()
        {
            // mEditValue must already be a SimpleLastShotConfigGroup when this runs; the cast
            // fails for any other type.
            var config = (SimpleLastShotConfigGroup) mEditValue;
            // Selects the radio item whose value equals the configured symbol rather than relying
            // on enum position.
            mRadioGroupShotSymbol.SelectedIndex =
                mRadioGroupShotSymbol.Properties.Items.GetItemIndexByValue(
                    config.ShotSymbol);
            mCheckEditShowShotNr.Checked = config.ShowShotNumber;
            mCheckEditDrawArrow.Checked = config.DrawArrow;
            mCheckEditDrawLineBetweenShots.Checked =
                config.DrawLineBetweenShots;
            mColorEditInnerTen.Color = config.ColorInnerTen;
            mColorEditTenOrBetter.Color = config.ColorTenOrBetter;
            mColorEditNineOrBetter.Color = config.ColorNineOrBetter;
            mColorEditLessThanNine.Color = config.ColorLessThanNine;
            mColorEditBorder.Color = config.BorderColor;
            mColorEditNumber.Color = config.NumberColor;
            mColorEditNumberBackground.Color = config.NbrBackgroundColor;
            // The designer sets the track bar's Maximum to 20 and its starting Value to 8.
            mTrackBarControlSize.Value = config.SymbolSize;
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set for the whole of UpdateView so the many control assignments below do not echo
            // back as edits.
            mIsInitializing = true;
            UpdateView();
            mIsInitializing = false;
        }

        private void mRadioGroupShotSymbol_SelectedIndexChanged(object sender,
                                                                EventArgs e)
        {
            // Reads the value stored on the selected item, not the index, and casts it back to
            // ShotSymbol.
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).ShotSymbol =
                    (ShotSymbol) mRadioGroupShotSymbol.Properties.Items[
                        mRadioGroupShotSymbol.SelectedIndex].Value;
                OnValuesChanged();
            }
        }

        private void mTrackBarControlSize_EditValueChanged(object sender,
                                                           EventArgs e)
        {
            // The track bar's integer value is stored directly as SymbolSize.
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).SymbolSize =
                    mTrackBarControlSize.Value;
                OnValuesChanged();
            }
        }

        private void mCheckEditDrawArrow_CheckedChanged(object sender,
                                                        EventArgs e)
        {
            // Each handler follows the same order: write the single property first, then call
            // OnValuesChanged, so listeners see the updated object.
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).DrawArrow =
                    mCheckEditDrawArrow.Checked;
                OnValuesChanged();
            }
        }

        private void mCheckEditDrawLineBetweenShots_CheckedChanged(object sender,
                                                                   EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).DrawLineBetweenShots =
                    mCheckEditDrawLineBetweenShots.Checked;
                OnValuesChanged();
            }
        }

        private void mCheckEditShowShotNr_CheckedChanged(object sender,
                                                         EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).ShowShotNumber =
                    mCheckEditShowShotNr.Checked;
                OnValuesChanged();
            }
        }

        private void mColorEditInnerTen_EditValueChanged(object sender,
                                                         EventArgs e)
        {
            // The four score-band colour handlers cast to SimpleLastShotConfigGroup, while the
            // symbol, size, flag, border and number handlers cast to SimpleShotConfigGroup. The
            // edited object must therefore satisfy both casts.
            if (!mIsInitializing)
            {
                ((SimpleLastShotConfigGroup)mEditValue).ColorInnerTen =
                    mColorEditInnerTen.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditTenOrBetter_EditValueChanged(object sender,
                                                            EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleLastShotConfigGroup)mEditValue).ColorTenOrBetter =
                    mColorEditTenOrBetter.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditNineOrBetter_EditValueChanged(object sender,
                                                             EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleLastShotConfigGroup)mEditValue).ColorNineOrBetter =
                    mColorEditNineOrBetter.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditLessThanNine_EditValueChanged(object sender,
                                                             EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleLastShotConfigGroup)mEditValue).ColorLessThanNine =
                    mColorEditLessThanNine.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditBorder_EditValueChanged(object sender,
                                                       EventArgs e)
        {
            // Border and number colours follow the same guarded write-then-notify pattern as the
            // other handlers.
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup) mEditValue).BorderColor =
                    mColorEditBorder.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditNumber_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).NumberColor =
                    mColorEditNumber.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditNumberBackground_EditValueChanged(object sender,
                                                                 EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).NbrBackgroundColor =
                    mColorEditNumberBackground.Color;
                OnValuesChanged();
            }
        }
    }
}
