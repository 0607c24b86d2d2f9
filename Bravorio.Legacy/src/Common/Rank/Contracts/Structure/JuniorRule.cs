/*
 * Junior age rules: EndOfYear is 0, RunningDate is 1.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
	public enum	JuniorRule
	{
		EndOfYear		= 0,
		RunningDate		= 1
	}
}
