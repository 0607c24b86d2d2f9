/*
 * Declares a shooting range inside a championship. It links back through SetChampionshipReference,
 * owns an array of shoot events extended through AddShootEvent, and can list its shotgun
 * competition days.
 */
using System.Drawing;

using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Tree;
using Bravorio.Legacy.Common.Rank.Contracts.TrapAndSkeet;

namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public interface IRange
						:			INugget, 
									IRankObjectContainer,
									ITreeListInformer,
									ITargetDefiner
	{
		#region backlinks
		IChampionship Championship {get;}
		void SetChampionshipReference (IChampionship championship);
		#endregion backlinks
		#region shoot event
		IShootEvent[]			ShootEvents {get;}
		IShootEvent				AddShootEvent (IShootEvent shootEvent);
		bool				IsRangeEnabled {get;}
		#endregion shoot event
		#region non persistent stuff
		/// <summary>
		/// These members use new to redeclare same-named inherited members as settable properties
		/// on IRange.
		/// </summary>
		new string				AdressMap {get;set;}
		new string				AdressMapForFinals {get;set;}
		new string				ShortName {get;set;}
		new Color				RangeColor {get;set;}
		new string				Location {get;set;}
		new bool				IsOutDoor {get;set;}
		int						SortIndex {get;set;}
		#endregion non persistent stuff

		#region "business" logic
		IShotgunCompetitionDay[]	GetShotgunCompetitionDays ();
		#endregion "business" logic
	}
}
