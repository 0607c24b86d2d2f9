/*
 * Bundles the shot settings for sighting shots, competition shots and the last shot into one
 * container and edits them through a sub-group dialog. Initialize creates the three sub-groups
 * under fixed names that the typed properties, CopyData and AssignData look up.
 * ShowSubGroupsDialog loads each sub-editor with a copy taken from the container editor's
 * SimpleShotConfigGroupContainer. It shows the dialog modally, and HandleDialogResult merges or
 * discards the edits in that edit value. Only AssignData writes into the live sub-groups.
 */
using System.Drawing;
using System.Windows.Forms;

using Bravorio.Legacy.Common;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.Common.Target.Contracts;
using Bravorio.Legacy.Common.Target.Contracts.Properties;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
	/// <summary>
	/// Gruppe von ShotConfigGruppen
	/// </summary>
	public class ShotConfigGroupContainer : BaseConfigGroupContainer
	{
		#region Felder

		/// <summary>
		/// Null after the parameterless constructor, in which case EditorControl returns null.
		/// </summary>
		private ShotGroupEditorControl mShotGroupEditorControl;

		#endregion // Felder

		#region Konstruktoren

		/// <summary>
		/// Default-Konstruktor
		/// </summary>
		public ShotConfigGroupContainer()
		{
			Initialize();

			mShotGroupEditorControl = null;
		}

		/// <summary>
		/// Konstruktor mit Name, Caption, Icon und Sortierposition
		/// </summary>
		public ShotConfigGroupContainer(string name, string caption, Bitmap icon, double sortPosition)
			: base(name, caption, (icon == null) ? Resources.Shot : icon, sortPosition)
		{
			Initialize();

			// The editor also receives this container, not just caption and icon.
			mShotGroupEditorControl = new ShotGroupEditorControl(caption, ImageHelper.IconFromBitmap(Icon), this);		
		}

		/// <summary>
		/// Sort positions 1.0, 2.0 and 3.0 order sighting, competition and last shot; a null icon
		/// lets each ShotConfigGroup fall back to Resources.Shot.
		/// </summary>
		void Initialize()
		{
			ShotConfigGroup shotGroup = new ShotConfigGroup("SightingShots",
				Resources.Caption_SightingShots, null, 1.0);
			ShotConfigGroup compShotGroup = new ShotConfigGroup("CompetitionShots",
				Resources.Caption_CompetitionShots, null, 2.0);
			LastShotConfigGroup lastShotGroup = new LastShotConfigGroup("LastShot",
				Resources.Caption_LastShot, null, 3.0);

			(shotGroup["FillColor"]).DefaultValue = Color.Turquoise;
			(compShotGroup["FillColor"]).DefaultValue = Color.Turquoise;
			(lastShotGroup["FillColor"]).DefaultValue = Color.Yellow;

			// The names given above must match the strings later passed to GetSubGroup, or the
			// typed properties and casts find nothing.
			base.mGroupList.Add(shotGroup);
			base.mGroupList.Add(compShotGroup);
			base.mGroupList.Add(lastShotGroup);
		}

		#endregion // Konstruktoren

		#region Eigenschaften

		/// <summary>
		/// ConfigEditor-Control
		/// </summary>
		public override IConfigEditor EditorControl
		{
			get { return mShotGroupEditorControl; }
		}

		/// <summary>
		/// Shotparameter für Sichtschüsse
		/// </summary>
		public ShotConfigGroup SightingShots
		{
			get { return (ShotConfigGroup)GetSubGroup("SightingShots"); }
		}

		/// <summary>
		/// Shotparameter für Wettkampfschüsse
		/// </summary>
		public ShotConfigGroup CompetitionShots
		{
			get { return (ShotConfigGroup)GetSubGroup("CompetitionShots"); }
		}

		/// <summary>
		/// Shotparameter für letzten Schuss
		/// </summary>
		public LastShotConfigGroup LastShot
		{
			get { return (LastShotConfigGroup)GetSubGroup("LastShot"); }
		}

		#endregion // Eigenschaften

		#region Methoden (öffentlich)

		/// <summary>
		/// Zeigt den SubGroup-Dialog an
		/// </summary>
		/// <param name="userLevel">UserLevel des Benutzers</param>
		public override bool ShowSubGroupsDialog(ConfigUserLevel userLevel)
		{
			// The dialog control is built only once per container, and handlers are attached only
			// here, so repeated calls never subscribe ValuesChanged twice.
			if (mSubGroupDialogControl == null)
			{
				mSubGroupDialogControl = new ConfigDialogControl();

				mSubGroupDialogControl.ShowHideAcceptButton(false);
				TabEditorContainer tabEditorContainer = new TabEditorContainer(mCaption, ImageHelper.IconFromBitmap(Icon));
				

				foreach (IConfigGroup group in mGroupList)
				{						
					tabEditorContainer.InsertElement(group.EditorControl);
					// Any edit in a sub-editor marks the container editor as changed, which is
					// what this method returns.
					group.EditorControl.ValuesChanged += new System.EventHandler(EditorControl_ValuesChanged);
				}

				mSubGroupDialogControl.ConfigEditorContainer = tabEditorContainer;
			}
			if (mSubGroupDialog == null) { mSubGroupDialog = new FormDialog(); }
			// Runs on every call: each sub-editor gets a fresh copy from the container's edit
			// value, so the dialog never edits that value directly. EditorControl.EditValue must
			// be a SimpleShotConfigGroupContainer, or the cast throws.
			SightingShots.EditorControl.EditValue = ((SimpleShotConfigGroupContainer)this.EditorControl.EditValue).SightingShots.CopyData();
			CompetitionShots.EditorControl.EditValue = ((SimpleShotConfigGroupContainer)this.EditorControl.EditValue).CompetitionShots.CopyData();
			LastShot.EditorControl.EditValue = ((SimpleShotConfigGroupContainer)this.EditorControl.EditValue).LastShot.CopyData();

			DialogResult dialogResult = mSubGroupDialog.Show(mSubGroupDialogControl,
				FormInfo.CreateModalFormInfo(mSubGroupDialogControl.ConfigEditorContainer.Caption,
				mSubGroupDialogControl.ConfigEditorContainer.Icon));

			HandleDialogResult(dialogResult);

			// True once a sub-editor raised ValuesChanged and the dialog was not cancelled,
			// because Cancel clears the flag.
			return this.EditorControl.HasChanged;
		}

		/// <summary>
		/// Only OK and Cancel are handled; any other result leaves the edit value and the
		/// sub-editors untouched.
		/// </summary>
		private void HandleDialogResult(DialogResult dialogResult)
		{
			SimpleShotConfigGroupContainer container = (SimpleShotConfigGroupContainer)EditorControl.EditValue;
			switch (dialogResult)
			{
				case DialogResult.OK:
					// OK copies only the changed sub-editors into the container's edit value; the
					// live sub-groups change only through AssignData.
					if (SightingShots.EditorControl.HasChanged) { container.SightingShots.AssignData(SightingShots.EditorControl.EditValue); }
					if (CompetitionShots.EditorControl.HasChanged) { container.CompetitionShots.AssignData(CompetitionShots.EditorControl.EditValue); }
					if (LastShot.EditorControl.HasChanged) { container.LastShot.AssignData(LastShot.EditorControl.EditValue); }
					break;
				case DialogResult.Cancel:
					// Cancel reloads each changed sub-editor from the untouched edit value, e.g.
					// after editing only competition shots, only that editor is reset.
					if (SightingShots.EditorControl.HasChanged) { SightingShots.EditorControl.EditValue = container.SightingShots.CopyData(); }
					if (CompetitionShots.EditorControl.HasChanged) { CompetitionShots.EditorControl.EditValue = container.CompetitionShots.CopyData(); }
					if (LastShot.EditorControl.HasChanged) { LastShot.EditorControl.EditValue = container.LastShot.CopyData(); }
					EditorControl.HasChanged = false;
					break;
			}
		}

		private void EditorControl_ValuesChanged(object sender, System.EventArgs e)
		{
			this.EditorControl.HasChanged = true;
		}

		/// <summary>
		/// Kopiert die Konfig-Daten in ein neues Objekt
		/// </summary>
		public override object CopyData()
		{
			SimpleShotConfigGroupContainer simpleShotGroupCont = new SimpleShotConfigGroupContainer();
			simpleShotGroupCont.SightingShots = (SimpleShotConfigGroup)((ShotConfigGroup)this.GetSubGroup("SightingShots")).CopyData();
			simpleShotGroupCont.CompetitionShots = (SimpleShotConfigGroup)((ShotConfigGroup)this.GetSubGroup("CompetitionShots")).CopyData();
			simpleShotGroupCont.LastShot = (SimpleLastShotConfigGroup)((LastShotConfigGroup)this.GetSubGroup("LastShot")).CopyData();

			return simpleShotGroupCont;
		}

		/// <summary>
		/// Weist die goverebenen Daten der Konfiguration zu
		/// </summary>
		public override void AssignData(object editValue)
		{
			// Each sub-group's AssignData may raise its own notification if its editor flagged a
			// change; the container then clears its flag and always notifies.
			SimpleShotConfigGroupContainer simpleShotGroup = (SimpleShotConfigGroupContainer)editValue;
			((ShotConfigGroup)this.GetSubGroup("SightingShots")).AssignData(simpleShotGroup.SightingShots);
			((ShotConfigGroup)this.GetSubGroup("CompetitionShots")).AssignData(simpleShotGroup.CompetitionShots);
			((LastShotConfigGroup)this.GetSubGroup("LastShot")).AssignData(simpleShotGroup.LastShot);
			EditorControl.HasChanged = false;
			OnConfigChanged();
		}

		#endregion // Operations
	}
}
