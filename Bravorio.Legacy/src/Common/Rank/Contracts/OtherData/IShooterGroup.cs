using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    /// <summary>A shooter group normally refers to the class of a shooter/team/pair. The group designation is a key feature to create separately ranked competitions within one single entity of championship.</summary>
    public interface IShooterGroup
    {
        int Index { get; set; }

        string Name { get; set; }

        string ShortName { get; set; }

        string Description { get; set; }

        IChampionship Championship { get; }

        void SetChampionshipReference(IChampionship championship);

        bool HideRank { get; set; }

        bool HideOnScoreboard { get; set; }

        bool CombineEliminationRelays { get; set; }

        bool ReadOnly { get; set; }

        int Legalisation { get; set; }
    }
}
