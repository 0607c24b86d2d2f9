namespace Bravorio.Legacy.Common.RciLayer.Program 
{
	public enum	ScoreFormat
	{
		EntireRings		=0,		// "..",		  1 bis 10.
		TenthRing		=1,		// ".." + "." + "p", zehn bis hundert. Programmname = "1/10"
		HundrethRing	=2,		// ".." + "." + "p", hundert bis eintausend. Programmname = "1/100"

		ScoreUndefined	=15		//noch undefiniert
	}
}
