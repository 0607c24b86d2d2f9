/*
 * Edits a SimpleZoomConfigGroup held in mEditValue through three combo boxes: the zoom kind, which
 * is filled from the ZoomKind enum with localized captions, and the min/predefined and max
 * percentages, which are filled from cZoomValues. On load, ShowHideControlItems copies the group
 * into the combos and shows the fields that fit its kind, while mIsInitializing keeps the change
 * handlers from writing back. After that, each handler parses the selected "NN%" item into an int,
 * stores it in the group and calls OnValuesChanged.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Bravorio.Legacy.Common.Helper.Language;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
	/// <summary>
	/// Контрола для редактирования параметров zoom-а на выходе
	/// </summary>
	public class ZoomGroupEditorControl : BaseEditorControl
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public ZoomGroupEditorControl()
		{
			// Must run before Initialize, because Initialize fills the combo boxes created here.
			InitializeComponent();
			mCaption      = "Zoom";
			Initialize();
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		public ZoomGroupEditorControl(string caption, System.Drawing.Icon icon):this()
		{
			// Runs after the parameterless constructor, so it replaces the "Zoom" caption set
			// there.
			this.mCaption = caption;
			this.mIcon = icon;
		}


		/// <summary>
		/// Handlers read these back by trimming '%' and parsing, so "750%" becomes 750.
		/// ShowHideControlItems selects items by formatting the stored int with "%", so a stored
		/// value missing from this list matches no item.
		/// </summary>
		private string[] cZoomValues = new string[] { "50%", "75%", "100%", "200%", "300%", "400%", "500%", "750%", "1000%" };

		/// <summary>
		/// Инициализация указанной контролы
		/// </summary>
		private void Initialize()
		{
			System.Resources.ResourceManager lResourceManager = new System.Resources.ResourceManager(typeof(Bravorio.Legacy.Common.Target.Contracts.Properties.Resources).FullName, typeof(Bravorio.Legacy.Common.Target.Contracts.Properties.Resources).Assembly);

			foreach( ZoomKind lZoomKind in Enum.GetValues( typeof( ZoomKind ) ))
			{
				// Looks up resource keys such as "Enum_ZoomKind_Predefined". The items follow
				// Enum.GetValues order, and ShowHideControlItems relies on that order when it uses
				// the enum's numeric value as SelectedIndex.
				mComboBoxEditZoomKind.Properties.Items.Add( new TranslatedObject<ZoomKind>(lZoomKind, lResourceManager.GetString( string.Format( "Enum_ZoomKind_{0}", lZoomKind.ToString() ))));
			}
			
			mComboBoxEditMinPredifined.Properties.Items.AddRange(cZoomValues);
			mComboBoxEditMax.Properties.Items.AddRange(cZoomValues);
		}



		/// <summary>
		/// Показывает или скрывает определенные части контролы в соответствии со значениями
		/// </summary>
		private void ShowHideControlItems()
		{
			// The cast treats the enum value as the item position, which holds only if the
			// ZoomKind values run 0, 1, 2… in declaration order.
			mComboBoxEditZoomKind.SelectedIndex = (int)((SimpleZoomConfigGroup)mEditValue).ZoomKind;
			switch (((SimpleZoomConfigGroup)mEditValue).ZoomKind)
			{
				case ZoomKind.Automatic:
				case ZoomKind.AutomaticLastShotOnly:
					this.mComboBoxEditMax.Visible = true;
					mComboBoxEditMax.SelectedItem = string.Format( "{0}%", ((SimpleZoomConfigGroup)mEditValue).MaxZoomValue );
					this.mLabelControlMax.Visible = true;
					// Automatic kinds use the shared combo for the minimum, while Predefined uses
					// it for the single fixed value.
					this.mLabelControlMinPredefined.Text = "Min:";
					mComboBoxEditMinPredifined.SelectedItem = string.Format("{0}%", ((SimpleZoomConfigGroup)mEditValue).MinZoomValue);
					this.mComboBoxEditMinPredifined.Visible = true;
					break;
				case ZoomKind.Predefined:
					this.mComboBoxEditMax.Visible = false;
					this.mLabelControlMax.Visible = false;
					this.mLabelControlMinPredefined.Text = "Zoom:";
					mComboBoxEditMinPredifined.SelectedItem = string.Format("{0}%", ((SimpleZoomConfigGroup)mEditValue).PredefinedValue);
					this.mComboBoxEditMinPredifined.Visible = true;
					break;
				case ZoomKind.None:
					this.mComboBoxEditMax.Visible = false;
					this.mComboBoxEditMinPredifined.Visible = false;
					this.mLabelControlMinPredefined.Text = string.Empty;
					this.mLabelControlMax.Visible = false;
					break;
			}
		}



		
		/// <summary>
		/// Обработчик события Load
		/// </summary>
		protected override void OnLoad( System.EventArgs e )
		{
			// Setting selections raises SelectedIndexChanged, and the flag keeps loading from
			// writing into the group or raising OnValuesChanged.
			mIsInitializing = true;
			ShowHideControlItems();
			mIsInitializing = false;
		}


		private bool mIsInitializing = false;

		private void mComboBoxEditZoomKind_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( !mIsInitializing )
			{
				((SimpleZoomConfigGroup)mEditValue).ZoomKind = ((TranslatedObject<ZoomKind>)mComboBoxEditZoomKind.SelectedItem).Value;
				// Refreshes which fields are visible for the new kind. The flag is false here, so
				// any changed selection also reaches the min and max handlers.
				ShowHideControlItems();
				OnValuesChanged();
			}
		}

		private void mComboBoxEditMinPredifined_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( !mIsInitializing )
			{
				// The one combo writes PredefinedValue in Predefined mode and MinZoomValue
				// otherwise. Under None the combo is hidden.
				if( ((SimpleZoomConfigGroup)mEditValue).ZoomKind == ZoomKind.Predefined )
				{
					((SimpleZoomConfigGroup)mEditValue).PredefinedValue = int.Parse(mComboBoxEditMinPredifined.SelectedItem.ToString().Trim(new char[]{'%'}));
				}
				else
				{
					((SimpleZoomConfigGroup)mEditValue).MinZoomValue = int.Parse(mComboBoxEditMinPredifined.SelectedItem.ToString().Trim(new char[]{'%'}));
				}

				OnValuesChanged();
			}
		}

		/// <summary>
		/// Only reachable by the user for the Automatic kinds, since the combo is hidden otherwise.
		/// </summary>
		private void mComboBoxEditMax_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( !mIsInitializing )
			{
				((SimpleZoomConfigGroup)mEditValue).MaxZoomValue = int.Parse(mComboBoxEditMax.SelectedItem.ToString().Trim(new char[] { '%' }));
				OnValuesChanged();
			}
		}

		private System.ComponentModel.IContainer components = null;
		private ComboBoxEdit mComboBoxEditZoomKind;
		private ComboBoxEdit mComboBoxEditMinPredifined;
		private ComboBoxEdit mComboBoxEditMax;
		private LabelControl mLabelControlZoomKind;
		private LabelControl mLabelControlMinPredefined;
		private LabelControl mLabelControlMax;
		private LabelControl mLabelControlDescription;

		/// <summary>
		/// Освобождает используемые ресурсы
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoomGroupEditorControl));
			this.mComboBoxEditZoomKind = new ComboBoxEdit();
			this.mComboBoxEditMinPredifined = new ComboBoxEdit();
			this.mComboBoxEditMax = new ComboBoxEdit();
			this.mLabelControlZoomKind = new LabelControl();
			this.mLabelControlMinPredefined = new LabelControl();
			this.mLabelControlMax = new LabelControl();
			this.mLabelControlDescription = new LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditZoomKind.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMinPredifined.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMax.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mComboBoxEditZoomKind
			// 
			resources.ApplyResources(this.mComboBoxEditZoomKind, "mComboBoxEditZoomKind");
			this.mComboBoxEditZoomKind.Name = "mComboBoxEditZoomKind";
			this.mComboBoxEditZoomKind.Properties.AccessibleDescription = resources.GetString("mComboBoxEditZoomKind.Properties.AccessibleDescription");
			this.mComboBoxEditZoomKind.Properties.AccessibleName = resources.GetString("mComboBoxEditZoomKind.Properties.AccessibleName");
			this.mComboBoxEditZoomKind.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditZoomKind.Properties.AutoHeight")));
			this.mComboBoxEditZoomKind.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("mComboBoxEditZoomKind.Properties.Buttons"))))});
			this.mComboBoxEditZoomKind.Properties.NullValuePrompt = resources.GetString("mComboBoxEditZoomKind.Properties.NullValuePrompt");
			this.mComboBoxEditZoomKind.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditZoomKind.Properties.NullValuePromptShowForEmptyValue")));
			this.mComboBoxEditZoomKind.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.mComboBoxEditZoomKind.SelectedIndexChanged += new System.EventHandler(this.mComboBoxEditZoomKind_SelectedIndexChanged);
			// 
			// mComboBoxEditMinPredifined
			// 
			resources.ApplyResources(this.mComboBoxEditMinPredifined, "mComboBoxEditMinPredifined");
			this.mComboBoxEditMinPredifined.Name = "mComboBoxEditMinPredifined";
			this.mComboBoxEditMinPredifined.Properties.AccessibleDescription = resources.GetString("mComboBoxEditMinPredifined.Properties.AccessibleDescription");
			this.mComboBoxEditMinPredifined.Properties.AccessibleName = resources.GetString("mComboBoxEditMinPredifined.Properties.AccessibleName");
			this.mComboBoxEditMinPredifined.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditMinPredifined.Properties.AutoHeight")));
			this.mComboBoxEditMinPredifined.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("mComboBoxEditMinPredifined.Properties.Buttons"))))});
			this.mComboBoxEditMinPredifined.Properties.NullValuePrompt = resources.GetString("mComboBoxEditMinPredifined.Properties.NullValuePrompt");
			this.mComboBoxEditMinPredifined.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditMinPredifined.Properties.NullValuePromptShowForEmptyValue")));
			this.mComboBoxEditMinPredifined.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.mComboBoxEditMinPredifined.SelectedIndexChanged += new System.EventHandler(this.mComboBoxEditMinPredifined_SelectedIndexChanged);
			// 
			// mComboBoxEditMax
			// 
			resources.ApplyResources(this.mComboBoxEditMax, "mComboBoxEditMax");
			this.mComboBoxEditMax.Name = "mComboBoxEditMax";
			this.mComboBoxEditMax.Properties.AccessibleDescription = resources.GetString("mComboBoxEditMax.Properties.AccessibleDescription");
			this.mComboBoxEditMax.Properties.AccessibleName = resources.GetString("mComboBoxEditMax.Properties.AccessibleName");
			this.mComboBoxEditMax.Properties.AutoHeight = ((bool)(resources.GetObject("mComboBoxEditMax.Properties.AutoHeight")));
			this.mComboBoxEditMax.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton(((ButtonPredefines)(resources.GetObject("mComboBoxEditMax.Properties.Buttons"))))});
			this.mComboBoxEditMax.Properties.NullValuePrompt = resources.GetString("mComboBoxEditMax.Properties.NullValuePrompt");
			this.mComboBoxEditMax.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("mComboBoxEditMax.Properties.NullValuePromptShowForEmptyValue")));
			this.mComboBoxEditMax.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.mComboBoxEditMax.SelectedIndexChanged += new System.EventHandler(this.mComboBoxEditMax_SelectedIndexChanged);
			// 
			// mLabelControlZoomKind
			// 
			resources.ApplyResources(this.mLabelControlZoomKind, "mLabelControlZoomKind");
			this.mLabelControlZoomKind.Name = "mLabelControlZoomKind";
			// 
			// mLabelControlMinPredefined
			// 
			resources.ApplyResources(this.mLabelControlMinPredefined, "mLabelControlMinPredefined");
			this.mLabelControlMinPredefined.Name = "mLabelControlMinPredefined";
			// 
			// mLabelControlMax
			// 
			resources.ApplyResources(this.mLabelControlMax, "mLabelControlMax");
			this.mLabelControlMax.Name = "mLabelControlMax";
			// 
			// mLabelControlDescription
			// 
			resources.ApplyResources(this.mLabelControlDescription, "mLabelControlDescription");
			this.mLabelControlDescription.Name = "mLabelControlDescription";
			// 
			// ZoomGroupEditorControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mLabelControlDescription);
			this.Controls.Add(this.mLabelControlMax);
			this.Controls.Add(this.mLabelControlMinPredefined);
			this.Controls.Add(this.mLabelControlZoomKind);
			this.Controls.Add(this.mComboBoxEditMax);
			this.Controls.Add(this.mComboBoxEditMinPredifined);
			this.Controls.Add(this.mComboBoxEditZoomKind);
			this.Name = "ZoomGroupEditorControl";
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditZoomKind.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMinPredifined.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboBoxEditMax.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
