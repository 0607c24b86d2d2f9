/*
 * Editor for the score board content group: a label and one button. Clicking the button opens the
 * container's tabbed sub-group dialog and raises OnValuesChanged when that dialog reports a
 * change.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Bravorio.Legacy.Common.Rank.Spectator.Contracts.Properties;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

#endregion


namespace Bravorio.Legacy.Common.Rank.Spectator.Contracts.ConfigPart
{
  public partial class SBContentGroupEditorControl : BaseEditorControl
  {
    private SBContentConfigGroupContainer mGroupContainer = null;


    #region Construction and Destruction

    public SBContentGroupEditorControl()
    {
      // Required Windows Form Designer support
      InitializeComponent();
      mCaption = "ScoreBoardContent";
    }
    public SBContentGroupEditorControl(string caption, Icon icon, SBContentConfigGroupContainer groupContainer)
      : this()
    {
      mCaption = caption;
      mIcon = icon;
      // The button click calls into this container, so it has to be set here; the parameterless
      // constructor leaves it null.
      this.mGroupContainer = groupContainer;
    }

    #endregion

    private void mSimpleButtonShotSettings_Click(object sender, EventArgs e)
    {
      if (mGroupContainer.ShowSubGroupsDialog(ConfigUserLevel.Bravorio))
      {
        this.OnValuesChanged();
      }
    }
  }
}
