namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    partial class LastShotEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LastShotEditorControl));
            this.mCheckEditShowShotNr = new DevExpress.XtraEditors.CheckEdit();
            this.mCheckEditDrawArrow = new DevExpress.XtraEditors.CheckEdit();
            this.mLabelControlInnerTen = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditBorder = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlBorder = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditNumber = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlNumber = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditNumberBackground = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlNumberBackground = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.mRadioGroupShotSymbol = new DevExpress.XtraEditors.RadioGroup();
            this.mTrackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.mColorEditInnerTen = new DevExpress.XtraEditors.ColorEdit();
            this.mColorEditNineOrBetter = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlTenOrBetter = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditTenOrBetter = new DevExpress.XtraEditors.ColorEdit();
            this.mColorEditLessThanNine = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlLessThanNine = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlNineOrBetter = new DevExpress.XtraEditors.LabelControl();
            this.mCheckEditDrawLineBetweenShots = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShotNr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawArrow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumberBackground.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupShotSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditInnerTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNineOrBetter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTenOrBetter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditLessThanNine.Properties)).BeginInit();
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
            // mLabelControlInnerTen
            // 
            resources.ApplyResources(this.mLabelControlInnerTen, "mLabelControlInnerTen");
            this.mLabelControlInnerTen.Name = "mLabelControlInnerTen";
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
            // mColorEditInnerTen
            // 
            resources.ApplyResources(this.mColorEditInnerTen, "mColorEditInnerTen");
            this.mColorEditInnerTen.Name = "mColorEditInnerTen";
            this.mColorEditInnerTen.Properties.AccessibleDescription = resources.GetString("mColorEditInnerTen.Properties.AccessibleDescription");
            this.mColorEditInnerTen.Properties.AccessibleName = resources.GetString("mColorEditInnerTen.Properties.AccessibleName");
            this.mColorEditInnerTen.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.AutoHeight")));
            this.mColorEditInnerTen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditInnerTen.Properties.Buttons"))))});
            this.mColorEditInnerTen.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditInnerTen.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditInnerTen.Properties.Mask.AutoComplete")));
            this.mColorEditInnerTen.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.Mask.BeepOnError")));
            this.mColorEditInnerTen.Properties.Mask.EditMask = resources.GetString("mColorEditInnerTen.Properties.Mask.EditMask");
            this.mColorEditInnerTen.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditInnerTen.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditInnerTen.Properties.Mask.MaskType")));
            this.mColorEditInnerTen.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditInnerTen.Properties.Mask.PlaceHolder")));
            this.mColorEditInnerTen.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.Mask.SaveLiteral")));
            this.mColorEditInnerTen.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditInnerTen.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditInnerTen.Properties.NullValuePrompt = resources.GetString("mColorEditInnerTen.Properties.NullValuePrompt");
            this.mColorEditInnerTen.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditInnerTen.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditInnerTen.EditValueChanged += new System.EventHandler(this.mColorEditInnerTen_EditValueChanged);
            // 
            // mColorEditNineOrBetter
            // 
            resources.ApplyResources(this.mColorEditNineOrBetter, "mColorEditNineOrBetter");
            this.mColorEditNineOrBetter.Name = "mColorEditNineOrBetter";
            this.mColorEditNineOrBetter.Properties.AccessibleDescription = resources.GetString("mColorEditNineOrBetter.Properties.AccessibleDescription");
            this.mColorEditNineOrBetter.Properties.AccessibleName = resources.GetString("mColorEditNineOrBetter.Properties.AccessibleName");
            this.mColorEditNineOrBetter.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.AutoHeight")));
            this.mColorEditNineOrBetter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditNineOrBetter.Properties.Buttons"))))});
            this.mColorEditNineOrBetter.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditNineOrBetter.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.AutoComplete")));
            this.mColorEditNineOrBetter.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.BeepOnError")));
            this.mColorEditNineOrBetter.Properties.Mask.EditMask = resources.GetString("mColorEditNineOrBetter.Properties.Mask.EditMask");
            this.mColorEditNineOrBetter.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditNineOrBetter.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.MaskType")));
            this.mColorEditNineOrBetter.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.PlaceHolder")));
            this.mColorEditNineOrBetter.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.SaveLiteral")));
            this.mColorEditNineOrBetter.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditNineOrBetter.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditNineOrBetter.Properties.NullValuePrompt = resources.GetString("mColorEditNineOrBetter.Properties.NullValuePrompt");
            this.mColorEditNineOrBetter.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditNineOrBetter.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditNineOrBetter.EditValueChanged += new System.EventHandler(this.mColorEditNineOrBetter_EditValueChanged);
            // 
            // mLabelControlTenOrBetter
            // 
            resources.ApplyResources(this.mLabelControlTenOrBetter, "mLabelControlTenOrBetter");
            this.mLabelControlTenOrBetter.Name = "mLabelControlTenOrBetter";
            // 
            // mColorEditTenOrBetter
            // 
            resources.ApplyResources(this.mColorEditTenOrBetter, "mColorEditTenOrBetter");
            this.mColorEditTenOrBetter.Name = "mColorEditTenOrBetter";
            this.mColorEditTenOrBetter.Properties.AccessibleDescription = resources.GetString("mColorEditTenOrBetter.Properties.AccessibleDescription");
            this.mColorEditTenOrBetter.Properties.AccessibleName = resources.GetString("mColorEditTenOrBetter.Properties.AccessibleName");
            this.mColorEditTenOrBetter.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.AutoHeight")));
            this.mColorEditTenOrBetter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditTenOrBetter.Properties.Buttons"))))});
            this.mColorEditTenOrBetter.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditTenOrBetter.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.AutoComplete")));
            this.mColorEditTenOrBetter.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.BeepOnError")));
            this.mColorEditTenOrBetter.Properties.Mask.EditMask = resources.GetString("mColorEditTenOrBetter.Properties.Mask.EditMask");
            this.mColorEditTenOrBetter.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditTenOrBetter.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.MaskType")));
            this.mColorEditTenOrBetter.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.PlaceHolder")));
            this.mColorEditTenOrBetter.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.SaveLiteral")));
            this.mColorEditTenOrBetter.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditTenOrBetter.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditTenOrBetter.Properties.NullValuePrompt = resources.GetString("mColorEditTenOrBetter.Properties.NullValuePrompt");
            this.mColorEditTenOrBetter.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditTenOrBetter.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditTenOrBetter.EditValueChanged += new System.EventHandler(this.mColorEditTenOrBetter_EditValueChanged);
            // 
            // mColorEditLessThanNine
            // 
            resources.ApplyResources(this.mColorEditLessThanNine, "mColorEditLessThanNine");
            this.mColorEditLessThanNine.Name = "mColorEditLessThanNine";
            this.mColorEditLessThanNine.Properties.AccessibleDescription = resources.GetString("mColorEditLessThanNine.Properties.AccessibleDescription");
            this.mColorEditLessThanNine.Properties.AccessibleName = resources.GetString("mColorEditLessThanNine.Properties.AccessibleName");
            this.mColorEditLessThanNine.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.AutoHeight")));
            this.mColorEditLessThanNine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditLessThanNine.Properties.Buttons"))))});
            this.mColorEditLessThanNine.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditLessThanNine.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.AutoComplete")));
            this.mColorEditLessThanNine.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.BeepOnError")));
            this.mColorEditLessThanNine.Properties.Mask.EditMask = resources.GetString("mColorEditLessThanNine.Properties.Mask.EditMask");
            this.mColorEditLessThanNine.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditLessThanNine.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.MaskType")));
            this.mColorEditLessThanNine.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.PlaceHolder")));
            this.mColorEditLessThanNine.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.SaveLiteral")));
            this.mColorEditLessThanNine.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditLessThanNine.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditLessThanNine.Properties.NullValuePrompt = resources.GetString("mColorEditLessThanNine.Properties.NullValuePrompt");
            this.mColorEditLessThanNine.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditLessThanNine.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditLessThanNine.EditValueChanged += new System.EventHandler(this.mColorEditLessThanNine_EditValueChanged);
            // 
            // mLabelControlLessThanNine
            // 
            resources.ApplyResources(this.mLabelControlLessThanNine, "mLabelControlLessThanNine");
            this.mLabelControlLessThanNine.Name = "mLabelControlLessThanNine";
            // 
            // mLabelControlNineOrBetter
            // 
            resources.ApplyResources(this.mLabelControlNineOrBetter, "mLabelControlNineOrBetter");
            this.mLabelControlNineOrBetter.Name = "mLabelControlNineOrBetter";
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
            // LastShotEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mCheckEditDrawLineBetweenShots);
            this.Controls.Add(this.mTrackBarControlSize);
            this.Controls.Add(this.mLabelControlSize);
            this.Controls.Add(this.mLabelControlNumberBackground);
            this.Controls.Add(this.mColorEditNumberBackground);
            this.Controls.Add(this.mLabelControlNumber);
            this.Controls.Add(this.mColorEditNumber);
            this.Controls.Add(this.mLabelControlNineOrBetter);
            this.Controls.Add(this.mLabelControlBorder);
            this.Controls.Add(this.mLabelControlLessThanNine);
            this.Controls.Add(this.mColorEditBorder);
            this.Controls.Add(this.mColorEditLessThanNine);
            this.Controls.Add(this.mLabelControlInnerTen);
            this.Controls.Add(this.mColorEditNineOrBetter);
            this.Controls.Add(this.mColorEditInnerTen);
            this.Controls.Add(this.mCheckEditDrawArrow);
            this.Controls.Add(this.mColorEditTenOrBetter);
            this.Controls.Add(this.mCheckEditShowShotNr);
            this.Controls.Add(this.mLabelControlTenOrBetter);
            this.Controls.Add(this.mRadioGroupShotSymbol);
            this.Name = "LastShotEditorControl";
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShotNr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawArrow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNumberBackground.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupShotSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTrackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditInnerTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditNineOrBetter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTenOrBetter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditLessThanNine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditDrawLineBetweenShots.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected DevExpress.XtraEditors.CheckEdit mCheckEditShowShotNr;
        protected DevExpress.XtraEditors.CheckEdit mCheckEditDrawArrow;
        protected DevExpress.XtraEditors.LabelControl mLabelControlInnerTen;
        protected DevExpress.XtraEditors.ColorEdit mColorEditBorder;
        protected DevExpress.XtraEditors.LabelControl mLabelControlBorder;
        protected DevExpress.XtraEditors.ColorEdit mColorEditNumber;
        protected DevExpress.XtraEditors.LabelControl mLabelControlNumber;
        protected DevExpress.XtraEditors.ColorEdit mColorEditNumberBackground;
        protected DevExpress.XtraEditors.LabelControl mLabelControlNumberBackground;
        protected DevExpress.XtraEditors.LabelControl mLabelControlSize;
        protected DevExpress.XtraEditors.RadioGroup mRadioGroupShotSymbol;
        protected DevExpress.XtraEditors.TrackBarControl mTrackBarControlSize;
        protected DevExpress.XtraEditors.ColorEdit mColorEditInnerTen;
        private DevExpress.XtraEditors.ColorEdit mColorEditNineOrBetter;
        private DevExpress.XtraEditors.LabelControl mLabelControlTenOrBetter;
        private DevExpress.XtraEditors.ColorEdit mColorEditTenOrBetter;
        private DevExpress.XtraEditors.ColorEdit mColorEditLessThanNine;
        private DevExpress.XtraEditors.LabelControl mLabelControlLessThanNine;
        private DevExpress.XtraEditors.LabelControl mLabelControlNineOrBetter;
        protected DevExpress.XtraEditors.CheckEdit mCheckEditDrawLineBetweenShots;
    }
}
