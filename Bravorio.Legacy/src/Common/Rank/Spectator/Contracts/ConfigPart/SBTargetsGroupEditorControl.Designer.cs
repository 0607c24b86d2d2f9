using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.Common.IntegerValues;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
    public class SBTargetsGroupEditorControl : BaseEditorControl
    {
        #region Constructors

        public SBTargetsGroupEditorControl()
        {
            InitializeComponent();

            mCaption = "ScoreBoardTargets";
            Initialize();
        }

        public SBTargetsGroupEditorControl(string caption, Icon icon)
            : this()
        {
            mCaption = caption;
            mIcon = icon;
        }

        #endregion Constructors

        #region Methods

        private void Initialize()
        {
            RemoveLeadingUnderlineProvider lProvider = new RemoveLeadingUnderlineProvider();

            Array lArray = Enum.GetValues(typeof(ScoreBoardConstants.SettingValueOffOnAuto));
            this.mComboBoxEditShotsByGroup.Properties.Items.AddRange(lArray);

            this.mComboBoxEditTargetsFullScreenMode.Properties.Items.AddRange(lArray);

            lArray = ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>.GetWrappedEnumValueList(lProvider);
            this.mComboBoxEditNumberOfShots.Properties.Items.AddRange(lArray);

            lArray = Enum.GetValues(typeof(ScoreBoardConstants.TargetSelectionType));
            this.mComboBoxEditTargetSelectionType.Properties.Items.AddRange(lArray);
        }

        private void UpdateView()
        {
            SimpleSBTargetsConfigGroup lSBTargets = (SimpleSBTargetsConfigGroup)mEditValue;

            this.mButtonEditScoreFont.Text = GetFontText(lSBTargets.ScoreFont);
            this.mButtonEditScoreFont.Tag = lSBTargets.ScoreFont;
            this.mButtonEditNameFont.Text = GetFontText(lSBTargets.NameFont);
            this.mButtonEditNameFont.Tag = lSBTargets.NameFont;

            this.mSpinEditNumberOfTargetLines.EditValue = lSBTargets.NumberOfTargetLines;

            this.mColorEditTextBgColor.Color = lSBTargets.TextBackgroundColor;

            this.mColorEditTextColor.Color = lSBTargets.TextColor;

            this.mComboBoxEditShotsByGroup.EditValue = lSBTargets.ShotsByGroupOnly;

            this.mComboBoxEditTargetSelectionType.EditValue = lSBTargets.TargetSelectionType;
            this.mRangesEditorTargetSelection.Text = lSBTargets.TargetSelection;

            this.mComboBoxEditTargetsFullScreenMode.EditValue = lSBTargets.TargetsFullScreenMode;

            this.mCheckEditShowRank.Checked = lSBTargets.ShowRank;

            this.mSpinEditTargetLineHeight.EditValue = lSBTargets.TargetLineHeight;

            this.mRadioGroupTargetDisplayOrder.SelectedIndex = lSBTargets.TargetOrderLeftToRight ? 0 : 1;

            this.mComboBoxEditNumberOfShots.SelectedIndex = (int)lSBTargets.NumberOfRollingShots;
        }

        #endregion Methods

        #region Eventhandler

        protected override void OnLoad(EventArgs e)
        {
            mIsInitializing = true;

            UpdateView();

            mIsInitializing = false;
        }

        private void mComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                if (sender == mComboBoxEditShotsByGroup)
                {
                    ((SimpleSBTargetsConfigGroup)mEditValue).ShotsByGroupOnly = (ScoreBoardConstants.SettingValueOffOnAuto)this.mComboBoxEditShotsByGroup.EditValue;
                }
                else if (sender == mComboBoxEditTargetsFullScreenMode)
                {
                    ((SimpleSBTargetsConfigGroup)mEditValue).TargetsFullScreenMode = (ScoreBoardConstants.SettingValueOffOnAuto)this.mComboBoxEditTargetsFullScreenMode.EditValue;
                }
                else if (sender == mComboBoxEditNumberOfShots)
                {
                    ((SimpleSBTargetsConfigGroup)mEditValue).NumberOfRollingShots = ((ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>)this.mComboBoxEditNumberOfShots.EditValue).Value;
                }
                else if (sender == mComboBoxEditTargetSelectionType)
                {
                    ((SimpleSBTargetsConfigGroup)mEditValue).TargetSelectionType = (ScoreBoardConstants.TargetSelectionType)this.mComboBoxEditTargetSelectionType.EditValue;
                }

                OnValuesChanged();
            }
        }

        private void mCheckEditShowRank_CheckedChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).ShowRank = this.mCheckEditShowRank.Checked;
                OnValuesChanged();
            }
        }

        private void mSpinEditNumberOfTargetLines_Validated(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).NumberOfTargetLines = (uint)this.mSpinEditNumberOfTargetLines.Value;
                OnValuesChanged();
            }
        }

        private void mSpinEditTargetLineHeight_Validated(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).TargetLineHeight = (uint)this.mSpinEditTargetLineHeight.Value;
                OnValuesChanged();
            }
        }

        private void mRangesEditorTargetSelection_Validated(object sender, EventArgs e)
        {
            ((SimpleSBTargetsConfigGroup)mEditValue).TargetSelection = this.mRangesEditorTargetSelection.Text;

            OnValuesChanged();
        }

        private void mRadioGroupTargetDisplayOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).TargetOrderLeftToRight = (this.mRadioGroupTargetDisplayOrder.SelectedIndex == 0) ? true : false;
                OnValuesChanged();
            }
        }

        private void mColorEditTextBgColor_Validated(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).TextBackgroundColor = this.mColorEditTextBgColor.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditTextColor_Validated(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).TextColor = this.mColorEditTextColor.Color;
                OnValuesChanged();
            }
        }

        private void mButtonEditNameFont_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit buttonEdit = sender as ButtonEdit;
            if (buttonEdit != null)
            {
                this.mFontDialog.Font = (Font)buttonEdit.Tag;
                if (this.mFontDialog.ShowDialog() == DialogResult.OK)
                {
                    buttonEdit.Tag = mFontDialog.Font;
                    buttonEdit.Text = GetFontText(mFontDialog.Font);
                }
            }
        }

        private void mButtonEditNameFont_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).NameFont = (Font)this.mButtonEditNameFont.Tag;
                this.OnValuesChanged();
            }
        }

        private void mButtonEditScoreFont_EditValueChanged(object sender, EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBTargetsConfigGroup)mEditValue).ScoreFont = (Font)this.mButtonEditScoreFont.Tag;
                this.OnValuesChanged();
            }
        }

        private static string GetFontText(Font font)
        {
            string result = string.Empty;

            if (font != null)
            {
                result = string.Format("{0}, {1}pt, {2}", font.Name, font.SizeInPoints.ToString(), font.Style.ToString());
            }

            return result;
        }

        #endregion Eventhandler

        #region Designer Code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBTargetsGroupEditorControl));
            this.mLabelControlTextBgColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditTextBgColor = new DevExpress.XtraEditors.ColorEdit();
            this.mSpinEditNumberOfTargetLines = new DevExpress.XtraEditors.SpinEdit();
            this.mLabelControlNumberOfTargetRows = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlTargetSelection = new DevExpress.XtraEditors.LabelControl();
            this.mSpinEditTargetLineHeight = new DevExpress.XtraEditors.SpinEdit();
            this.mLabelTargetLineHeight = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlTargetDisplayOrder = new DevExpress.XtraEditors.LabelControl();
            this.mRadioGroupTargetDisplayOrder = new DevExpress.XtraEditors.RadioGroup();
            this.mPictureBoxTargetDisplayOrder1 = new System.Windows.Forms.PictureBox();
            this.mPictureBoxTargetDisplayOrder2 = new System.Windows.Forms.PictureBox();
            this.mLabelControlNumberOfRollingShots = new DevExpress.XtraEditors.LabelControl();
            this.mRangesEditorTargetSelection = new Bravorio.Legacy.Common.IntegerValues.IntegerValuesEditor();
            this.mLabelControlShotsByGroup = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditShotsByGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditNumberOfShots = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditTargetSelectionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlTargetSelectionType = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlTargetsFullScreenMode = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditTargetsFullScreenMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlTextColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditTextColor = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlScoreFont = new DevExpress.XtraEditors.LabelControl();
            this.mButtonEditScoreFont = new DevExpress.XtraEditors.ButtonEdit();
            this.mLabelControlNameFont = new DevExpress.XtraEditors.LabelControl();
            this.mButtonEditNameFont = new DevExpress.XtraEditors.ButtonEdit();
            this.mFontDialog = new System.Windows.Forms.FontDialog();
            this.mCheckEditShowRank = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTextBgColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditNumberOfTargetLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditTargetLineHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupTargetDisplayOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetDisplayOrder1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetDisplayOrder2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRangesEditorTargetSelection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditShotsByGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfShots.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetSelectionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetsFullScreenMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditScoreFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditNameFont.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowRank.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelControlTextBgColor
            // 
            resources.ApplyResources(this.mLabelControlTextBgColor, "mLabelControlTextBgColor");
            this.mLabelControlTextBgColor.Name = "mLabelControlTextBgColor";
            // 
            // mColorEditTextBgColor
            // 
            resources.ApplyResources(this.mColorEditTextBgColor, "mColorEditTextBgColor");
            this.mColorEditTextBgColor.EnterMoveNextControl = true;
            this.mColorEditTextBgColor.Name = "mColorEditTextBgColor";
            this.mColorEditTextBgColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditTextBgColor.Properties.Buttons")))),});
            this.mColorEditTextBgColor.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditTextBgColor.Validated += new System.EventHandler(this.mColorEditTextBgColor_Validated);
            // 
            // mSpinEditNumberOfTargetLines
            // 
            resources.ApplyResources(this.mSpinEditNumberOfTargetLines, "mSpinEditNumberOfTargetLines");
            this.mSpinEditNumberOfTargetLines.EnterMoveNextControl = true;
            this.mSpinEditNumberOfTargetLines.Name = "mSpinEditNumberOfTargetLines";
            this.mSpinEditNumberOfTargetLines.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSpinEditNumberOfTargetLines.Properties.IsFloatValue = false;
            this.mSpinEditNumberOfTargetLines.Properties.Mask.EditMask = resources.GetString("mSpinEditNumberOfTargetLines.Properties.Mask.EditMask");
            this.mSpinEditNumberOfTargetLines.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mSpinEditNumberOfTargetLines.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mSpinEditNumberOfTargetLines.Validated += new System.EventHandler(this.mSpinEditNumberOfTargetLines_Validated);
            // 
            // mLabelControlNumberOfTargetRows
            // 
            resources.ApplyResources(this.mLabelControlNumberOfTargetRows, "mLabelControlNumberOfTargetRows");
            this.mLabelControlNumberOfTargetRows.Name = "mLabelControlNumberOfTargetRows";
            // 
            // mLabelControlTargetSelection
            // 
            resources.ApplyResources(this.mLabelControlTargetSelection, "mLabelControlTargetSelection");
            this.mLabelControlTargetSelection.Name = "mLabelControlTargetSelection";
            // 
            // mSpinEditTargetLineHeight
            // 
            resources.ApplyResources(this.mSpinEditTargetLineHeight, "mSpinEditTargetLineHeight");
            this.mSpinEditTargetLineHeight.EnterMoveNextControl = true;
            this.mSpinEditTargetLineHeight.Name = "mSpinEditTargetLineHeight";
            this.mSpinEditTargetLineHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSpinEditTargetLineHeight.Properties.IsFloatValue = false;
            this.mSpinEditTargetLineHeight.Properties.Mask.EditMask = resources.GetString("mSpinEditTargetLineHeight.Properties.Mask.EditMask");
            this.mSpinEditTargetLineHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mSpinEditTargetLineHeight.Validated += new System.EventHandler(this.mSpinEditTargetLineHeight_Validated);
            // 
            // mLabelTargetLineHeight
            // 
            resources.ApplyResources(this.mLabelTargetLineHeight, "mLabelTargetLineHeight");
            this.mLabelTargetLineHeight.Name = "mLabelTargetLineHeight";
            // 
            // mLabelControlTargetDisplayOrder
            // 
            resources.ApplyResources(this.mLabelControlTargetDisplayOrder, "mLabelControlTargetDisplayOrder");
            this.mLabelControlTargetDisplayOrder.Name = "mLabelControlTargetDisplayOrder";
            // 
            // mRadioGroupTargetDisplayOrder
            // 
            resources.ApplyResources(this.mRadioGroupTargetDisplayOrder, "mRadioGroupTargetDisplayOrder");
            this.mRadioGroupTargetDisplayOrder.Name = "mRadioGroupTargetDisplayOrder";
            this.mRadioGroupTargetDisplayOrder.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("mRadioGroupTargetDisplayOrder.Properties.Appearance.BackColor")));
            this.mRadioGroupTargetDisplayOrder.Properties.Appearance.Options.UseBackColor = true;
            this.mRadioGroupTargetDisplayOrder.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mRadioGroupTargetDisplayOrder.Properties.Columns = 2;
            this.mRadioGroupTargetDisplayOrder.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("mRadioGroupTargetDisplayOrder.Properties.Items"), resources.GetString("mRadioGroupTargetDisplayOrder.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("mRadioGroupTargetDisplayOrder.Properties.Items2"), resources.GetString("mRadioGroupTargetDisplayOrder.Properties.Items3"))});
            this.mRadioGroupTargetDisplayOrder.SelectedIndexChanged += new System.EventHandler(this.mRadioGroupTargetDisplayOrder_SelectedIndexChanged);
            // 
            // mPictureBoxTargetDisplayOrder1
            // 
            this.mPictureBoxTargetDisplayOrder1.Image = global::Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties.Resources.TargetOrderLeftToRight;
            resources.ApplyResources(this.mPictureBoxTargetDisplayOrder1, "mPictureBoxTargetDisplayOrder1");
            this.mPictureBoxTargetDisplayOrder1.Name = "mPictureBoxTargetDisplayOrder1";
            this.mPictureBoxTargetDisplayOrder1.TabStop = false;
            // 
            // mPictureBoxTargetDisplayOrder2
            // 
            this.mPictureBoxTargetDisplayOrder2.Image = global::Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties.Resources.TargetOrderTopToBottom;
            resources.ApplyResources(this.mPictureBoxTargetDisplayOrder2, "mPictureBoxTargetDisplayOrder2");
            this.mPictureBoxTargetDisplayOrder2.Name = "mPictureBoxTargetDisplayOrder2";
            this.mPictureBoxTargetDisplayOrder2.TabStop = false;
            // 
            // mLabelControlNumberOfRollingShots
            // 
            resources.ApplyResources(this.mLabelControlNumberOfRollingShots, "mLabelControlNumberOfRollingShots");
            this.mLabelControlNumberOfRollingShots.Name = "mLabelControlNumberOfRollingShots";
            // 
            // mRangesEditorTargetSelection
            // 
            this.mRangesEditorTargetSelection.EnableZero = false;
            this.mRangesEditorTargetSelection.EnterMoveNextControl = true;
            resources.ApplyResources(this.mRangesEditorTargetSelection, "mRangesEditorTargetSelection");
            this.mRangesEditorTargetSelection.Name = "mRangesEditorTargetSelection";
            this.mRangesEditorTargetSelection.Properties.Name = "fProperties";
            this.mRangesEditorTargetSelection.Validated += new System.EventHandler(this.mRangesEditorTargetSelection_Validated);
            // 
            // mLabelControlShotsByGroup
            // 
            resources.ApplyResources(this.mLabelControlShotsByGroup, "mLabelControlShotsByGroup");
            this.mLabelControlShotsByGroup.Name = "mLabelControlShotsByGroup";
            // 
            // mComboBoxEditShotsByGroup
            // 
            this.mComboBoxEditShotsByGroup.EnterMoveNextControl = true;
            resources.ApplyResources(this.mComboBoxEditShotsByGroup, "mComboBoxEditShotsByGroup");
            this.mComboBoxEditShotsByGroup.Name = "mComboBoxEditShotsByGroup";
            this.mComboBoxEditShotsByGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditShotsByGroup.Properties.Buttons"))))});
            this.mComboBoxEditShotsByGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditShotsByGroup.Validated += new System.EventHandler(this.mComboBoxEdit_EditValueChanged);
            // 
            // mComboBoxEditNumberOfShots
            // 
            this.mComboBoxEditNumberOfShots.EnterMoveNextControl = true;
            resources.ApplyResources(this.mComboBoxEditNumberOfShots, "mComboBoxEditNumberOfShots");
            this.mComboBoxEditNumberOfShots.Name = "mComboBoxEditNumberOfShots";
            this.mComboBoxEditNumberOfShots.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditNumberOfShots.Properties.Buttons"))))});
            this.mComboBoxEditNumberOfShots.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditNumberOfShots.Validated += new System.EventHandler(this.mComboBoxEdit_EditValueChanged);
            // 
            // mComboBoxEditTargetSelectionType
            // 
            this.mComboBoxEditTargetSelectionType.EnterMoveNextControl = true;
            resources.ApplyResources(this.mComboBoxEditTargetSelectionType, "mComboBoxEditTargetSelectionType");
            this.mComboBoxEditTargetSelectionType.Name = "mComboBoxEditTargetSelectionType";
            this.mComboBoxEditTargetSelectionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditTargetSelectionType.Properties.Buttons"))))});
            this.mComboBoxEditTargetSelectionType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditTargetSelectionType.Validated += new System.EventHandler(this.mComboBoxEdit_EditValueChanged);
            // 
            // mLabelControlTargetSelectionType
            // 
            resources.ApplyResources(this.mLabelControlTargetSelectionType, "mLabelControlTargetSelectionType");
            this.mLabelControlTargetSelectionType.Name = "mLabelControlTargetSelectionType";
            // 
            // mLabelControlTargetsFullScreenMode
            // 
            resources.ApplyResources(this.mLabelControlTargetsFullScreenMode, "mLabelControlTargetsFullScreenMode");
            this.mLabelControlTargetsFullScreenMode.Name = "mLabelControlTargetsFullScreenMode";
            // 
            // mComboBoxEditTargetsFullScreenMode
            // 
            this.mComboBoxEditTargetsFullScreenMode.EnterMoveNextControl = true;
            resources.ApplyResources(this.mComboBoxEditTargetsFullScreenMode, "mComboBoxEditTargetsFullScreenMode");
            this.mComboBoxEditTargetsFullScreenMode.Name = "mComboBoxEditTargetsFullScreenMode";
            this.mComboBoxEditTargetsFullScreenMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditTargetsFullScreenMode.Properties.Buttons"))))});
            this.mComboBoxEditTargetsFullScreenMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditTargetsFullScreenMode.Validated += new System.EventHandler(this.mComboBoxEdit_EditValueChanged);
            // 
            // mLabelControlTextColor
            // 
            resources.ApplyResources(this.mLabelControlTextColor, "mLabelControlTextColor");
            this.mLabelControlTextColor.Name = "mLabelControlTextColor";
            // 
            // mColorEditTextColor
            // 
            resources.ApplyResources(this.mColorEditTextColor, "mColorEditTextColor");
            this.mColorEditTextColor.EnterMoveNextControl = true;
            this.mColorEditTextColor.Name = "mColorEditTextColor";
            this.mColorEditTextColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditTextColor.Properties.Buttons"))))});
            this.mColorEditTextColor.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditTextColor.Validated += new System.EventHandler(this.mColorEditTextColor_Validated);
            // 
            // mLabelControlScoreFont
            // 
            resources.ApplyResources(this.mLabelControlScoreFont, "mLabelControlScoreFont");
            this.mLabelControlScoreFont.Name = "mLabelControlScoreFont";
            // 
            // mButtonEditScoreFont
            // 
            resources.ApplyResources(this.mButtonEditScoreFont, "mButtonEditScoreFont");
            this.mButtonEditScoreFont.Name = "mButtonEditScoreFont";
            this.mButtonEditScoreFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mButtonEditScoreFont.Properties.ReadOnly = true;
            this.mButtonEditScoreFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mButtonEditNameFont_ButtonClick);
            this.mButtonEditScoreFont.EditValueChanged += new System.EventHandler(this.mButtonEditScoreFont_EditValueChanged);
            // 
            // mLabelControlNameFont
            // 
            resources.ApplyResources(this.mLabelControlNameFont, "mLabelControlNameFont");
            this.mLabelControlNameFont.Name = "mLabelControlNameFont";
            // 
            // mButtonEditNameFont
            // 
            resources.ApplyResources(this.mButtonEditNameFont, "mButtonEditNameFont");
            this.mButtonEditNameFont.Name = "mButtonEditNameFont";
            this.mButtonEditNameFont.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mButtonEditNameFont.Properties.ReadOnly = true;
            this.mButtonEditNameFont.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mButtonEditNameFont_ButtonClick);
            this.mButtonEditNameFont.EditValueChanged += new System.EventHandler(this.mButtonEditNameFont_EditValueChanged);
            // 
            // mCheckEditShowRank
            // 
            resources.ApplyResources(this.mCheckEditShowRank, "mCheckEditShowRank");
            this.mCheckEditShowRank.Name = "mCheckEditShowRank";
            this.mCheckEditShowRank.Properties.Caption = resources.GetString("mCheckEditShowRank.Properties.Caption");
            this.mCheckEditShowRank.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mCheckEditShowRank.Properties.GlyphAlignment")));
            this.mCheckEditShowRank.CheckedChanged += new System.EventHandler(this.mCheckEditShowRank_CheckedChanged);
            // 
            // SBTargetsGroupEditorControl
            // 
            this.Controls.Add(this.mCheckEditShowRank);
            this.Controls.Add(this.mLabelControlNameFont);
            this.Controls.Add(this.mButtonEditNameFont);
            this.Controls.Add(this.mLabelControlScoreFont);
            this.Controls.Add(this.mButtonEditScoreFont);
            this.Controls.Add(this.mColorEditTextColor);
            this.Controls.Add(this.mLabelControlTextColor);
            this.Controls.Add(this.mComboBoxEditTargetsFullScreenMode);
            this.Controls.Add(this.mLabelControlTargetsFullScreenMode);
            this.Controls.Add(this.mLabelControlTargetSelectionType);
            this.Controls.Add(this.mComboBoxEditTargetSelectionType);
            this.Controls.Add(this.mComboBoxEditNumberOfShots);
            this.Controls.Add(this.mLabelControlTargetSelection);
            this.Controls.Add(this.mRangesEditorTargetSelection);
            this.Controls.Add(this.mLabelControlShotsByGroup);
            this.Controls.Add(this.mComboBoxEditShotsByGroup);
            this.Controls.Add(this.mLabelControlNumberOfRollingShots);
            this.Controls.Add(this.mPictureBoxTargetDisplayOrder2);
            this.Controls.Add(this.mPictureBoxTargetDisplayOrder1);
            this.Controls.Add(this.mRadioGroupTargetDisplayOrder);
            this.Controls.Add(this.mLabelControlTargetDisplayOrder);
            this.Controls.Add(this.mSpinEditTargetLineHeight);
            this.Controls.Add(this.mLabelTargetLineHeight);
            this.Controls.Add(this.mLabelControlNumberOfTargetRows);
            this.Controls.Add(this.mSpinEditNumberOfTargetLines);
            this.Controls.Add(this.mLabelControlTextBgColor);
            this.Controls.Add(this.mColorEditTextBgColor);
            this.Name = "SBTargetsGroupEditorControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTextBgColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditNumberOfTargetLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditTargetLineHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRadioGroupTargetDisplayOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetDisplayOrder1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxTargetDisplayOrder2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRangesEditorTargetSelection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditShotsByGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfShots.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetSelectionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetsFullScreenMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditScoreFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonEditNameFont.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowRank.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        #endregion Designer Code

        #region Private fields

        #region Generated Controls

        private DevExpress.XtraEditors.LabelControl mLabelControlTextBgColor;
        private DevExpress.XtraEditors.ColorEdit mColorEditTextBgColor;
        private DevExpress.XtraEditors.SpinEdit mSpinEditNumberOfTargetLines;
        private DevExpress.XtraEditors.LabelControl mLabelControlNumberOfTargetRows;
        private DevExpress.XtraEditors.LabelControl mLabelControlTargetSelection;
        private DevExpress.XtraEditors.SpinEdit mSpinEditTargetLineHeight;
        private DevExpress.XtraEditors.LabelControl mLabelTargetLineHeight;
        private DevExpress.XtraEditors.LabelControl mLabelControlTargetDisplayOrder;
        private DevExpress.XtraEditors.RadioGroup mRadioGroupTargetDisplayOrder;
        private System.Windows.Forms.PictureBox mPictureBoxTargetDisplayOrder1;
        private System.Windows.Forms.PictureBox mPictureBoxTargetDisplayOrder2;
        private DevExpress.XtraEditors.LabelControl mLabelControlNumberOfRollingShots;
        private IntegerValuesEditor mRangesEditorTargetSelection;
        private DevExpress.XtraEditors.LabelControl mLabelControlShotsByGroup;

        private System.Windows.Forms.FontDialog mFontDialog;

        private ComboBoxEdit mComboBoxEditShotsByGroup;
        private ComboBoxEdit mComboBoxEditNumberOfShots;

        #endregion Generated Controls

        private bool mIsInitializing = false;
        private ComboBoxEdit mComboBoxEditTargetSelectionType;
        private LabelControl mLabelControlTargetSelectionType;
        private LabelControl mLabelControlTargetsFullScreenMode;
        private ComboBoxEdit mComboBoxEditTargetsFullScreenMode;
        private LabelControl mLabelControlTextColor;
        private ColorEdit mColorEditTextColor;
        private LabelControl mLabelControlScoreFont;
        private ButtonEdit mButtonEditScoreFont;
        private LabelControl mLabelControlNameFont;
        private ButtonEdit mButtonEditNameFont;
        private System.ComponentModel.IContainer components;
        private CheckEdit mCheckEditShowRank;

        #endregion Private fields
    }
}
