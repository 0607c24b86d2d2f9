/*
 * Print command kinds Text, Start, Bin and Stop, numbered 0 to 3.
 */
namespace Bravorio.Legacy.Common.RciLayer.Commands 
{
	public enum	PrintType
	{
		Text		=0,
		Start		=1,
		Bin			=2,
		Stop		=3
	}
}
