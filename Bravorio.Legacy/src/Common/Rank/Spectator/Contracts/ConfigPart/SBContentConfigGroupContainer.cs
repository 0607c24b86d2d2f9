/*
 * Groups the score board document, target and five-target-event settings as three named sub-groups
 * and edits them through one tabbed dialog. The container's own editor holds a
 * SimpleSBContentConfigGroupContainer. Before each dialog run, ShowSubGroupsDialog hands each
 * sub-group editor a copy of its part. HandleDialogResult then either copies the changed parts
 * back on OK or resets the editors on Cancel. Any ValuesChanged from a sub-group editor marks the
 * container's editor as changed, and that flag is what ShowSubGroupsDialog returns. CopyData and
 * AssignData move all three parts at once between the sub-groups and a Simple container object.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;

using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;
using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;

#endregion

namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  public class SBContentConfigGroupContainer : BaseConfigGroupContainer
  {
    private SBContentGroupEditorControl mSBContentGroupEditorControl = null;


    #region Construction and Destruction

    public SBContentConfigGroupContainer()
    {
      Initialize();
      // With this constructor no editor control is made, so EditorControl returns null.
      mSBContentGroupEditorControl = null;
    }
    /// <summary>
    /// A null icon falls back to the ScoreBoardContent resource image.
    /// </summary>
    public SBContentConfigGroupContainer(string name, string caption, Bitmap icon, double sortPosition)
      : base(name, caption, (icon == null ? Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties.Resources.ScoreBoardContent : icon), sortPosition)
    {
      Initialize();
      mSBContentGroupEditorControl = new SBContentGroupEditorControl(caption, ImageHelper.IconFromBitmap(this.Icon), this);
    }
    #endregion


    private void Initialize()
    {
      // The names given here are the keys that the properties, CopyData and AssignData pass to
      // GetSubGroup, so renaming one means changing each lookup.
      SBDocumentsConfigGroup sbRanklist = new SBDocumentsConfigGroup("ScoreBoardDocuments", Resources.Caption_SBDocuments, null, 1);
      SBTargetsConfigGroup sbTargets = new SBTargetsConfigGroup("ScoreBoardTargets", Resources.Caption_SBTargets, null, 2);
      FiveTargetEventConfigGroup sbEvent = new FiveTargetEventConfigGroup("FiveTargetEvent", Resources.Caption_FiveTargetEvents, null, 3);
      mGroupList.Add(sbRanklist);
      mGroupList.Add(sbTargets);
      mGroupList.Add(sbEvent);
    }

    #region IConfigGroup Members
    public override IConfigEditor EditorControl
    {
      get { return mSBContentGroupEditorControl; }
    }
    #endregion

    #region Properties
    public SBDocumentsConfigGroup ScoreBoardRanklist
    {
      get { return ((SBDocumentsConfigGroup)GetSubGroup("ScoreBoardDocuments")); }
    }
    public SBTargetsConfigGroup ScoreBoardTargets
    {
      get { return ((SBTargetsConfigGroup)GetSubGroup("ScoreBoardTargets")); }
    }
    public FiveTargetEventConfigGroup FiveTargetEvents
    {
      get { return ((FiveTargetEventConfigGroup)GetSubGroup("FiveTargetEvent")); }
    }
    #endregion

    #region Methods
    public override bool ShowSubGroupsDialog(ConfigUserLevel userLevel)
    {
      DialogResult dialogResult;
      // The dialog control is built once and reused. The ValuesChanged handlers are attached
      // inside this block, so each sub-group editor has exactly one subscription across repeated
      // calls.
      if (mSubGroupDialogControl == null)
      {
        mSubGroupDialogControl = new ConfigDialogControl();
        mSubGroupDialogControl.ShowHideAcceptButton(false);
        TabEditorContainer editorContainer = new TabEditorContainer(mCaption, ImageHelper.IconFromBitmap(this.Icon));
        foreach (IConfigGroup sg in mGroupList)
        {
          editorContainer.InsertElement(sg.EditorControl);
          sg.EditorControl.ValuesChanged += new EventHandler(EditorControl_ValuesChanged);
        }
        mSubGroupDialogControl.ConfigEditorContainer = editorContainer;
      }
      if (mSubGroupDialog == null)
      {
        mSubGroupDialog = new FormDialog();
      }
      // Each run starts from copies of the editor's current values, so edits made in the dialog
      // stay off the stored value until OK is handled.
      this.ScoreBoardRanklist.EditorControl.EditValue = ((SimpleSBContentConfigGroupContainer)this.EditorControl.EditValue).ScoreBoardRanklist.CopyData();
      this.ScoreBoardTargets.EditorControl.EditValue = ((SimpleSBContentConfigGroupContainer)this.EditorControl.EditValue).ScoreBoardTargets.CopyData();
      this.FiveTargetEvents.EditorControl.EditValue = ((SimpleSBContentConfigGroupContainer)this.EditorControl.EditValue).FiveTargetEvents.CopyData();
      dialogResult = mSubGroupDialog.Show(mSubGroupDialogControl, FormInfo.CreateModalFormInfo(mSubGroupDialogControl.ConfigEditorContainer.Caption, mSubGroupDialogControl.ConfigEditorContainer.Icon));
      this.HandleDialogResult(dialogResult);
      // After Cancel this is always false; after OK it stays true once any sub-group editor has
      // raised ValuesChanged.
      return this.EditorControl.HasChanged;
    }
    private void HandleDialogResult(DialogResult dialogResult)
    {
      SimpleSBContentConfigGroupContainer editValue = ((SimpleSBContentConfigGroupContainer)this.EditorControl.EditValue);
      switch (dialogResult)
      {
        // Only parts whose editor reports HasChanged are copied back into the container editor's
        // value; unchanged parts keep their current data.
        case DialogResult.OK:
          if (this.ScoreBoardRanklist.EditorControl.HasChanged)
          {
            editValue.ScoreBoardRanklist.AssignData(ScoreBoardRanklist.EditorControl.EditValue);
          }
          if (this.ScoreBoardTargets.EditorControl.HasChanged)
          {
            editValue.ScoreBoardTargets.AssignData(ScoreBoardTargets.EditorControl.EditValue);
          }
          if (this.FiveTargetEvents.EditorControl.HasChanged)
          {
            editValue.FiveTargetEvents.AssignData(FiveTargetEvents.EditorControl.EditValue);
          }
          // Leave the rest just as dialog returned it.
          break;
        // Changed editors get a fresh copy of the kept value, so the next dialog shows the old
        // data. Results other than OK and Cancel change nothing here.
        case DialogResult.Cancel:
          // restore old values and scores into dialog
          if (this.ScoreBoardRanklist.EditorControl.HasChanged)
          {
            this.ScoreBoardRanklist.EditorControl.EditValue = editValue.ScoreBoardRanklist.CopyData();
          }
          if (this.ScoreBoardTargets.EditorControl.HasChanged)
          {
            this.ScoreBoardTargets.EditorControl.EditValue = editValue.ScoreBoardTargets.CopyData();
          }
          if (this.FiveTargetEvents.EditorControl.HasChanged)
          {
            this.FiveTargetEvents.EditorControl.EditValue = editValue.FiveTargetEvents.CopyData();
          }
          // ... and set HasChanged flag to false as well
          this.EditorControl.HasChanged = false;
          break;
      }
    }

    /// <summary>
    /// Hooked to every sub-group editor in ShowSubGroupsDialog.
    /// </summary>
    private void EditorControl_ValuesChanged(object sender, EventArgs e)
    {
      this.EditorControl.HasChanged = true;
    }

    public override object CopyData()
    {
      // Each part is produced by its sub-group's own CopyData and cast to the matching Simple
      // type.
      return new SimpleSBContentConfigGroupContainer()
      {
        ScoreBoardRanklist = (SimpleSBDocumentsConfigGroup)((SBDocumentsConfigGroup)GetSubGroup("ScoreBoardDocuments")).CopyData(),
        ScoreBoardTargets = (SimpleSBTargetsConfigGroup)((SBTargetsConfigGroup)GetSubGroup("ScoreBoardTargets")).CopyData(),
        FiveTargetEvents = (SimpleFiveTargetEventConfigGroup)((FiveTargetEventConfigGroup)GetSubGroup("FiveTargetEvent")).CopyData()
      };
    }
    public override void AssignData(object editValue)
    {
      SimpleSBContentConfigGroupContainer newValues = (SimpleSBContentConfigGroupContainer)editValue;

      ((SBDocumentsConfigGroup)GetSubGroup("ScoreBoardDocuments")).AssignData(newValues.ScoreBoardRanklist);
      ((SBTargetsConfigGroup)GetSubGroup("ScoreBoardTargets")).AssignData(newValues.ScoreBoardTargets);
      ((FiveTargetEventConfigGroup)GetSubGroup("FiveTargetEvent")).AssignData(newValues.FiveTargetEvents);
      // Once the sub-groups take the new values, the editor no longer counts as changed, and
      // OnConfigChanged is raised once for all three parts.
      this.EditorControl.HasChanged = false;
      this.OnConfigChanged();
    }
    #endregion
  }
}
