/*
 * Shows one SimpleFiveTargetEventConfigGroup, held in the inherited mEditValue, in check boxes,
 * spin edits and a color edit, and writes each change straight back into that same object. OnLoad
 * fills the controls through UpdateView. After that, each handler copies one control's value into
 * the group and raises OnValuesChanged. Check boxes write on CheckedChanged, while the spin and
 * color edits write only on Validated, when focus leaves them.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;				

#endregion


namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  public partial class FiveTargetEventGroupEditorControl : BaseEditorControl
  {
    /// <summary>
    /// Set only while OnLoad fills the controls, so the CheckedChanged events raised by setting
    /// Checked neither write back nor report a change.
    /// </summary>
    private bool mIsInitializing = false;
    #region Construction and Destruction

    public FiveTargetEventGroupEditorControl()
    {
      // Required Windows Form Designer support
      InitializeComponent();
      // Default caption; the two-argument constructor runs this first and then overwrites it.
      mCaption = "FiveTargetEvent";
      Initialize();
    }
    public FiveTargetEventGroupEditorControl(string caption, Icon icon)
      : this()
    {
      mCaption = caption;
      mIcon = icon;
    }

    #endregion

    private void Initialize()
    {
    }

    private void UpdateView()
    {
      // mEditValue must already hold a SimpleFiveTargetEventConfigGroup when this runs; any other
      // type makes the cast throw.
      SimpleFiveTargetEventConfigGroup group = (SimpleFiveTargetEventConfigGroup)mEditValue;
      mCheckEditEnableFiveTargetEventView.Checked = group.EnableFiveTargetEventView;
      mCheckEditShowShots.Checked = group.ShowShots;
      mSpinEditHitZoneRadius.EditValue = group.HitZoneRadius;
      mSpinEditZoomFactor.EditValue = group.ZoomFactor;
      mColorEditActiveShooterColor.Color = group.ActiveShooterColor;
      mCheckEditEnableHitMissMode.Checked = group.EnableHitMissMode;
      mSpinEditScoreLevelForHit.EditValue = group.ScoreLevelForHit;
      // The score level editor follows the hit/miss check box and is enabled only while that box
      // is checked.
      mSpinEditScoreLevelForHit.Enabled = mCheckEditEnableHitMissMode.Checked;
    }

    protected override void OnLoad(EventArgs e)
    {
      mIsInitializing = true;

      UpdateView();

      mIsInitializing = false;
    }

    private void mCheckEditEnableFiveTargetEventView_CheckedChanged(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).EnableFiveTargetEventView = mCheckEditEnableFiveTargetEventView.Checked;
        OnValuesChanged();
      }
    }

    private void mCheckEditShowShots_CheckedChanged(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).ShowShots = mCheckEditShowShots.Checked;
        OnValuesChanged();
      }
    }

    /// <summary>
    /// The designer limits this spin edit to whole numbers from 100 to 65535, so the cast to uint
    /// keeps the value unchanged.
    /// </summary>
    private void mSpinEditHitZoneRadius_Validated(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).HitZoneRadius = (uint)mSpinEditHitZoneRadius.Value;
        OnValuesChanged();
      }
    }

    private void mSpinEditZoomFactor_Validated(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).ZoomFactor = (uint)mSpinEditZoomFactor.Value;
        OnValuesChanged();
      }
    }

    private void mColorEditActiveShooterColor_Validated(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).ActiveShooterColor = mColorEditActiveShooterColor.Color;
        OnValuesChanged();
      }
    }

    private void mCheckEditEnableHitMissMode_CheckedChanged(object sender, EventArgs e)
    {
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).EnableHitMissMode = mCheckEditEnableHitMissMode.Checked;
        OnValuesChanged();
        // Re-reads the group into the controls so the score level editor is enabled or disabled to
        // match the new mode.
        UpdateView();
      }
    }

    private void mSpinEditScoreLevelForHit_Validated(object sender, EventArgs e)
    {
      // The designer caps this editor at 10.9 (mantissa 109, scale 1). Value is a decimal and is
      // converted to the group's double.
      if (!mIsInitializing)
      {
        ((SimpleFiveTargetEventConfigGroup)mEditValue).ScoreLevelForHit = (double)(decimal)mSpinEditScoreLevelForHit.Value;
        OnValuesChanged();
      }
    }

  }
}
