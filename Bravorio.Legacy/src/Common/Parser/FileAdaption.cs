namespace Bravorio.Legacy.Common.Parser
{
	/// <summary>
	/// A filter applied to the text of a file before it is parsed.
	/// </summary>
	public delegate string FileAdaption(string data);
}
