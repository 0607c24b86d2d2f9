/*
 * Lists the kinds of version a repository can be asked to create.
 */
namespace Bravorio.Legacy.Common.Versionable
{
#region enum VersionableType


	/// <summary>
	/// Represents a HistoryType.
	/// </summary>
	public enum VersionableType
	{
        Draft,
        Intermediate,
        Preliminary,
        Approved
	}


#endregion enum VersionableType
}
