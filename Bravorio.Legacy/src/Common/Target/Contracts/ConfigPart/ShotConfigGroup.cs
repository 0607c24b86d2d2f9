/*
 * Holds the display settings for one kind of shot (symbol, size, arrow, connecting line, shot
 * number and three colours) as named, typed entries in the inherited ParamList. Each property
 * reads or writes its entry by key. The editor works on a detached SimpleShotConfigGroup: CopyData
 * snapshots all nine values, and AssignData writes an edited snapshot back, raising
 * OnConfigChanged only when the editor control reports a change. Only the named constructor builds
 * an editor control.
 */
using System.Drawing;

using Bravorio.Legacy.Common.Target.Contracts.Properties;
using Bravorio.Legacy.Common.Helper;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;
using Bravorio.Legacy.Common.Target.Contracts;

namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
	/// <summary>
	/// Config-Gruppe von Shot-Parametern
	/// </summary>
	public class ShotConfigGroup : BaseConfigGroup, IShotAppearance
	{
		#region Felder

		/// <summary>
		/// Stays null when the parameterless constructor is used, so EditorControl then returns
		/// null.
		/// </summary>
		private ShotEditorControl mShotEditorControl;

		#endregion // Felder

		#region Konstruktoren

		/// <summary>
		/// Default-Konstruktor
		/// </summary>
		public ShotConfigGroup()
		{
			// Registers the same nine parameters as the named constructor, so the property keys
			// resolve on either construction path.
			InitParamList();

			mShotEditorControl = null;
		}

		/// <summary>
		/// Konstruktor mit Name, Caption, Icon und Sortierposition
		/// </summary>
		public ShotConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
			: base(name, caption, icon ?? Resources.Shot, sortPosition)
		{
			InitParamList();

			// Converts the inherited Icon for the editor; the base constructor was handed
			// Resources.Shot in place of a null icon.
			mShotEditorControl = new ShotEditorControl(caption, ImageHelper.IconFromBitmap(Icon));
		}

		/// <summary>
		/// Initialisieren der Parameterliste
		/// </summary>
		void InitParamList()
		{
			// Each key here is the string a property below looks up, and each default's type is
			// the type its getter casts to, e.g. SymbolSize starts at 5 and is read back with
			// (int); a key or type changed here must change there too.
			ParamList.Add(new ConfigParameter<ShotSymbol>("Symbol", ShotSymbol.Automatic));
			ParamList.Add(new ConfigParameter<bool>("ShowShotNumber", false));
			ParamList.Add(new ConfigParameter<bool>("DrawArrow", false));
			ParamList.Add(new ConfigParameter<bool>("DrawLineBetweenShots", false));
			ParamList.Add(new ConfigParameter<int>("SymbolSize", 5));
			ParamList.Add(new ConfigParameter<Color>("FillColor", Color.Turquoise));
			ParamList.Add(new ConfigParameter<Color>("BorderColor", Color.DimGray));
			ParamList.Add(new ConfigParameter<Color>("NumberColor", Color.Black));
			// The key is spelled NubmerBackgroundColor, and the NumberBackgroundColor property
			// uses the same spelling, so both places must stay identical.
			ParamList.Add(new ConfigParameter<Color>("NubmerBackgroundColor", Color.Transparent));
		}

		#endregion // Konstruktoren

		#region Eigenschaften

		/// <summary>
		/// Symbol-Eigenschaft
		/// </summary>
		public ShotSymbol ShotSymbol
		{
			// The unboxing cast needs Value to hold a ShotSymbol; a value of any other type stored
			// under this key makes the getter throw InvalidCastException.
			get { return (ShotSymbol)this["Symbol"].Value; }
			set { this["Symbol"].Value = value; }
		}

		/// <summary>
		/// Shot-Nummer anzeigen
		/// </summary>
		public bool ShowShotNumber
		{
			get { return (bool)this["ShowShotNumber"].Value; }
			set { this["ShowShotNumber"].Value = value; }
		}

		/// <summary>
		/// Pfeile anzeigen
		/// </summary>
		public bool DrawArrow
		{
			get { return (bool)this["DrawArrow"].Value; }
			set { this["DrawArrow"].Value = value; }
		}

		/// <summary>
		/// Linie zwischen Shots anzeigen
		/// </summary>
		public bool DrawLineBetweenShots
		{
			get { return (bool)this["DrawLineBetweenShots"].Value; }
			set { this["DrawLineBetweenShots"].Value = value; }
		}

		/// <summary>
		/// Füllfarbe
		/// </summary>
		public Color FillColor
		{
			get { return (Color)this["FillColor"].Value; }
			set { this["FillColor"].Value = value; }
		}

		/// <summary>
		/// Rahmenfarbe
		/// </summary>
		public Color BorderColor
		{
			get { return (Color)this["BorderColor"].Value; }
			set { this["BorderColor"].Value = value; }
		}

		/// <summary>
		/// Farbe der Shotnummer
		/// </summary>
		public Color NumberColor
		{
			get { return (Color)this["NumberColor"].Value; }
			set { this["NumberColor"].Value = value; }
		}

		/// <summary>
		/// Hintergrundfarbe der Shotnummer
		/// </summary>
		public Color NumberBackgroundColor
		{
			get { return (Color)this["NubmerBackgroundColor"].Value; }
			set { this["NubmerBackgroundColor"].Value = value; }
		}

		/// <summary>
		/// Symbolgröße
		/// </summary>
		public int SymbolSize
		{
			get { return (int)this["SymbolSize"].Value; }
			set { this["SymbolSize"].Value = value; }
		}

		/// <summary>
		/// ConfigEditor-Control
		/// </summary>
		public override IConfigEditor EditorControl
		{
			get { return mShotEditorControl; }
		}

		#endregion // Eigenschaften

		#region Methoden (öffentlich)

		/// <summary>
		/// Kopiert die konfig-Daten in ein neues Objekt
		/// </summary>
		public override object CopyData()
		{
			// The editor gets this copy, so edits change the copy and not the live parameters
			// until AssignData runs.
			SimpleShotConfigGroup simpleShotGroup = new SimpleShotConfigGroup();

			simpleShotGroup.ShotSymbol = ShotSymbol;
			simpleShotGroup.DrawArrow = DrawArrow;
			simpleShotGroup.DrawLineBetweenShots = DrawLineBetweenShots;
			simpleShotGroup.ShowShotNumber = ShowShotNumber;
			simpleShotGroup.SymbolSize = SymbolSize;
			simpleShotGroup.FillColor = FillColor;
			simpleShotGroup.BorderColor = BorderColor;
			simpleShotGroup.NumberColor = NumberColor;
			// The snapshot names this field NbrBackgroundColor; AssignData maps it back the same
			// way.
			simpleShotGroup.NbrBackgroundColor = NumberBackgroundColor;

			return simpleShotGroup;
		}

		/// <summary>
		/// Weist die goverebenen Daten der Konfiguration zu
		/// </summary>
		public override void AssignData(object editValue)
		{
			// A value that is not a SimpleShotConfigGroup makes this cast throw before any
			// property is written.
			SimpleShotConfigGroup simpleShotGroup = (SimpleShotConfigGroup)editValue;

			ShotSymbol = simpleShotGroup.ShotSymbol;
			DrawArrow = simpleShotGroup.DrawArrow;
			DrawLineBetweenShots = simpleShotGroup.DrawLineBetweenShots;
			ShowShotNumber = simpleShotGroup.ShowShotNumber;
			SymbolSize = simpleShotGroup.SymbolSize;
			FillColor = simpleShotGroup.FillColor;
			BorderColor = simpleShotGroup.BorderColor;
			NumberColor = simpleShotGroup.NumberColor;
			NumberBackgroundColor = simpleShotGroup.NbrBackgroundColor;
			// Listeners are notified only when the editor flagged an edit, and the flag is reset
			// so a later assignment without new edits raises nothing.
			if (EditorControl.HasChanged)
			{
				EditorControl.HasChanged = false;
				OnConfigChanged();
			}
		}

		#endregion // Operations
	}
}
