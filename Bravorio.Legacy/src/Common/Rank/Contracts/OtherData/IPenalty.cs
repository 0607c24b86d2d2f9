using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface IPenalty : INode, INamed
    {
        IChampionship Championship { get; }
        void SetChampionshipReference(IChampionship championship);

        /// <summary>The score value of the the penalty. This value gets substracted from the shooters aggregated result.</summary>
        double Value { get; set; }

        object This { get; }
    }
}
