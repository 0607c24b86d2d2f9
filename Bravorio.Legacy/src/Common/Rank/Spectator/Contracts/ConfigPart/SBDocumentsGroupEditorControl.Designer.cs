namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Bravorio.Legacy.Common.Helper;
	using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
	using DevExpress.XtraEditors;

	public class SBDocumentsGroupEditorControl : BaseEditorControl
	{
        private bool mIsInitializing;
        #region Needed Components

		private IContainer components;
		private LabelControl mLabelControlInterval;
		private LabelControl mLabelControlNumberOfFixedRows;
		private LabelControl mLabelControlRowSeparatorHeight;
        private LabelControl mLabelControlShootOffBgColor;
		private ColorEdit mColorEditShootOffBgColor;
        private LabelControl mLabelControlDuellShooter1;
		private ColorEdit mColorEditDuellShooter1;
        private ColorEdit mColorEditDuellShooter2;
        private LabelControl mLabelControlDuellShooter2;
        private ComboBoxEdit mComboBoxEditDifferenceToPreviousShooter;
		private LabelControl mLabelControlEnableDifferenceToPreviousShooter;
        private LabelControl mLabelControlAverage;
        private LabelControl mLabelControlForecast;
        private GroupControl mGroupControlColumns;
		private LabelControl mLabelControlFinalTotal;
        private LabelControl mLabelControlRemarks;
        private LabelControl mLabelControlQualificationTotal;
		private ComboBoxEdit mComboBoxEditFinalTotal;
        private ComboBoxEdit mComboBoxEditRemarks;
        private ComboBoxEdit mComboBoxEditQualificationTotal;
        private ComboBoxEdit mComboBoxEditScoreForecast;
		private ComboBoxEdit mComboBoxEditAverage;
        private ComboBoxEdit mComboBoxEditMakeScoreBoardFlat;
        private LabelControl mLabelControlMakeScoreBoardFlat;
        private ComboBoxEdit mComboBoxEditNumberOfFixedRows;
        private ComboBoxEdit mComboBoxEditNation;
        private LabelControl mLabelControlNation;
		private ComboBoxEdit mComboBoxEditStartNumber;
        private ComboBoxEdit mComboBoxEditTargetNumber;
		private ComboBoxEdit mComboBoxEditRelay;
        private LabelControl mLabelControlStartNumber;
		private LabelControl mLabelControlRelay;
		private LabelControl mLabelControlTargetNumber;
		private ComboBoxEdit mComboBoxEditFlag;
        private LabelControl mLabelControlFlag;
        private LabelControl mLabelControlScrollMode;
        private ComboBoxEdit mComboBoxEditScrollMode;
        private SpinEdit mSpinEditRowSeparatorHeight;
        private SpinEdit mSpinEditInterval;
        private LabelControl mLabelControlNumberOfVisibleSeries;
        private ComboBoxEdit mComboBoxEditNumberOfVisibleSeries;
        private ComboBoxEdit mComboBoxEditPointsBehindLeader;
		private LabelControl mLabelControlPointsBehindLeader;
        private ComboBoxEdit mComboBoxEditTotal;
        private LabelControl mLabelControlTotal;
        private ComboBoxEdit mComboBoxEditLostScore;
        private LabelControl mLabelControlLostScore;
        private ComboBoxEdit mComboBoxEditNumberOfVisibleStages;
        private LabelControl mLabelControlNumberOfVisibleStages;
        private LabelControl mLabelControlRuledOutBackground;
        private ColorEdit mColorEditRuledOutBgColor;
        private CheckBox mCheckBoxShowTeamDetails;
        private CheckBox mCheckBoxShowTeamIndividualResults;
        private CheckBox mCheckBoxShowShooterGroupsInTeam;

        #endregion

		public SBDocumentsGroupEditorControl() : base()
		{
            InitializeComponent();
			mCaption = "ScoreBoardDocuments";
            Initialize();
		}

		public SBDocumentsGroupEditorControl(string caption, Icon icon) : this()
		{
			mCaption = caption;
			mIcon = icon;
		}

		private void Initialize()
		{
		    var valueAuto = typeof (ScoreBoardConstants.SettingValueOffOnAuto);
            var colAverage = Enum.GetValues(valueAuto);
            mComboBoxEditAverage.Properties.Items.AddRange(colAverage);

            var colScoreForecast = Enum.GetValues(valueAuto);
            mComboBoxEditScoreForecast.Properties.Items.AddRange(colScoreForecast);

		    var colRemarks = Enum.GetValues(valueAuto);
            mComboBoxEditRemarks.Properties.Items.AddRange(colRemarks);

            var colRelay = Enum.GetValues(valueAuto);
            mComboBoxEditRelay.Properties.Items.AddRange(colRelay);

            var colTargetNumber = Enum.GetValues(valueAuto);
            mComboBoxEditTargetNumber.Properties.Items.AddRange(colTargetNumber);

            var colStartNumber = Enum.GetValues(valueAuto);
            mComboBoxEditStartNumber.Properties.Items.AddRange(colStartNumber);

            var colNation = Enum.GetValues(valueAuto);
            mComboBoxEditNation.Properties.Items.AddRange(colNation);

            var colFlag = Enum.GetValues(valueAuto);
            mComboBoxEditFlag.Properties.Items.AddRange(colFlag);

            var colFinalTotal = Enum.GetValues(valueAuto);
            mComboBoxEditFinalTotal.Properties.Items.AddRange(colFinalTotal);

            var colQualificationTotal = Enum.GetValues(valueAuto);
            mComboBoxEditQualificationTotal.Properties.Items.AddRange(colQualificationTotal);

            var colTotal = Enum.GetValues(valueAuto);
            mComboBoxEditTotal.Properties.Items.AddRange(colTotal);

            var colDifferenceToPrevShooter = Enum.GetValues(valueAuto);
            mComboBoxEditDifferenceToPreviousShooter.Properties.Items.AddRange(colDifferenceToPrevShooter);

            var colPointsBehindLeader = Enum.GetValues(valueAuto);
            mComboBoxEditPointsBehindLeader.Properties.Items.AddRange(colPointsBehindLeader);

            var colLostScore = Enum.GetValues(valueAuto);
            mComboBoxEditLostScore.Properties.Items.AddRange(colLostScore);

            var colMakeScoreBoardFlat = Enum.GetValues(valueAuto);
            mComboBoxEditMakeScoreBoardFlat.Properties.Items.AddRange(colMakeScoreBoardFlat);

            var numbersValues =
                ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>.GetWrappedEnumValueList(
                    new RemoveLeadingUnderlineProvider());
            mComboBoxEditNumberOfFixedRows.Properties.Items.AddRange(numbersValues);
            mComboBoxEditNumberOfVisibleSeries.Properties.Items.AddRange(numbersValues);
            mComboBoxEditNumberOfVisibleStages.Properties.Items.AddRange(numbersValues);

            var scrollMode = Enum.GetValues(typeof(ScoreBoardConstants.SettingScrollMode));
            mComboBoxEditScrollMode.Properties.Items.AddRange(scrollMode);
        }

        private void UpdateView()
        {
            var cfg = (SimpleSBDocumentsConfigGroup) mEditValue;

            // Spalten
            mComboBoxEditAverage.EditValue = cfg.ShowHideAverage;
            mComboBoxEditScoreForecast.EditValue = cfg.ShowHideScoreForecast;
            mComboBoxEditRemarks.EditValue = cfg.ShowHideRankingRemarks;
            mComboBoxEditRelay.EditValue = cfg.ShowHideRelay;
            mComboBoxEditTargetNumber.EditValue = cfg.ShowHideTargetNumber;
            mComboBoxEditStartNumber.EditValue = cfg.ShowHideStartNumber;
            mComboBoxEditNation.EditValue = cfg.ShowHideNation;
            mComboBoxEditFlag.EditValue = cfg.ShowHideFlag;
            mComboBoxEditFinalTotal.EditValue = cfg.ShowHideFinalTotal;
            mComboBoxEditQualificationTotal.EditValue = cfg.ShowHideQualiTotal;
            mComboBoxEditTotal.EditValue = cfg.ShowHideTotal;
            mComboBoxEditDifferenceToPreviousShooter.EditValue = cfg.ShowHideScoreBehindPrevious;
            mComboBoxEditPointsBehindLeader.EditValue = cfg.ShowHideScoreBehindLeader;
            mComboBoxEditLostScore.EditValue = cfg.ShowHideLostScore;
            mComboBoxEditNumberOfVisibleSeries.EditValue = new ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>(cfg.NumberOfVisibleSeries);
            mComboBoxEditNumberOfVisibleStages.EditValue = new ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>(cfg.NumberOfVisibleStages);

            mComboBoxEditMakeScoreBoardFlat.EditValue = cfg.FlatScoreBoard;
            mComboBoxEditNumberOfFixedRows.SelectedIndex = (int)cfg.NumberOfFixedRows;
		    mComboBoxEditScrollMode.EditValue = cfg.ScrollMode;
		    mSpinEditInterval.Value = (decimal)cfg.ScrollInterval;
		    mSpinEditRowSeparatorHeight.Value = cfg.RowSeparatorHeight;
		    mColorEditShootOffBgColor.Color = cfg.ShootOffBackgroundColor;
            mColorEditRuledOutBgColor.Color = cfg.RuledOutBackgroundColor;
		    mColorEditDuellShooter1.Color = cfg.DuellShooter1BackgroundColor;
            mColorEditDuellShooter2.Color = cfg.DuellShooter2BackgroundColor;

            mCheckBoxShowTeamDetails.Checked = cfg.ShowHideTeamDetails;
            mCheckBoxShowTeamIndividualResults.Checked = cfg.ShowTeamIndividualResults;
            mCheckBoxShowShooterGroupsInTeam.Checked = cfg.ShowShooterGroupInTeamRanklist;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            mIsInitializing = true;
            UpdateView();
            mIsInitializing = false;
        }

        private void mComboBoxEdit_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                if (sender == mComboBoxEditAverage)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideAverage = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditAverage.EditValue;
                }
                else if (sender == mComboBoxEditScoreForecast)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideScoreForecast = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditScoreForecast.EditValue;
                }
                else if (sender == mComboBoxEditRemarks)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideRankingRemarks = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditRemarks.EditValue;
                }
                else if (sender == mComboBoxEditRelay)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideRelay = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditRelay.EditValue;
                }
                else if (sender == mComboBoxEditTargetNumber)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideTargetNumber = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditTargetNumber.EditValue;
                }
                else if (sender == mComboBoxEditStartNumber)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideStartNumber = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditStartNumber.EditValue;
                }
                else if (sender == mComboBoxEditNation)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideNation = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditNation.EditValue;
                }
                else if (sender == mComboBoxEditFlag)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideFlag = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditFlag.EditValue;
                }
                else if (sender == mComboBoxEditFinalTotal)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideFinalTotal = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditFinalTotal.EditValue;
                }
                else if (sender == mComboBoxEditQualificationTotal)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideQualiTotal = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditQualificationTotal.EditValue;
                }
                else if (sender == mComboBoxEditTotal)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideTotal = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditTotal.EditValue;
                }
                else if (sender == mComboBoxEditDifferenceToPreviousShooter)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideScoreBehindPrevious = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditDifferenceToPreviousShooter.EditValue;
                }
                else if (sender == mComboBoxEditPointsBehindLeader)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideScoreBehindLeader = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditPointsBehindLeader.EditValue;
                }
                else if (sender == mComboBoxEditLostScore)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideLostScore = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditLostScore.EditValue;
                }
                else if (sender == mComboBoxEditNumberOfVisibleSeries)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).NumberOfVisibleSeries = ((ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>)mComboBoxEditNumberOfVisibleSeries.EditValue).Value;
                }
                else if (sender == mComboBoxEditNumberOfVisibleStages)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).NumberOfVisibleStages = ((ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>)mComboBoxEditNumberOfVisibleStages.EditValue).Value;
                }
                else if (sender == mComboBoxEditScrollMode)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).ScrollMode = (ScoreBoardConstants.SettingScrollMode)mComboBoxEditScrollMode.EditValue;
                }
                else if (sender == mComboBoxEditMakeScoreBoardFlat)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).FlatScoreBoard = (ScoreBoardConstants.SettingValueOffOnAuto)mComboBoxEditMakeScoreBoardFlat.EditValue;
                }
                else if (sender == mComboBoxEditNumberOfFixedRows)
                {
                    ((SimpleSBDocumentsConfigGroup)mEditValue).NumberOfFixedRows = ((ObjectWrapper<ScoreBoardConstants.SettingValuesOffNumbersAuto>)mComboBoxEditNumberOfFixedRows.EditValue).Value;
                }
                OnValuesChanged();
            }
        }

        private void mSpinEditInterval_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).ScrollInterval = (float) mSpinEditInterval.Value;
                OnValuesChanged();
            }
        }

        private void mSpinEditRowSeparatorHeight_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).RowSeparatorHeight = (uint)mSpinEditRowSeparatorHeight.Value;
                OnValuesChanged();
            }
        }

        private void mColorEditShootOffBgColor_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup) mEditValue).ShootOffBackgroundColor = mColorEditShootOffBgColor.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditRuledOutBgColor_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).RuledOutBackgroundColor = mColorEditRuledOutBgColor.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditDuellShooter1_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup) mEditValue).DuellShooter1BackgroundColor =
                    mColorEditDuellShooter1.Color;
                OnValuesChanged();
            }
        }

        private void mColorEditDuellShooter2_Validated(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).DuellShooter2BackgroundColor = mColorEditDuellShooter2.Color;
                OnValuesChanged();
            }
        }

        private void mCheckBoxShowTeamDetails_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).ShowHideTeamDetails = mCheckBoxShowTeamDetails.Checked;
                OnValuesChanged();
            }
        }

        private void mCheckBoxShowTeamIndividualResults_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).ShowTeamIndividualResults = mCheckBoxShowTeamIndividualResults.Checked;
                OnValuesChanged();
            }
        }

        private void mCheckBoxShowShooterGroupsInTeam_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!mIsInitializing)
            {
                ((SimpleSBDocumentsConfigGroup)mEditValue).ShowShooterGroupInTeamRanklist = mCheckBoxShowShooterGroupsInTeam.Checked;
                OnValuesChanged();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SBDocumentsGroupEditorControl));
            this.mLabelControlInterval = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlNumberOfFixedRows = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlRowSeparatorHeight = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlShootOffBgColor = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditShootOffBgColor = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlDuellShooter1 = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditDuellShooter1 = new DevExpress.XtraEditors.ColorEdit();
            this.mColorEditDuellShooter2 = new DevExpress.XtraEditors.ColorEdit();
            this.mLabelControlDuellShooter2 = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditDifferenceToPreviousShooter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlEnableDifferenceToPreviousShooter = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlAverage = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlForecast = new DevExpress.XtraEditors.LabelControl();
            this.mGroupControlColumns = new DevExpress.XtraEditors.GroupControl();
            this.mComboBoxEditNumberOfVisibleStages = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlNumberOfVisibleStages = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditLostScore = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlLostScore = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditTotal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlTotal = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditPointsBehindLeader = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlPointsBehindLeader = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditNumberOfVisibleSeries = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlNumberOfVisibleSeries = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlFlag = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditFlag = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditNation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlNation = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditStartNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditTargetNumber = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditRelay = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlStartNumber = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlRelay = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlTargetNumber = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditFinalTotal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditRemarks = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditQualificationTotal = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditScoreForecast = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mComboBoxEditAverage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlFinalTotal = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlRemarks = new DevExpress.XtraEditors.LabelControl();
            this.mLabelControlQualificationTotal = new DevExpress.XtraEditors.LabelControl();
            this.mCheckBoxShowTeamDetails = new System.Windows.Forms.CheckBox();
            this.mComboBoxEditMakeScoreBoardFlat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlMakeScoreBoardFlat = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditNumberOfFixedRows = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mLabelControlScrollMode = new DevExpress.XtraEditors.LabelControl();
            this.mComboBoxEditScrollMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.mSpinEditRowSeparatorHeight = new DevExpress.XtraEditors.SpinEdit();
            this.mSpinEditInterval = new DevExpress.XtraEditors.SpinEdit();
            this.mLabelControlRuledOutBackground = new DevExpress.XtraEditors.LabelControl();
            this.mColorEditRuledOutBgColor = new DevExpress.XtraEditors.ColorEdit();
            this.mCheckBoxShowTeamIndividualResults = new System.Windows.Forms.CheckBox();
            this.mCheckBoxShowShooterGroupsInTeam = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditShootOffBgColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDuellShooter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDuellShooter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditDifferenceToPreviousShooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupControlColumns)).BeginInit();
            this.mGroupControlColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfVisibleStages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditLostScore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditPointsBehindLeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfVisibleSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditFlag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditStartNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditRelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditFinalTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditQualificationTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditScoreForecast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditAverage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMakeScoreBoardFlat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfFixedRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditScrollMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditRowSeparatorHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditRuledOutBgColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mLabelControlInterval
            // 
            resources.ApplyResources(this.mLabelControlInterval, "mLabelControlInterval");
            this.mLabelControlInterval.Name = "mLabelControlInterval";
            // 
            // mLabelControlNumberOfFixedRows
            // 
            resources.ApplyResources(this.mLabelControlNumberOfFixedRows, "mLabelControlNumberOfFixedRows");
            this.mLabelControlNumberOfFixedRows.Name = "mLabelControlNumberOfFixedRows";
            // 
            // mLabelControlRowSeparatorHeight
            // 
            resources.ApplyResources(this.mLabelControlRowSeparatorHeight, "mLabelControlRowSeparatorHeight");
            this.mLabelControlRowSeparatorHeight.Name = "mLabelControlRowSeparatorHeight";
            // 
            // mLabelControlShootOffBgColor
            // 
            resources.ApplyResources(this.mLabelControlShootOffBgColor, "mLabelControlShootOffBgColor");
            this.mLabelControlShootOffBgColor.Name = "mLabelControlShootOffBgColor";
            // 
            // mColorEditShootOffBgColor
            // 
            resources.ApplyResources(this.mColorEditShootOffBgColor, "mColorEditShootOffBgColor");
            this.mColorEditShootOffBgColor.EnterMoveNextControl = true;
            this.mColorEditShootOffBgColor.Name = "mColorEditShootOffBgColor";
            this.mColorEditShootOffBgColor.Properties.AccessibleDescription = resources.GetString("mColorEditShootOffBgColor.Properties.AccessibleDescription");
            this.mColorEditShootOffBgColor.Properties.AccessibleName = resources.GetString("mColorEditShootOffBgColor.Properties.AccessibleName");
            this.mColorEditShootOffBgColor.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.AutoHeight")));
            this.mColorEditShootOffBgColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditShootOffBgColor.Properties.Buttons"))))});
            this.mColorEditShootOffBgColor.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditShootOffBgColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.AutoComplete")));
            this.mColorEditShootOffBgColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.BeepOnError")));
            this.mColorEditShootOffBgColor.Properties.Mask.EditMask = resources.GetString("mColorEditShootOffBgColor.Properties.Mask.EditMask");
            this.mColorEditShootOffBgColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditShootOffBgColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.MaskType")));
            this.mColorEditShootOffBgColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.PlaceHolder")));
            this.mColorEditShootOffBgColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.SaveLiteral")));
            this.mColorEditShootOffBgColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditShootOffBgColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditShootOffBgColor.Properties.NullValuePrompt = resources.GetString("mColorEditShootOffBgColor.Properties.NullValuePrompt");
            this.mColorEditShootOffBgColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditShootOffBgColor.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditShootOffBgColor.Validated += new System.EventHandler(this.mColorEditShootOffBgColor_Validated);
            // 
            // mLabelControlDuellShooter1
            // 
            resources.ApplyResources(this.mLabelControlDuellShooter1, "mLabelControlDuellShooter1");
            this.mLabelControlDuellShooter1.Name = "mLabelControlDuellShooter1";
            // 
            // mColorEditDuellShooter1
            // 
            resources.ApplyResources(this.mColorEditDuellShooter1, "mColorEditDuellShooter1");
            this.mColorEditDuellShooter1.EnterMoveNextControl = true;
            this.mColorEditDuellShooter1.Name = "mColorEditDuellShooter1";
            this.mColorEditDuellShooter1.Properties.AccessibleDescription = resources.GetString("mColorEditDuellShooter1.Properties.AccessibleDescription");
            this.mColorEditDuellShooter1.Properties.AccessibleName = resources.GetString("mColorEditDuellShooter1.Properties.AccessibleName");
            this.mColorEditDuellShooter1.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.AutoHeight")));
            this.mColorEditDuellShooter1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditDuellShooter1.Properties.Buttons"))))});
            this.mColorEditDuellShooter1.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditDuellShooter1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.AutoComplete")));
            this.mColorEditDuellShooter1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.BeepOnError")));
            this.mColorEditDuellShooter1.Properties.Mask.EditMask = resources.GetString("mColorEditDuellShooter1.Properties.Mask.EditMask");
            this.mColorEditDuellShooter1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditDuellShooter1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.MaskType")));
            this.mColorEditDuellShooter1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.PlaceHolder")));
            this.mColorEditDuellShooter1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.SaveLiteral")));
            this.mColorEditDuellShooter1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditDuellShooter1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditDuellShooter1.Properties.NullValuePrompt = resources.GetString("mColorEditDuellShooter1.Properties.NullValuePrompt");
            this.mColorEditDuellShooter1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditDuellShooter1.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditDuellShooter1.Validated += new System.EventHandler(this.mColorEditDuellShooter1_Validated);
            // 
            // mColorEditDuellShooter2
            // 
            resources.ApplyResources(this.mColorEditDuellShooter2, "mColorEditDuellShooter2");
            this.mColorEditDuellShooter2.EnterMoveNextControl = true;
            this.mColorEditDuellShooter2.Name = "mColorEditDuellShooter2";
            this.mColorEditDuellShooter2.Properties.AccessibleDescription = resources.GetString("mColorEditDuellShooter2.Properties.AccessibleDescription");
            this.mColorEditDuellShooter2.Properties.AccessibleName = resources.GetString("mColorEditDuellShooter2.Properties.AccessibleName");
            this.mColorEditDuellShooter2.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.AutoHeight")));
            this.mColorEditDuellShooter2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditDuellShooter2.Properties.Buttons"))))});
            this.mColorEditDuellShooter2.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditDuellShooter2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.AutoComplete")));
            this.mColorEditDuellShooter2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.BeepOnError")));
            this.mColorEditDuellShooter2.Properties.Mask.EditMask = resources.GetString("mColorEditDuellShooter2.Properties.Mask.EditMask");
            this.mColorEditDuellShooter2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditDuellShooter2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.MaskType")));
            this.mColorEditDuellShooter2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.PlaceHolder")));
            this.mColorEditDuellShooter2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.SaveLiteral")));
            this.mColorEditDuellShooter2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditDuellShooter2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditDuellShooter2.Properties.NullValuePrompt = resources.GetString("mColorEditDuellShooter2.Properties.NullValuePrompt");
            this.mColorEditDuellShooter2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditDuellShooter2.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditDuellShooter2.Validated += new System.EventHandler(this.mColorEditDuellShooter2_Validated);
            // 
            // mLabelControlDuellShooter2
            // 
            resources.ApplyResources(this.mLabelControlDuellShooter2, "mLabelControlDuellShooter2");
            this.mLabelControlDuellShooter2.Name = "mLabelControlDuellShooter2";
            // 
            // mComboBoxEditDifferenceToPreviousShooter
            // 
            resources.ApplyResources(this.mComboBoxEditDifferenceToPreviousShooter, "mComboBoxEditDifferenceToPreviousShooter");
            this.mComboBoxEditDifferenceToPreviousShooter.EnterMoveNextControl = true;
            this.mComboBoxEditDifferenceToPreviousShooter.Name = "mComboBoxEditDifferenceToPreviousShooter";
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.AccessibleDescription = resources.GetString("mComboBoxEditDifferenceToPreviousShooter.Properties.AccessibleDescription");
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.AccessibleName = resources.GetString("mComboBoxEditDifferenceToPreviousShooter.Properties.AccessibleName");
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditDifferenceToPreviousShooter.Properties.AutoHeight")));
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditDifferenceToPreviousShooter.Properties.Buttons"))))});
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.NullValuePrompt = resources.GetString("mComboBoxEditDifferenceToPreviousShooter.Properties.NullValuePrompt");
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditDifferenceToPreviousShooter.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditDifferenceToPreviousShooter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditDifferenceToPreviousShooter.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlEnableDifferenceToPreviousShooter
            // 
            resources.ApplyResources(this.mLabelControlEnableDifferenceToPreviousShooter, "mLabelControlEnableDifferenceToPreviousShooter");
            this.mLabelControlEnableDifferenceToPreviousShooter.Name = "mLabelControlEnableDifferenceToPreviousShooter";
            // 
            // mLabelControlAverage
            // 
            resources.ApplyResources(this.mLabelControlAverage, "mLabelControlAverage");
            this.mLabelControlAverage.Name = "mLabelControlAverage";
            // 
            // mLabelControlForecast
            // 
            resources.ApplyResources(this.mLabelControlForecast, "mLabelControlForecast");
            this.mLabelControlForecast.Name = "mLabelControlForecast";
            // 
            // mGroupControlColumns
            // 
            resources.ApplyResources(this.mGroupControlColumns, "mGroupControlColumns");
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditNumberOfVisibleStages);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlNumberOfVisibleStages);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditLostScore);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlLostScore);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditTotal);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlTotal);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditPointsBehindLeader);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlPointsBehindLeader);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditNumberOfVisibleSeries);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlNumberOfVisibleSeries);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlFlag);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditFlag);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditNation);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlNation);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditStartNumber);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditTargetNumber);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditRelay);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlStartNumber);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlRelay);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlTargetNumber);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditFinalTotal);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditRemarks);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditQualificationTotal);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditScoreForecast);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditAverage);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlFinalTotal);
            this.mGroupControlColumns.Controls.Add(this.mComboBoxEditDifferenceToPreviousShooter);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlEnableDifferenceToPreviousShooter);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlRemarks);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlQualificationTotal);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlAverage);
            this.mGroupControlColumns.Controls.Add(this.mLabelControlForecast);
            this.mGroupControlColumns.Name = "mGroupControlColumns";
            // 
            // mComboBoxEditNumberOfVisibleStages
            // 
            resources.ApplyResources(this.mComboBoxEditNumberOfVisibleStages, "mComboBoxEditNumberOfVisibleStages");
            this.mComboBoxEditNumberOfVisibleStages.EnterMoveNextControl = true;
            this.mComboBoxEditNumberOfVisibleStages.Name = "mComboBoxEditNumberOfVisibleStages";
            this.mComboBoxEditNumberOfVisibleStages.Properties.AccessibleDescription = resources.GetString("mComboBoxEditNumberOfVisibleStages.Properties.AccessibleDescription");
            this.mComboBoxEditNumberOfVisibleStages.Properties.AccessibleName = resources.GetString("mComboBoxEditNumberOfVisibleStages.Properties.AccessibleName");
            this.mComboBoxEditNumberOfVisibleStages.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditNumberOfVisibleStages.Properties.AutoHeight")));
            this.mComboBoxEditNumberOfVisibleStages.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditNumberOfVisibleStages.Properties.Buttons"))))});
            this.mComboBoxEditNumberOfVisibleStages.Properties.NullValuePrompt = resources.GetString("mComboBoxEditNumberOfVisibleStages.Properties.NullValuePrompt");
            this.mComboBoxEditNumberOfVisibleStages.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditNumberOfVisibleStages.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditNumberOfVisibleStages.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditNumberOfVisibleStages.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlNumberOfVisibleStages
            // 
            resources.ApplyResources(this.mLabelControlNumberOfVisibleStages, "mLabelControlNumberOfVisibleStages");
            this.mLabelControlNumberOfVisibleStages.Name = "mLabelControlNumberOfVisibleStages";
            // 
            // mComboBoxEditLostScore
            // 
            resources.ApplyResources(this.mComboBoxEditLostScore, "mComboBoxEditLostScore");
            this.mComboBoxEditLostScore.EnterMoveNextControl = true;
            this.mComboBoxEditLostScore.Name = "mComboBoxEditLostScore";
            this.mComboBoxEditLostScore.Properties.AccessibleDescription = resources.GetString("mComboBoxEditLostScore.Properties.AccessibleDescription");
            this.mComboBoxEditLostScore.Properties.AccessibleName = resources.GetString("mComboBoxEditLostScore.Properties.AccessibleName");
            this.mComboBoxEditLostScore.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditLostScore.Properties.AutoHeight")));
            this.mComboBoxEditLostScore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditLostScore.Properties.Buttons"))))});
            this.mComboBoxEditLostScore.Properties.NullValuePrompt = resources.GetString("mComboBoxEditLostScore.Properties.NullValuePrompt");
            this.mComboBoxEditLostScore.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditLostScore.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditLostScore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditLostScore.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlLostScore
            // 
            resources.ApplyResources(this.mLabelControlLostScore, "mLabelControlLostScore");
            this.mLabelControlLostScore.Name = "mLabelControlLostScore";
            // 
            // mComboBoxEditTotal
            // 
            resources.ApplyResources(this.mComboBoxEditTotal, "mComboBoxEditTotal");
            this.mComboBoxEditTotal.EnterMoveNextControl = true;
            this.mComboBoxEditTotal.Name = "mComboBoxEditTotal";
            this.mComboBoxEditTotal.Properties.AccessibleDescription = resources.GetString("mComboBoxEditTotal.Properties.AccessibleDescription");
            this.mComboBoxEditTotal.Properties.AccessibleName = resources.GetString("mComboBoxEditTotal.Properties.AccessibleName");
            this.mComboBoxEditTotal.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditTotal.Properties.AutoHeight")));
            this.mComboBoxEditTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditTotal.Properties.Buttons"))))});
            this.mComboBoxEditTotal.Properties.NullValuePrompt = resources.GetString("mComboBoxEditTotal.Properties.NullValuePrompt");
            this.mComboBoxEditTotal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditTotal.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditTotal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditTotal.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlTotal
            // 
            resources.ApplyResources(this.mLabelControlTotal, "mLabelControlTotal");
            this.mLabelControlTotal.Name = "mLabelControlTotal";
            // 
            // mComboBoxEditPointsBehindLeader
            // 
            resources.ApplyResources(this.mComboBoxEditPointsBehindLeader, "mComboBoxEditPointsBehindLeader");
            this.mComboBoxEditPointsBehindLeader.EnterMoveNextControl = true;
            this.mComboBoxEditPointsBehindLeader.Name = "mComboBoxEditPointsBehindLeader";
            this.mComboBoxEditPointsBehindLeader.Properties.AccessibleDescription = resources.GetString("mComboBoxEditPointsBehindLeader.Properties.AccessibleDescription");
            this.mComboBoxEditPointsBehindLeader.Properties.AccessibleName = resources.GetString("mComboBoxEditPointsBehindLeader.Properties.AccessibleName");
            this.mComboBoxEditPointsBehindLeader.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditPointsBehindLeader.Properties.AutoHeight")));
            this.mComboBoxEditPointsBehindLeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditPointsBehindLeader.Properties.Buttons"))))});
            this.mComboBoxEditPointsBehindLeader.Properties.NullValuePrompt = resources.GetString("mComboBoxEditPointsBehindLeader.Properties.NullValuePrompt");
            this.mComboBoxEditPointsBehindLeader.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditPointsBehindLeader.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditPointsBehindLeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditPointsBehindLeader.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlPointsBehindLeader
            // 
            resources.ApplyResources(this.mLabelControlPointsBehindLeader, "mLabelControlPointsBehindLeader");
            this.mLabelControlPointsBehindLeader.Name = "mLabelControlPointsBehindLeader";
            // 
            // mComboBoxEditNumberOfVisibleSeries
            // 
            resources.ApplyResources(this.mComboBoxEditNumberOfVisibleSeries, "mComboBoxEditNumberOfVisibleSeries");
            this.mComboBoxEditNumberOfVisibleSeries.EnterMoveNextControl = true;
            this.mComboBoxEditNumberOfVisibleSeries.Name = "mComboBoxEditNumberOfVisibleSeries";
            this.mComboBoxEditNumberOfVisibleSeries.Properties.AccessibleDescription = resources.GetString("mComboBoxEditNumberOfVisibleSeries.Properties.AccessibleDescription");
            this.mComboBoxEditNumberOfVisibleSeries.Properties.AccessibleName = resources.GetString("mComboBoxEditNumberOfVisibleSeries.Properties.AccessibleName");
            this.mComboBoxEditNumberOfVisibleSeries.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditNumberOfVisibleSeries.Properties.AutoHeight")));
            this.mComboBoxEditNumberOfVisibleSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditNumberOfVisibleSeries.Properties.Buttons"))))});
            this.mComboBoxEditNumberOfVisibleSeries.Properties.NullValuePrompt = resources.GetString("mComboBoxEditNumberOfVisibleSeries.Properties.NullValuePrompt");
            this.mComboBoxEditNumberOfVisibleSeries.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditNumberOfVisibleSeries.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditNumberOfVisibleSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditNumberOfVisibleSeries.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlNumberOfVisibleSeries
            // 
            resources.ApplyResources(this.mLabelControlNumberOfVisibleSeries, "mLabelControlNumberOfVisibleSeries");
            this.mLabelControlNumberOfVisibleSeries.Name = "mLabelControlNumberOfVisibleSeries";
            // 
            // mLabelControlFlag
            // 
            resources.ApplyResources(this.mLabelControlFlag, "mLabelControlFlag");
            this.mLabelControlFlag.Name = "mLabelControlFlag";
            // 
            // mComboBoxEditFlag
            // 
            resources.ApplyResources(this.mComboBoxEditFlag, "mComboBoxEditFlag");
            this.mComboBoxEditFlag.EnterMoveNextControl = true;
            this.mComboBoxEditFlag.Name = "mComboBoxEditFlag";
            this.mComboBoxEditFlag.Properties.AccessibleDescription = resources.GetString("mComboBoxEditFlag.Properties.AccessibleDescription");
            this.mComboBoxEditFlag.Properties.AccessibleName = resources.GetString("mComboBoxEditFlag.Properties.AccessibleName");
            this.mComboBoxEditFlag.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditFlag.Properties.AutoHeight")));
            this.mComboBoxEditFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditFlag.Properties.Buttons"))))});
            this.mComboBoxEditFlag.Properties.NullValuePrompt = resources.GetString("mComboBoxEditFlag.Properties.NullValuePrompt");
            this.mComboBoxEditFlag.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditFlag.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditFlag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditFlag.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditNation
            // 
            resources.ApplyResources(this.mComboBoxEditNation, "mComboBoxEditNation");
            this.mComboBoxEditNation.EnterMoveNextControl = true;
            this.mComboBoxEditNation.Name = "mComboBoxEditNation";
            this.mComboBoxEditNation.Properties.AccessibleDescription = resources.GetString("mComboBoxEditNation.Properties.AccessibleDescription");
            this.mComboBoxEditNation.Properties.AccessibleName = resources.GetString("mComboBoxEditNation.Properties.AccessibleName");
            this.mComboBoxEditNation.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditNation.Properties.AutoHeight")));
            this.mComboBoxEditNation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditNation.Properties.Buttons"))))});
            this.mComboBoxEditNation.Properties.NullValuePrompt = resources.GetString("mComboBoxEditNation.Properties.NullValuePrompt");
            this.mComboBoxEditNation.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditNation.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditNation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditNation.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlNation
            // 
            resources.ApplyResources(this.mLabelControlNation, "mLabelControlNation");
            this.mLabelControlNation.Name = "mLabelControlNation";
            // 
            // mComboBoxEditStartNumber
            // 
            resources.ApplyResources(this.mComboBoxEditStartNumber, "mComboBoxEditStartNumber");
            this.mComboBoxEditStartNumber.EnterMoveNextControl = true;
            this.mComboBoxEditStartNumber.Name = "mComboBoxEditStartNumber";
            this.mComboBoxEditStartNumber.Properties.AccessibleDescription = resources.GetString("mComboBoxEditStartNumber.Properties.AccessibleDescription");
            this.mComboBoxEditStartNumber.Properties.AccessibleName = resources.GetString("mComboBoxEditStartNumber.Properties.AccessibleName");
            this.mComboBoxEditStartNumber.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditStartNumber.Properties.AutoHeight")));
            this.mComboBoxEditStartNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditStartNumber.Properties.Buttons"))))});
            this.mComboBoxEditStartNumber.Properties.NullValuePrompt = resources.GetString("mComboBoxEditStartNumber.Properties.NullValuePrompt");
            this.mComboBoxEditStartNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditStartNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditStartNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditStartNumber.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditTargetNumber
            // 
            resources.ApplyResources(this.mComboBoxEditTargetNumber, "mComboBoxEditTargetNumber");
            this.mComboBoxEditTargetNumber.EnterMoveNextControl = true;
            this.mComboBoxEditTargetNumber.Name = "mComboBoxEditTargetNumber";
            this.mComboBoxEditTargetNumber.Properties.AccessibleDescription = resources.GetString("mComboBoxEditTargetNumber.Properties.AccessibleDescription");
            this.mComboBoxEditTargetNumber.Properties.AccessibleName = resources.GetString("mComboBoxEditTargetNumber.Properties.AccessibleName");
            this.mComboBoxEditTargetNumber.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditTargetNumber.Properties.AutoHeight")));
            this.mComboBoxEditTargetNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditTargetNumber.Properties.Buttons"))))});
            this.mComboBoxEditTargetNumber.Properties.NullValuePrompt = resources.GetString("mComboBoxEditTargetNumber.Properties.NullValuePrompt");
            this.mComboBoxEditTargetNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditTargetNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditTargetNumber.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditTargetNumber.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditRelay
            // 
            resources.ApplyResources(this.mComboBoxEditRelay, "mComboBoxEditRelay");
            this.mComboBoxEditRelay.EnterMoveNextControl = true;
            this.mComboBoxEditRelay.Name = "mComboBoxEditRelay";
            this.mComboBoxEditRelay.Properties.AccessibleDescription = resources.GetString("mComboBoxEditRelay.Properties.AccessibleDescription");
            this.mComboBoxEditRelay.Properties.AccessibleName = resources.GetString("mComboBoxEditRelay.Properties.AccessibleName");
            this.mComboBoxEditRelay.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditRelay.Properties.AutoHeight")));
            this.mComboBoxEditRelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditRelay.Properties.Buttons"))))});
            this.mComboBoxEditRelay.Properties.NullValuePrompt = resources.GetString("mComboBoxEditRelay.Properties.NullValuePrompt");
            this.mComboBoxEditRelay.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditRelay.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditRelay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditRelay.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlStartNumber
            // 
            resources.ApplyResources(this.mLabelControlStartNumber, "mLabelControlStartNumber");
            this.mLabelControlStartNumber.Name = "mLabelControlStartNumber";
            // 
            // mLabelControlRelay
            // 
            resources.ApplyResources(this.mLabelControlRelay, "mLabelControlRelay");
            this.mLabelControlRelay.Name = "mLabelControlRelay";
            // 
            // mLabelControlTargetNumber
            // 
            resources.ApplyResources(this.mLabelControlTargetNumber, "mLabelControlTargetNumber");
            this.mLabelControlTargetNumber.Name = "mLabelControlTargetNumber";
            // 
            // mComboBoxEditFinalTotal
            // 
            resources.ApplyResources(this.mComboBoxEditFinalTotal, "mComboBoxEditFinalTotal");
            this.mComboBoxEditFinalTotal.EnterMoveNextControl = true;
            this.mComboBoxEditFinalTotal.Name = "mComboBoxEditFinalTotal";
            this.mComboBoxEditFinalTotal.Properties.AccessibleDescription = resources.GetString("mComboBoxEditFinalTotal.Properties.AccessibleDescription");
            this.mComboBoxEditFinalTotal.Properties.AccessibleName = resources.GetString("mComboBoxEditFinalTotal.Properties.AccessibleName");
            this.mComboBoxEditFinalTotal.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditFinalTotal.Properties.AutoHeight")));
            this.mComboBoxEditFinalTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditFinalTotal.Properties.Buttons"))))});
            this.mComboBoxEditFinalTotal.Properties.NullValuePrompt = resources.GetString("mComboBoxEditFinalTotal.Properties.NullValuePrompt");
            this.mComboBoxEditFinalTotal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditFinalTotal.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditFinalTotal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditFinalTotal.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditRemarks
            // 
            resources.ApplyResources(this.mComboBoxEditRemarks, "mComboBoxEditRemarks");
            this.mComboBoxEditRemarks.EnterMoveNextControl = true;
            this.mComboBoxEditRemarks.Name = "mComboBoxEditRemarks";
            this.mComboBoxEditRemarks.Properties.AccessibleDescription = resources.GetString("mComboBoxEditRemarks.Properties.AccessibleDescription");
            this.mComboBoxEditRemarks.Properties.AccessibleName = resources.GetString("mComboBoxEditRemarks.Properties.AccessibleName");
            this.mComboBoxEditRemarks.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditRemarks.Properties.AutoHeight")));
            this.mComboBoxEditRemarks.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditRemarks.Properties.Buttons"))))});
            this.mComboBoxEditRemarks.Properties.NullValuePrompt = resources.GetString("mComboBoxEditRemarks.Properties.NullValuePrompt");
            this.mComboBoxEditRemarks.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditRemarks.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditRemarks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditRemarks.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditQualificationTotal
            // 
            resources.ApplyResources(this.mComboBoxEditQualificationTotal, "mComboBoxEditQualificationTotal");
            this.mComboBoxEditQualificationTotal.EnterMoveNextControl = true;
            this.mComboBoxEditQualificationTotal.Name = "mComboBoxEditQualificationTotal";
            this.mComboBoxEditQualificationTotal.Properties.AccessibleDescription = resources.GetString("mComboBoxEditQualificationTotal.Properties.AccessibleDescription");
            this.mComboBoxEditQualificationTotal.Properties.AccessibleName = resources.GetString("mComboBoxEditQualificationTotal.Properties.AccessibleName");
            this.mComboBoxEditQualificationTotal.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditQualificationTotal.Properties.AutoHeight")));
            this.mComboBoxEditQualificationTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditQualificationTotal.Properties.Buttons"))))});
            this.mComboBoxEditQualificationTotal.Properties.NullValuePrompt = resources.GetString("mComboBoxEditQualificationTotal.Properties.NullValuePrompt");
            this.mComboBoxEditQualificationTotal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditQualificationTotal.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditQualificationTotal.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditQualificationTotal.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditScoreForecast
            // 
            resources.ApplyResources(this.mComboBoxEditScoreForecast, "mComboBoxEditScoreForecast");
            this.mComboBoxEditScoreForecast.EnterMoveNextControl = true;
            this.mComboBoxEditScoreForecast.Name = "mComboBoxEditScoreForecast";
            this.mComboBoxEditScoreForecast.Properties.AccessibleDescription = resources.GetString("mComboBoxEditScoreForecast.Properties.AccessibleDescription");
            this.mComboBoxEditScoreForecast.Properties.AccessibleName = resources.GetString("mComboBoxEditScoreForecast.Properties.AccessibleName");
            this.mComboBoxEditScoreForecast.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditScoreForecast.Properties.AutoHeight")));
            this.mComboBoxEditScoreForecast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditScoreForecast.Properties.Buttons"))))});
            this.mComboBoxEditScoreForecast.Properties.NullValuePrompt = resources.GetString("mComboBoxEditScoreForecast.Properties.NullValuePrompt");
            this.mComboBoxEditScoreForecast.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditScoreForecast.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditScoreForecast.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditScoreForecast.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mComboBoxEditAverage
            // 
            resources.ApplyResources(this.mComboBoxEditAverage, "mComboBoxEditAverage");
            this.mComboBoxEditAverage.EnterMoveNextControl = true;
            this.mComboBoxEditAverage.Name = "mComboBoxEditAverage";
            this.mComboBoxEditAverage.Properties.AccessibleDescription = resources.GetString("mComboBoxEditAverage.Properties.AccessibleDescription");
            this.mComboBoxEditAverage.Properties.AccessibleName = resources.GetString("mComboBoxEditAverage.Properties.AccessibleName");
            this.mComboBoxEditAverage.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditAverage.Properties.AutoHeight")));
            this.mComboBoxEditAverage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditAverage.Properties.Buttons"))))});
            this.mComboBoxEditAverage.Properties.NullValuePrompt = resources.GetString("mComboBoxEditAverage.Properties.NullValuePrompt");
            this.mComboBoxEditAverage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditAverage.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditAverage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditAverage.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlFinalTotal
            // 
            resources.ApplyResources(this.mLabelControlFinalTotal, "mLabelControlFinalTotal");
            this.mLabelControlFinalTotal.Name = "mLabelControlFinalTotal";
            // 
            // mLabelControlRemarks
            // 
            resources.ApplyResources(this.mLabelControlRemarks, "mLabelControlRemarks");
            this.mLabelControlRemarks.Name = "mLabelControlRemarks";
            // 
            // mLabelControlQualificationTotal
            // 
            resources.ApplyResources(this.mLabelControlQualificationTotal, "mLabelControlQualificationTotal");
            this.mLabelControlQualificationTotal.Name = "mLabelControlQualificationTotal";
            // 
            // mCheckBoxShowTeamDetails
            // 
            resources.ApplyResources(this.mCheckBoxShowTeamDetails, "mCheckBoxShowTeamDetails");
            this.mCheckBoxShowTeamDetails.Name = "mCheckBoxShowTeamDetails";
            this.mCheckBoxShowTeamDetails.UseVisualStyleBackColor = true;
            this.mCheckBoxShowTeamDetails.CheckedChanged += new System.EventHandler(this.mCheckBoxShowTeamDetails_CheckedChanged);
            // 
            // mComboBoxEditMakeScoreBoardFlat
            // 
            resources.ApplyResources(this.mComboBoxEditMakeScoreBoardFlat, "mComboBoxEditMakeScoreBoardFlat");
            this.mComboBoxEditMakeScoreBoardFlat.EnterMoveNextControl = true;
            this.mComboBoxEditMakeScoreBoardFlat.Name = "mComboBoxEditMakeScoreBoardFlat";
            this.mComboBoxEditMakeScoreBoardFlat.Properties.AccessibleDescription = resources.GetString("mComboBoxEditMakeScoreBoardFlat.Properties.AccessibleDescription");
            this.mComboBoxEditMakeScoreBoardFlat.Properties.AccessibleName = resources.GetString("mComboBoxEditMakeScoreBoardFlat.Properties.AccessibleName");
            this.mComboBoxEditMakeScoreBoardFlat.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditMakeScoreBoardFlat.Properties.AutoHeight")));
            this.mComboBoxEditMakeScoreBoardFlat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditMakeScoreBoardFlat.Properties.Buttons"))))});
            this.mComboBoxEditMakeScoreBoardFlat.Properties.NullValuePrompt = resources.GetString("mComboBoxEditMakeScoreBoardFlat.Properties.NullValuePrompt");
            this.mComboBoxEditMakeScoreBoardFlat.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditMakeScoreBoardFlat.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditMakeScoreBoardFlat.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditMakeScoreBoardFlat.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlMakeScoreBoardFlat
            // 
            resources.ApplyResources(this.mLabelControlMakeScoreBoardFlat, "mLabelControlMakeScoreBoardFlat");
            this.mLabelControlMakeScoreBoardFlat.Name = "mLabelControlMakeScoreBoardFlat";
            // 
            // mComboBoxEditNumberOfFixedRows
            // 
            resources.ApplyResources(this.mComboBoxEditNumberOfFixedRows, "mComboBoxEditNumberOfFixedRows");
            this.mComboBoxEditNumberOfFixedRows.EnterMoveNextControl = true;
            this.mComboBoxEditNumberOfFixedRows.Name = "mComboBoxEditNumberOfFixedRows";
            this.mComboBoxEditNumberOfFixedRows.Properties.AccessibleDescription = resources.GetString("mComboBoxEditNumberOfFixedRows.Properties.AccessibleDescription");
            this.mComboBoxEditNumberOfFixedRows.Properties.AccessibleName = resources.GetString("mComboBoxEditNumberOfFixedRows.Properties.AccessibleName");
            this.mComboBoxEditNumberOfFixedRows.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditNumberOfFixedRows.Properties.AutoHeight")));
            this.mComboBoxEditNumberOfFixedRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditNumberOfFixedRows.Properties.Buttons"))))});
            this.mComboBoxEditNumberOfFixedRows.Properties.NullValuePrompt = resources.GetString("mComboBoxEditNumberOfFixedRows.Properties.NullValuePrompt");
            this.mComboBoxEditNumberOfFixedRows.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditNumberOfFixedRows.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditNumberOfFixedRows.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditNumberOfFixedRows.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mLabelControlScrollMode
            // 
            resources.ApplyResources(this.mLabelControlScrollMode, "mLabelControlScrollMode");
            this.mLabelControlScrollMode.Name = "mLabelControlScrollMode";
            // 
            // mComboBoxEditScrollMode
            // 
            resources.ApplyResources(this.mComboBoxEditScrollMode, "mComboBoxEditScrollMode");
            this.mComboBoxEditScrollMode.EnterMoveNextControl = true;
            this.mComboBoxEditScrollMode.Name = "mComboBoxEditScrollMode";
            this.mComboBoxEditScrollMode.Properties.AccessibleDescription = resources.GetString("mComboBoxEditScrollMode.Properties.AccessibleDescription");
            this.mComboBoxEditScrollMode.Properties.AccessibleName = resources.GetString("mComboBoxEditScrollMode.Properties.AccessibleName");
            this.mComboBoxEditScrollMode.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditScrollMode.Properties.AutoHeight")));
            this.mComboBoxEditScrollMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mComboBoxEditScrollMode.Properties.Buttons"))))});
            this.mComboBoxEditScrollMode.Properties.NullValuePrompt = resources.GetString("mComboBoxEditScrollMode.Properties.NullValuePrompt");
            this.mComboBoxEditScrollMode.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditScrollMode.Properties.NullValuePromptShowForEmptyValue")));
            this.mComboBoxEditScrollMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.mComboBoxEditScrollMode.Validated += new System.EventHandler(this.mComboBoxEdit_Validated);
            // 
            // mSpinEditRowSeparatorHeight
            // 
            resources.ApplyResources(this.mSpinEditRowSeparatorHeight, "mSpinEditRowSeparatorHeight");
            this.mSpinEditRowSeparatorHeight.EnterMoveNextControl = true;
            this.mSpinEditRowSeparatorHeight.Name = "mSpinEditRowSeparatorHeight";
            this.mSpinEditRowSeparatorHeight.Properties.AccessibleDescription = resources.GetString("mSpinEditRowSeparatorHeight.Properties.AccessibleDescription");
            this.mSpinEditRowSeparatorHeight.Properties.AccessibleName = resources.GetString("mSpinEditRowSeparatorHeight.Properties.AccessibleName");
            this.mSpinEditRowSeparatorHeight.Properties.AutoHeight = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.AutoHeight")));
            this.mSpinEditRowSeparatorHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSpinEditRowSeparatorHeight.Properties.IsFloatValue = false;
            this.mSpinEditRowSeparatorHeight.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.AutoComplete")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.BeepOnError")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.EditMask = resources.GetString("mSpinEditRowSeparatorHeight.Properties.Mask.EditMask");
            this.mSpinEditRowSeparatorHeight.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.IgnoreMaskBlank")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.MaskType")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.PlaceHolder")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.SaveLiteral")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.ShowPlaceHolders")));
            this.mSpinEditRowSeparatorHeight.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mSpinEditRowSeparatorHeight.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.mSpinEditRowSeparatorHeight.Properties.NullValuePrompt = resources.GetString("mSpinEditRowSeparatorHeight.Properties.NullValuePrompt");
            this.mSpinEditRowSeparatorHeight.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mSpinEditRowSeparatorHeight.Properties.NullValuePromptShowForEmptyValue")));
            this.mSpinEditRowSeparatorHeight.Validated += new System.EventHandler(this.mSpinEditRowSeparatorHeight_Validated);
            // 
            // mSpinEditInterval
            // 
            resources.ApplyResources(this.mSpinEditInterval, "mSpinEditInterval");
            this.mSpinEditInterval.EnterMoveNextControl = true;
            this.mSpinEditInterval.Name = "mSpinEditInterval";
            this.mSpinEditInterval.Properties.AccessibleDescription = resources.GetString("mSpinEditInterval.Properties.AccessibleDescription");
            this.mSpinEditInterval.Properties.AccessibleName = resources.GetString("mSpinEditInterval.Properties.AccessibleName");
            this.mSpinEditInterval.Properties.AutoHeight = ((bool)(resources.GetObject("mSpinEditInterval.Properties.AutoHeight")));
            this.mSpinEditInterval.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mSpinEditInterval.Properties.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.mSpinEditInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mSpinEditInterval.Properties.Mask.AutoComplete")));
            this.mSpinEditInterval.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mSpinEditInterval.Properties.Mask.BeepOnError")));
            this.mSpinEditInterval.Properties.Mask.EditMask = resources.GetString("mSpinEditInterval.Properties.Mask.EditMask");
            this.mSpinEditInterval.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mSpinEditInterval.Properties.Mask.IgnoreMaskBlank")));
            this.mSpinEditInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mSpinEditInterval.Properties.Mask.MaskType")));
            this.mSpinEditInterval.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mSpinEditInterval.Properties.Mask.PlaceHolder")));
            this.mSpinEditInterval.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mSpinEditInterval.Properties.Mask.SaveLiteral")));
            this.mSpinEditInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mSpinEditInterval.Properties.Mask.ShowPlaceHolders")));
            this.mSpinEditInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mSpinEditInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mSpinEditInterval.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.mSpinEditInterval.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.mSpinEditInterval.Properties.NullValuePrompt = resources.GetString("mSpinEditInterval.Properties.NullValuePrompt");
            this.mSpinEditInterval.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mSpinEditInterval.Properties.NullValuePromptShowForEmptyValue")));
            this.mSpinEditInterval.Validated += new System.EventHandler(this.mSpinEditInterval_Validated);
            // 
            // mLabelControlRuledOutBackground
            // 
            resources.ApplyResources(this.mLabelControlRuledOutBackground, "mLabelControlRuledOutBackground");
            this.mLabelControlRuledOutBackground.Name = "mLabelControlRuledOutBackground";
            // 
            // mColorEditRuledOutBgColor
            // 
            resources.ApplyResources(this.mColorEditRuledOutBgColor, "mColorEditRuledOutBgColor");
            this.mColorEditRuledOutBgColor.EnterMoveNextControl = true;
            this.mColorEditRuledOutBgColor.Name = "mColorEditRuledOutBgColor";
            this.mColorEditRuledOutBgColor.Properties.AccessibleDescription = resources.GetString("mColorEditRuledOutBgColor.Properties.AccessibleDescription");
            this.mColorEditRuledOutBgColor.Properties.AccessibleName = resources.GetString("mColorEditRuledOutBgColor.Properties.AccessibleName");
            this.mColorEditRuledOutBgColor.Properties.AutoHeight = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.AutoHeight")));
            this.mColorEditRuledOutBgColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Buttons"))))});
            this.mColorEditRuledOutBgColor.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mColorEditRuledOutBgColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.AutoComplete")));
            this.mColorEditRuledOutBgColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.BeepOnError")));
            this.mColorEditRuledOutBgColor.Properties.Mask.EditMask = resources.GetString("mColorEditRuledOutBgColor.Properties.Mask.EditMask");
            this.mColorEditRuledOutBgColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.IgnoreMaskBlank")));
            this.mColorEditRuledOutBgColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.MaskType")));
            this.mColorEditRuledOutBgColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.PlaceHolder")));
            this.mColorEditRuledOutBgColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.SaveLiteral")));
            this.mColorEditRuledOutBgColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.ShowPlaceHolders")));
            this.mColorEditRuledOutBgColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.Mask.UseMaskAsDisplayFormat")));
            this.mColorEditRuledOutBgColor.Properties.NullValuePrompt = resources.GetString("mColorEditRuledOutBgColor.Properties.NullValuePrompt");
            this.mColorEditRuledOutBgColor.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mColorEditRuledOutBgColor.Properties.NullValuePromptShowForEmptyValue")));
            this.mColorEditRuledOutBgColor.Validated += new System.EventHandler(this.mColorEditRuledOutBgColor_Validated);
            // 
            // mCheckBoxShowTeamIndividualResults
            // 
            resources.ApplyResources(this.mCheckBoxShowTeamIndividualResults, "mCheckBoxShowTeamIndividualResults");
            this.mCheckBoxShowTeamIndividualResults.Name = "mCheckBoxShowTeamIndividualResults";
            this.mCheckBoxShowTeamIndividualResults.UseVisualStyleBackColor = true;
            this.mCheckBoxShowTeamIndividualResults.CheckedChanged += new System.EventHandler(this.mCheckBoxShowTeamIndividualResults_CheckedChanged);
            // 
            // mCheckBoxShowShooterGroupsInTeam
            // 
            resources.ApplyResources(this.mCheckBoxShowShooterGroupsInTeam, "mCheckBoxShowShooterGroupsInTeam");
            this.mCheckBoxShowShooterGroupsInTeam.Name = "mCheckBoxShowShooterGroupsInTeam";
            this.mCheckBoxShowShooterGroupsInTeam.UseVisualStyleBackColor = true;
            this.mCheckBoxShowShooterGroupsInTeam.CheckedChanged += new System.EventHandler(this.mCheckBoxShowShooterGroupsInTeam_CheckedChanged);
            // 
            // SBDocumentsGroupEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mCheckBoxShowShooterGroupsInTeam);
            this.Controls.Add(this.mCheckBoxShowTeamIndividualResults);
            this.Controls.Add(this.mCheckBoxShowTeamDetails);
            this.Controls.Add(this.mLabelControlRuledOutBackground);
            this.Controls.Add(this.mColorEditRuledOutBgColor);
            this.Controls.Add(this.mSpinEditInterval);
            this.Controls.Add(this.mSpinEditRowSeparatorHeight);
            this.Controls.Add(this.mComboBoxEditScrollMode);
            this.Controls.Add(this.mLabelControlScrollMode);
            this.Controls.Add(this.mComboBoxEditNumberOfFixedRows);
            this.Controls.Add(this.mLabelControlMakeScoreBoardFlat);
            this.Controls.Add(this.mComboBoxEditMakeScoreBoardFlat);
            this.Controls.Add(this.mGroupControlColumns);
            this.Controls.Add(this.mLabelControlDuellShooter2);
            this.Controls.Add(this.mColorEditDuellShooter2);
            this.Controls.Add(this.mColorEditDuellShooter1);
            this.Controls.Add(this.mLabelControlDuellShooter1);
            this.Controls.Add(this.mLabelControlShootOffBgColor);
            this.Controls.Add(this.mColorEditShootOffBgColor);
            this.Controls.Add(this.mLabelControlRowSeparatorHeight);
            this.Controls.Add(this.mLabelControlInterval);
            this.Controls.Add(this.mLabelControlNumberOfFixedRows);
            this.Name = "SBDocumentsGroupEditorControl";
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditShootOffBgColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDuellShooter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditDuellShooter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditDifferenceToPreviousShooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGroupControlColumns)).EndInit();
            this.mGroupControlColumns.ResumeLayout(false);
            this.mGroupControlColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfVisibleStages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditLostScore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditPointsBehindLeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfVisibleSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditFlag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditStartNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditTargetNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditRelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditFinalTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditQualificationTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditScoreForecast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditAverage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMakeScoreBoardFlat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditNumberOfFixedRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditScrollMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditRowSeparatorHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSpinEditInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mColorEditRuledOutBgColor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }		
		#endregion
    }
}
