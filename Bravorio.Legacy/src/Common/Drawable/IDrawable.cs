using System.Collections;
using System.Drawing;

namespace Bravorio.Legacy.Common.Drawable
{
	/// <summary>
	/// Something that draws itself into the "CLIP" rectangle of the properties.
	/// </summary>
	public interface IDrawable
	{
		void Draw(object sender, Graphics g, Hashtable properties);
	}
}
