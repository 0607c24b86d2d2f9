/*
 * Edits a SimpleShotConfigGroup held in the base class's mEditValue through DevExpress editors: a
 * radio group of shot symbols, check boxes, colour pickers and a size track bar. UpdateView copies
 * the model's values into the editors, and each change handler writes one editor's value back into
 * the model and calls OnValuesChanged. The shared mIsInitializing flag separates the two
 * directions, so values pushed in by code are not echoed back as user edits. InitializeComponent
 * must run before Initialize, because Initialize fills the radio group it creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using Bravorio.Legacy.Common.Target.Contracts.ConfigPart;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;


namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    /// <summary>
    /// Editor control for configuration of shots on a target..
    /// </summary>
    public class ShotEditorControl : BaseEditorControl
    {
        /// <summary>
        /// True while code, not the user, sets editor values. Every change handler checks it and
        /// then skips both the write-back to mEditValue and the OnValuesChanged call.
        /// </summary>
        protected bool mIsInitializing;


        public ShotEditorControl()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            mCaption = "Shots";
            // The flag covers Initialize, so any change event raised while the radio items are
            // added is ignored.
            mIsInitializing = true;
            Initialize();
            mIsInitializing = false;
        }//ctor

        /// <summary>
        /// Chains to the default constructor first, so the default caption "Shots" is built and
        /// then replaced by caption. The icon is stored in mIcon.
        /// </summary>
        public ShotEditorControl(string caption, Icon icon)
            : this()
        {
            mCaption = caption;
            mIcon = icon;
        }

        private void Initialize()
        {
            ResourceManager lResourceManager = new ResourceManager(typeof(Bravorio.Legacy.Common.Target.Contracts.Properties.Resources).FullName, typeof(Bravorio.Legacy.Common.Target.Contracts.Properties.Resources).Assembly);
            // Each ShotSymbol member becomes one radio item whose Value is the enum value itself.
            // Its caption is the resource string keyed "Enum_ShotSymbol_" plus the member name.
            // ResourceManager.GetString returns null when that key is absent.
            foreach (ShotSymbol e in Enum.GetValues(typeof(ShotSymbol)))
            {
                mRadioGroupShotSymbol.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(e, lResourceManager.GetString(String.Format("Enum_ShotSymbol_{0}", e.ToString()))));
            }// for each

        }


        protected virtual void UpdateView()
        {
            // Requires mEditValue to be a SimpleShotConfigGroup. Any other type makes this cast
            // throw. Callers must set mIsInitializing around this method, as OnLoad does;
            // otherwise each assignment below fires a handler that writes the value straight back
            // and raises OnValuesChanged.
            SimpleShotConfigGroup value = (SimpleShotConfigGroup)mEditValue;

            // Show shot symbol
            mRadioGroupShotSymbol.SelectedIndex = mRadioGroupShotSymbol.Properties.Items.GetItemIndexByValue(value.ShotSymbol);

            // Show shot number
            mCheckEditShowShotNr.Checked = value.ShowShotNumber;

            // Arrow
            mCheckEditDrawArrow.Checked = value.DrawArrow;

            // Line between shots
            mCheckEditDrawLineBetweenShots.Checked = value.DrawLineBetweenShots;

            // Fill color
            mColorEditFill.Color = value.FillColor;

            // Border color
            mColorEditBorder.Color = value.BorderColor;

            // Number color
            mColorEditNumber.Color = value.NumberColor;

            // Number background color
            mColorEditNumberBackground.Color = value.NbrBackgroundColor;

            // Size
            mTrackBarControlSize.Value = value.SymbolSize;
        }

        /// <summary>
        /// Updates the view when editor becomes visible.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Loading refreshes the editors from the current model with write-back suppressed, so
            // displaying the control does not count as a change.
            mIsInitializing = true;
            UpdateView();
            mIsInitializing = false;
        }


        #region Event handling:

        /// <summary>
        /// The item Value cast back here is the ShotSymbol stored by Initialize, so no lookup by
        /// caption is needed.
        /// </summary>
        private void mRadioGroupShotSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).ShotSymbol = (ShotSymbol)mRadioGroupShotSymbol.Properties.Items[mRadioGroupShotSymbol.SelectedIndex].Value;
                OnValuesChanged();
            }//if
        }//method

        /// <summary>
        /// The track bar's Maximum is 20 and its designer value is 8, so SymbolSize receives a
        /// value from the bar's range, not from free input.
        /// </summary>
        private void mTrackBarControlSize_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).SymbolSize = mTrackBarControlSize.Value;
                OnValuesChanged();
            }//if
        }//method

        /// <summary>
        /// The check-box handlers below follow the same pattern: copy Checked into one boolean of
        /// the model, then notify.
        /// </summary>
        private void mCheckEditDrawArrow_CheckedChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).DrawArrow = mCheckEditDrawArrow.Checked;
                OnValuesChanged();
            }//if
        }

        private void mCheckEditDrawLineBetweenShots_CheckedChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).DrawLineBetweenShots = mCheckEditDrawLineBetweenShots.Checked;
                OnValuesChanged();
            }//if
        }//method

        private void mCheckEditShowShotNr_CheckedChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).ShowShotNumber = mCheckEditShowShotNr.Checked;
                OnValuesChanged();
            }//if
        }//method


        /// <summary>
        /// The colour handlers copy the picker's Color into the matching model colour and notify
        /// listeners, one property per editor.
        /// </summary>
        private void mColorEditFill_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).FillColor = mColorEditFill.Color;
                OnValuesChanged();
            }//if
        }

        private void mColorEditBorder_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).BorderColor = mColorEditBorder.Color;
                OnValuesChanged();
            }//if
        }


        private void mColorEditNumber_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).NumberColor = mColorEditNumber.Color;
                OnValuesChanged();
            }//if
        }

        private void mColorEditNumberBackground_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleShotConfigGroup)mEditValue).NbrBackgroundColor = mColorEditNumberBackground.Color;
                OnValuesChanged();
            }//if
        }

        #endregion





        #region Designer Code

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null, and Dispose checks
        /// for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }//if
            }//if
            base.Dispose(disposing);
        }//method



        #region Component Designer generated code
        /// <summary>
        /// Creates the editors and takes most captions, layout and mask settings from this type's
        /// localized resources. It also wires every change handler. The BeginInit/EndInit pairs
        /// bracket the property setup so each editor applies its settings together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShotEditorControl));
            this.mCheckEditShowShotNr = new DevExpress.XtraEditors.CheckEdit();
            this.mCheckEditDrawArrow = new DevExpress.XtraEditors.CheckEdit();
            this.mColorEditFill = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlFillColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditBorder = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlBorder = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditNumber = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlNumber = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditNumberBackground = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlNumberBackground = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.mRadioGroupShotSymbol = new DevExpress.XtraEditors.RadioGroup();
            this.mTrackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.mCheckEditDrawLineBetweenShots = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShotNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawArrow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumberBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupShotSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawLineBetweenShots.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mCheckEditShowShotNr
            // 
            resources.ApplyResources(this.mCheckEditShowShotNr, "mCheckEditShowShotNr");
            this.mCheckEditShowShotNr.Name = "mCheckEditShowShotNr";
            this.mCheckEditShowShotNr.Properties.AccessibleDescription = resources.GetString("mCheckEditShowShotNr.Properties.AccessibleDescription");
            this.mCheckEditShowShotNr.Properties.AccessibleName = resources.GetString("mCheckEditShowShotNr.Properties.AccessibleName");
            this.mCheckEditShowShotNr.Properties.AutoHeight = ((bool)(resources.GetObject("mCheckEditShowShotNr.Properties.AutoHeight")));
            this.mCheckEditShowShotNr.Properties.Caption = resources.GetString("mCheckEditShowShotNr.Properties.Caption");
            this.mCheckEditShowShotNr.Properties.DisplayValueChecked = resources.GetString("mCheckEditShowShotNr.Properties.DisplayValueChecked");
            this.mCheckEditShowShotNr.Properties.DisplayValueGrayed = resources.GetString("mCheckEditShowShotNr.Properties.DisplayValueGrayed");
            this.mCheckEditShowShotNr.Properties.DisplayValueUnchecked = resources.GetString("mCheckEditShowShotNr.Properties.DisplayValueUnchecked");
            this.mCheckEditShowShotNr.CheckedChanged += new System.EventHandler(this.mCheckEditShowShotNr_CheckedChanged);
            // 
            // mCheckEditDrawArrow
            // 
            resources.ApplyResources(this.mCheckEditDrawArrow, "mCheckEditDrawArrow");
            this.mCheckEditDrawArrow.Name = "mCheckEditDrawArrow";
            this.mCheckEditDrawArrow.Properties.AccessibleDescription = resources.GetString("mCheckEditDrawArrow.Properties.AccessibleDescription");
            this.mCheckEditDrawArrow.Properties.AccessibleName = resources.GetString("mCheckEditDrawArrow.Properties.AccessibleName");
            this.mCheckEditDrawArrow.Properties.AutoHeight = ((bool)(resources.GetObject("mCheckEditDrawArrow.Properties.AutoHeight")));
            this.mCheckEditDrawArrow.Properties.Caption = resources.GetString("mCheckEditDrawArrow.Properties.Caption");
            this.mCheckEditDrawArrow.Properties.DisplayValueChecked = resources.GetString("mCheckEditDrawArrow.Properties.DisplayValueChecked");
            this.mCheckEditDrawArrow.Properties.DisplayValueGrayed = resources.GetString("mCheckEditDrawArrow.Properties.DisplayValueGrayed");
            this.mCheckEditDrawArrow.Properties.DisplayValueUnchecked = resources.GetString("mCheckEditDrawArrow.Properties.DisplayValueUnchecked");
            this.mCheckEditDrawArrow.CheckedChanged += new System.EventHandler(this.mCheckEditDrawArrow_CheckedChanged);
            // 
            // mColorEditFill
            // 
            resources.ApplyResources(this.mColorEditFill, "mColorEditFill");
            this.mColorEditFill.Name = "mColorEditFill";
            this.mColorEditFill.Properties.AccessibleDescription = resources.GetString("mColorEditFill.Properties.AccessibleDescription");
            this.mColorEditFill.Properties.AccessibleName = resources.GetString("mColorEditFill.Properties.AccessibleName");
            this.mColorEditFill.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditFill.Properties.AutoHeight")));
            this.mColorEditFill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditFill.Properties.Buttons"))))});
            this.mColorEditFill.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditFill.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditFill.Properties.Mask.AutoComplete")));
            this.mColorEditFill.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditFill.Properties.Mask.BeepOnError")));
            this.mColorEditFill.Properties.Mask.EditMask = resources.GetString("mColorEditFill.Properties.Mask.EditMask");
            this.mColorEditFill.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditFill.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditFill.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditFill.Properties.Mask.MaskType")));
            this.mColorEditFill.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditFill.Properties.Mask.PlaceHolder")));
            this.mColorEditFill.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditFill.Properties.Mask.SaveLiteral")));
            this.mColorEditFill.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditFill.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditFill.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditFill.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditFill.Properties.NullValuePrompt = resources.GetString("mColorEditFill.Properties.NullValuePrompt");
            this.mColorEditFill.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditFill.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditFill.EditValueChanged += new System.EventHandler(this.mColorEditFill_EditValueChanged);
            // 
            // mLabelControlFillColor
            // 
            resources.ApplyResources(this.mLabelControlFillColor, "mLabelControlFillColor");
            this.mLabelControlFillColor.Name = "mLabelControlFillColor";
            // 
            // mColorEditBorder
            // 
            resources.ApplyResources(this.mColorEditBorder, "mColorEditBorder");
            this.mColorEditBorder.Name = "mColorEditBorder";
            this.mColorEditBorder.Properties.AccessibleDescription = resources.GetString("mColorEditBorder.Properties.AccessibleDescription");
            this.mColorEditBorder.Properties.AccessibleName = resources.GetString("mColorEditBorder.Properties.AccessibleName");
            this.mColorEditBorder.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditBorder.Properties.AutoHeight")));
            this.mColorEditBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditBorder.Properties.Buttons"))))});
            this.mColorEditBorder.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditBorder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditBorder.Properties.Mask.AutoComplete")));
            this.mColorEditBorder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditBorder.Properties.Mask.BeepOnError")));
            this.mColorEditBorder.Properties.Mask.EditMask = resources.GetString("mColorEditBorder.Properties.Mask.EditMask");
            this.mColorEditBorder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditBorder.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditBorder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditBorder.Properties.Mask.MaskType")));
            this.mColorEditBorder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditBorder.Properties.Mask.PlaceHolder")));
            this.mColorEditBorder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditBorder.Properties.Mask.SaveLiteral")));
            this.mColorEditBorder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditBorder.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditBorder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditBorder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditBorder.Properties.NullValuePrompt = resources.GetString("mColorEditBorder.Properties.NullValuePrompt");
            this.mColorEditBorder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditBorder.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditBorder.EditValueChanged += new System.EventHandler(this.mColorEditBorder_EditValueChanged);
            // 
            // mLabelControlBorder
            // 
            resources.ApplyResources(this.mLabelControlBorder, "mLabelControlBorder");
            this.mLabelControlBorder.Name = "mLabelControlBorder";
            // 
            // mColorEditNumber
            // 
            resources.ApplyResources(this.mColorEditNumber, "mColorEditNumber");
            this.mColorEditNumber.Name = "mColorEditNumber";
            this.mColorEditNumber.Properties.AccessibleDescription = resources.GetString("mColorEditNumber.Properties.AccessibleDescription");
            this.mColorEditNumber.Properties.AccessibleName = resources.GetString("mColorEditNumber.Properties.AccessibleName");
            this.mColorEditNumber.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditNumber.Properties.AutoHeight")));
            this.mColorEditNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditNumber.Properties.Buttons"))))});
            this.mColorEditNumber.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditNumber.Properties.Mask.AutoComplete")));
            this.mColorEditNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditNumber.Properties.Mask.BeepOnError")));
            this.mColorEditNumber.Properties.Mask.EditMask = resources.GetString("mColorEditNumber.Properties.Mask.EditMask");
            this.mColorEditNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditNumber.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditNumber.Properties.Mask.MaskType")));
            this.mColorEditNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditNumber.Properties.Mask.PlaceHolder")));
            this.mColorEditNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditNumber.Properties.Mask.SaveLiteral")));
            this.mColorEditNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditNumber.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditNumber.Properties.NullValuePrompt = resources.GetString("mColorEditNumber.Properties.NullValuePrompt");
            this.mColorEditNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditNumber.EditValueChanged += new System.EventHandler(this.mColorEditNumber_EditValueChanged);
            // 
            // mLabelControlNumber
            // 
            resources.ApplyResources(this.mLabelControlNumber, "mLabelControlNumber");
            this.mLabelControlNumber.Name = "mLabelControlNumber";
            // 
            // mColorEditNumberBackground
            // 
            resources.ApplyResources(this.mColorEditNumberBackground, "mColorEditNumberBackground");
            this.mColorEditNumberBackground.Name = "mColorEditNumberBackground";
            this.mColorEditNumberBackground.Properties.AccessibleDescription = resources.GetString("mColorEditNumberBackground.Properties.AccessibleDescription");
            this.mColorEditNumberBackground.Properties.AccessibleName = resources.GetString("mColorEditNumberBackground.Properties.AccessibleName");
            this.mColorEditNumberBackground.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.AutoHeight")));
            this.mColorEditNumberBackground.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditNumberBackground.Properties.Buttons"))))});
            this.mColorEditNumberBackground.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditNumberBackground.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.AutoComplete")));
            this.mColorEditNumberBackground.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.BeepOnError")));
            this.mColorEditNumberBackground.Properties.Mask.EditMask = resources.GetString("mColorEditNumberBackground.Properties.Mask.EditMask");
            this.mColorEditNumberBackground.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditNumberBackground.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.MaskType")));
            this.mColorEditNumberBackground.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.PlaceHolder")));
            this.mColorEditNumberBackground.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.SaveLiteral")));
            this.mColorEditNumberBackground.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditNumberBackground.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditNumberBackground.Properties.NullValuePrompt = resources.GetString("mColorEditNumberBackground.Properties.NullValuePrompt");
            this.mColorEditNumberBackground.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditNumberBackground.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditNumberBackground.EditValueChanged += new System.EventHandler(this.mColorEditNumberBackground_EditValueChanged);
            // 
            // mLabelControlNumberBackground
            // 
            resources.ApplyResources(this.mLabelControlNumberBackground, "mLabelControlNumberBackground");
            this.mLabelControlNumberBackground.Name = "mLabelControlNumberBackground";
            // 
            // mLabelControlSize
            // 
            resources.ApplyResources(this.mLabelControlSize, "mLabelControlSize");
            this.mLabelControlSize.Name = "mLabelControlSize";
            // 
            // mRadioGroupShotSymbol
            // 
            resources.ApplyResources(this.mRadioGroupShotSymbol, "mRadioGroupShotSymbol");
            this.mRadioGroupShotSymbol.Name = "mRadioGroupShotSymbol";
            this.mRadioGroupShotSymbol.Properties.AccessibleDescription = resources.GetString("mRadioGroupShotSymbol.Properties.AccessibleDescription");
            this.mRadioGroupShotSymbol.Properties.AccessibleName = resources.GetString("mRadioGroupShotSymbol.Properties.AccessibleName");
            this.mRadioGroupShotSymbol.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mRadioGroupShotSymbol.Properties.Appearance.BackColor")));
            this.mRadioGroupShotSymbol.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mRadioGroupShotSymbol.Properties.Appearance.GradientMode")));
            this.mRadioGroupShotSymbol.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("mRadioGroupShotSymbol.Properties.Appearance.Image")));
            this.mRadioGroupShotSymbol.Properties.Appearance.Options.UseBackColor = true;
            this.mRadioGroupShotSymbol.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mRadioGroupShotSymbol.SelectedIndexChanged += new System.EventHandler(this.mRadioGroupShotSymbol_SelectedIndexChanged);
            // 
            // mTrackBarControlSize
            // 
            resources.ApplyResources(this.mTrackBarControlSize, "mTrackBarControlSize");
            this.mTrackBarControlSize.Name = "mTrackBarControlSize";
            this.mTrackBarControlSize.Properties.AccessibleDescription = resources.GetString("mTrackBarControlSize.Properties.AccessibleDescription");
            this.mTrackBarControlSize.Properties.AccessibleName = resources.GetString("mTrackBarControlSize.Properties.AccessibleName");
            this.mTrackBarControlSize.Properties.Maximum = 20;
            this.mTrackBarControlSize.Properties.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("mTrackBarControlSize.Properties.Orientation")));
            this.mTrackBarControlSize.Value = 8;
            this.mTrackBarControlSize.EditValueChanged += new System.EventHandler(this.mTrackBarControlSize_EditValueChanged);
            // 
            // mCheckEditDrawLineBetweenShots
            // 
            resources.ApplyResources(this.mCheckEditDrawLineBetweenShots, "mCheckEditDrawLineBetweenShots");
            this.mCheckEditDrawLineBetweenShots.Name = "mCheckEditDrawLineBetweenShots";
            this.mCheckEditDrawLineBetweenShots.Properties.AccessibleDescription = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.AccessibleDescription");
            this.mCheckEditDrawLineBetweenShots.Properties.AccessibleName = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.AccessibleName");
            this.mCheckEditDrawLineBetweenShots.Properties.AutoHeight = ((bool)(resources.GetObject("mCheckEditDrawLineBetweenShots.Properties.AutoHeight")));
            this.mCheckEditDrawLineBetweenShots.Properties.Caption = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.Caption");
            this.mCheckEditDrawLineBetweenShots.Properties.DisplayValueChecked = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.DisplayValueChecked");
            this.mCheckEditDrawLineBetweenShots.Properties.DisplayValueGrayed = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.DisplayValueGrayed");
            this.mCheckEditDrawLineBetweenShots.Properties.DisplayValueUnchecked = resources.GetString("mCheckEditDrawLineBetweenShots.Properties.DisplayValueUnchecked");
            this.mCheckEditDrawLineBetweenShots.CheckedChanged += new System.EventHandler(this.mCheckEditDrawLineBetweenShots_CheckedChanged);
            // 
            // ShotEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mCheckEditDrawLineBetweenShots);
            this.Controls.Add(this.mTrackBarControlSize);
            this.Controls.Add(this.mRadioGroupShotSymbol);
            this.Controls.Add(this.mLabelControlSize);
            this.Controls.Add(this.mLabelControlNumberBackground);
            this.Controls.Add(this.mColorEditNumberBackground);
            this.Controls.Add(this.mLabelControlNumber);
            this.Controls.Add(this.mColorEditNumber);
            this.Controls.Add(this.mLabelControlBorder);
            this.Controls.Add(this.mColorEditBorder);
            this.Controls.Add(this.mLabelControlFillColor);
            this.Controls.Add(this.mColorEditFill);
            this.Controls.Add(this.mCheckEditDrawArrow);
            this.Controls.Add(this.mCheckEditShowShotNr);
            this.Name = "ShotEditorControl";
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShotNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawArrow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumberBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupShotSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawLineBetweenShots.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// These fields are protected, so subclasses overriding UpdateView can read and set the
        /// same editors.
        /// </summary>
        protected CheckEdit mCheckEditShowShotNr;
        protected CheckEdit mCheckEditDrawArrow;
        protected ColorEdit mColorEditFill;
        protected LabelControl mLabelControlFillColor;
        protected ColorEdit mColorEditBorder;
        protected LabelControl mLabelControlBorder;
        protected ColorEdit mColorEditNumber;
        protected LabelControl mLabelControlNumber;
        protected ColorEdit mColorEditNumberBackground;
        protected LabelControl mLabelControlNumberBackground;
        protected LabelControl mLabelControlSize;
        protected RadioGroup mRadioGroupShotSymbol;
        protected TrackBarControl mTrackBarControlSize;
        protected CheckEdit mCheckEditDrawLineBetweenShots;

        #endregion Designer Code

    }//class
}
