namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// Describes a duel between two teams.
    /// </summary>
    public interface ITeamDuell
    {
    }
}
