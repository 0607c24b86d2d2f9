/*
 * Selects which program version detail is meant: version, name or build date.
 */
using System;

namespace Bravorio.Legacy.Common.RciLayer.ProgramVersion
{
	public enum ProgramVersionType
	{
		Version,
		Name,
		BuildDate
	}
}
