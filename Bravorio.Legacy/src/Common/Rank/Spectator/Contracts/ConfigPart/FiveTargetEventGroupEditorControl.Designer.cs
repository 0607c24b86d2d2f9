namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  partial class FiveTargetEventGroupEditorControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiveTargetEventGroupEditorControl));
      this.mSpinEditHitZoneRadius = new DevExpress.XtraEditors.SpinEdit();
      this.mLabelControlHitZoneRadius = new DevExpress.XtraEditors.LabelControl();
      this.mFontDialog = new System.Windows.Forms.FontDialog();
      this.mCheckEditShowShots = new DevExpress.XtraEditors.CheckEdit();
      this.mLabelControlScoreZoneSizeUnit = new DevExpress.XtraEditors.LabelControl();
      this.mCheckEditEnableFiveTargetEventView = new DevExpress.XtraEditors.CheckEdit();
      this.mLabelControlZoomFactor = new DevExpress.XtraEditors.LabelControl();
      this.mSpinEditZoomFactor = new DevExpress.XtraEditors.SpinEdit();
      this.mLabelControlPercent = new DevExpress.XtraEditors.LabelControl();
      this.mLabelControlTextActiveShooterColor = new DevExpress.XtraEditors.LabelControl();
      this.mColorEditActiveShooterColor = new DevExpress.XtraEditors.ColorEdit();
      this.mCheckEditEnableHitMissMode = new DevExpress.XtraEditors.CheckEdit();
      this.mLabelControlScoreLevelForHit = new DevExpress.XtraEditors.LabelControl();
      this.mSpinEditScoreLevelForHit = new DevExpress.XtraEditors.SpinEdit();
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditHitZoneRadius.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShots.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnableFiveTargetEventView.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditZoomFactor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mColorEditActiveShooterColor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnableHitMissMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditScoreLevelForHit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // mSpinEditHitZoneRadius
      // 
      resources.ApplyResources(this.mSpinEditHitZoneRadius, "mSpinEditHitZoneRadius");
      this.mSpinEditHitZoneRadius.EnterMoveNextControl = true;
      this.mSpinEditHitZoneRadius.Name = "mSpinEditHitZoneRadius";
      this.mSpinEditHitZoneRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.mSpinEditHitZoneRadius.Properties.IsFloatValue = false;
      this.mSpinEditHitZoneRadius.Properties.Mask.EditMask = resources.GetString("mSpinEditHitZoneRadius.Properties.Mask.EditMask");
      this.mSpinEditHitZoneRadius.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.mSpinEditHitZoneRadius.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.mSpinEditHitZoneRadius.Validated += new System.EventHandler(this.mSpinEditHitZoneRadius_Validated);
      // 
      // mLabelControlHitZoneRadius
      // 
      resources.ApplyResources(this.mLabelControlHitZoneRadius, "mLabelControlHitZoneRadius");
      this.mLabelControlHitZoneRadius.Name = "mLabelControlHitZoneRadius";
      // 
      // mCheckEditShowShots
      // 
      resources.ApplyResources(this.mCheckEditShowShots, "mCheckEditShowShots");
      this.mCheckEditShowShots.Name = "mCheckEditShowShots";
      this.mCheckEditShowShots.Properties.Caption = resources.GetString("mCheckEditShowShots.Properties.Caption");
      this.mCheckEditShowShots.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mCheckEditShowShots.Properties.GlyphAlignment")));
      this.mCheckEditShowShots.CheckedChanged += new System.EventHandler(this.mCheckEditShowShots_CheckedChanged);
      // 
      // mLabelControlScoreZoneSizeUnit
      // 
      resources.ApplyResources(this.mLabelControlScoreZoneSizeUnit, "mLabelControlScoreZoneSizeUnit");
      this.mLabelControlScoreZoneSizeUnit.Name = "mLabelControlScoreZoneSizeUnit";
      // 
      // mCheckEditEnableFiveTargetEventView
      // 
      resources.ApplyResources(this.mCheckEditEnableFiveTargetEventView, "mCheckEditEnableFiveTargetEventView");
      this.mCheckEditEnableFiveTargetEventView.Name = "mCheckEditEnableFiveTargetEventView";
      this.mCheckEditEnableFiveTargetEventView.Properties.Caption = resources.GetString("mCheckEditEnableFiveTargetEventView.Properties.Caption");
      this.mCheckEditEnableFiveTargetEventView.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mCheckEditEnableFiveTargetEventView.Properties.GlyphAlignment")));
      this.mCheckEditEnableFiveTargetEventView.CheckedChanged += new System.EventHandler(this.mCheckEditEnableFiveTargetEventView_CheckedChanged);
      // 
      // mLabelControlZoomFactor
      // 
      resources.ApplyResources(this.mLabelControlZoomFactor, "mLabelControlZoomFactor");
      this.mLabelControlZoomFactor.Name = "mLabelControlZoomFactor";
      // 
      // mSpinEditZoomFactor
      // 
      resources.ApplyResources(this.mSpinEditZoomFactor, "mSpinEditZoomFactor");
      this.mSpinEditZoomFactor.EnterMoveNextControl = true;
      this.mSpinEditZoomFactor.Name = "mSpinEditZoomFactor";
      this.mSpinEditZoomFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.mSpinEditZoomFactor.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.mSpinEditZoomFactor.Properties.IsFloatValue = false;
      this.mSpinEditZoomFactor.Properties.Mask.EditMask = resources.GetString("mSpinEditZoomFactor.Properties.Mask.EditMask");
      this.mSpinEditZoomFactor.Properties.MaxValue = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.mSpinEditZoomFactor.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.mSpinEditZoomFactor.Validated += new System.EventHandler(this.mSpinEditZoomFactor_Validated);
      // 
      // mLabelControlPercent
      // 
      resources.ApplyResources(this.mLabelControlPercent, "mLabelControlPercent");
      this.mLabelControlPercent.Name = "mLabelControlPercent";
      // 
      // mLabelControlTextActiveShooterColor
      // 
      resources.ApplyResources(this.mLabelControlTextActiveShooterColor, "mLabelControlTextActiveShooterColor");
      this.mLabelControlTextActiveShooterColor.Name = "mLabelControlTextActiveShooterColor";
      // 
      // mColorEditActiveShooterColor
      // 
      resources.ApplyResources(this.mColorEditActiveShooterColor, "mColorEditActiveShooterColor");
      this.mColorEditActiveShooterColor.EnterMoveNextControl = true;
      this.mColorEditActiveShooterColor.Name = "mColorEditActiveShooterColor";
      this.mColorEditActiveShooterColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("mColorEditActiveShooterColor.Properties.Buttons"))))});
      this.mColorEditActiveShooterColor.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.mColorEditActiveShooterColor.Validated += new System.EventHandler(this.mColorEditActiveShooterColor_Validated);
      // 
      // mCheckEditEnableHitMissMode
      // 
      resources.ApplyResources(this.mCheckEditEnableHitMissMode, "mCheckEditEnableHitMissMode");
      this.mCheckEditEnableHitMissMode.Name = "mCheckEditEnableHitMissMode";
      this.mCheckEditEnableHitMissMode.Properties.Caption = resources.GetString("mCheckEditEnableHitMissMode.Properties.Caption");
      this.mCheckEditEnableHitMissMode.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("mCheckEditEnableHitMissMode.Properties.GlyphAlignment")));
      this.mCheckEditEnableHitMissMode.CheckedChanged += new System.EventHandler(this.mCheckEditEnableHitMissMode_CheckedChanged);
      // 
      // mLabelControlScoreLevelForHit
      // 
      resources.ApplyResources(this.mLabelControlScoreLevelForHit, "mLabelControlScoreLevelForHit");
      this.mLabelControlScoreLevelForHit.Name = "mLabelControlScoreLevelForHit";
      // 
      // mSpinEditScoreLevelForHit
      // 
      resources.ApplyResources(this.mSpinEditScoreLevelForHit, "mSpinEditScoreLevelForHit");
      this.mSpinEditScoreLevelForHit.EnterMoveNextControl = true;
      this.mSpinEditScoreLevelForHit.Name = "mSpinEditScoreLevelForHit";
      this.mSpinEditScoreLevelForHit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.mSpinEditScoreLevelForHit.Properties.Mask.EditMask = resources.GetString("mSpinEditScoreLevelForHit.Properties.Mask.EditMask");
      this.mSpinEditScoreLevelForHit.Properties.MaxValue = new decimal(new int[] {
            109,
            0,
            0,
            65536});
      this.mSpinEditScoreLevelForHit.Validated += new System.EventHandler(this.mSpinEditScoreLevelForHit_Validated);
      // 
      // FiveTargetEventGroupEditorControl
      // 
      this.Controls.Add(this.mLabelControlScoreLevelForHit);
      this.Controls.Add(this.mSpinEditScoreLevelForHit);
      this.Controls.Add(this.mCheckEditEnableHitMissMode);
      this.Controls.Add(this.mLabelControlTextActiveShooterColor);
      this.Controls.Add(this.mColorEditActiveShooterColor);
      this.Controls.Add(this.mLabelControlPercent);
      this.Controls.Add(this.mSpinEditZoomFactor);
      this.Controls.Add(this.mLabelControlZoomFactor);
      this.Controls.Add(this.mCheckEditEnableFiveTargetEventView);
      this.Controls.Add(this.mLabelControlScoreZoneSizeUnit);
      this.Controls.Add(this.mCheckEditShowShots);
      this.Controls.Add(this.mLabelControlHitZoneRadius);
      this.Controls.Add(this.mSpinEditHitZoneRadius);
      this.Name = "FiveTargetEventGroupEditorControl";
      resources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditHitZoneRadius.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditShowShots.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnableFiveTargetEventView.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditZoomFactor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mColorEditActiveShooterColor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mCheckEditEnableHitMissMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mSpinEditScoreLevelForHit.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.SpinEdit mSpinEditHitZoneRadius;
    private DevExpress.XtraEditors.LabelControl mLabelControlHitZoneRadius;
    private System.Windows.Forms.FontDialog mFontDialog;
    private DevExpress.XtraEditors.CheckEdit mCheckEditShowShots;
    private DevExpress.XtraEditors.LabelControl mLabelControlScoreZoneSizeUnit;
    private DevExpress.XtraEditors.CheckEdit mCheckEditEnableFiveTargetEventView;
    private DevExpress.XtraEditors.LabelControl mLabelControlZoomFactor;
    private DevExpress.XtraEditors.SpinEdit mSpinEditZoomFactor;
    private DevExpress.XtraEditors.LabelControl mLabelControlPercent;
    private DevExpress.XtraEditors.LabelControl mLabelControlTextActiveShooterColor;
    private DevExpress.XtraEditors.ColorEdit mColorEditActiveShooterColor;
    private DevExpress.XtraEditors.CheckEdit mCheckEditEnableHitMissMode;
    private DevExpress.XtraEditors.LabelControl mLabelControlScoreLevelForHit;
    private DevExpress.XtraEditors.SpinEdit mSpinEditScoreLevelForHit;
  }
}
