using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface IRecordType : INode, INamed
    {
        IChampionship Championship { get; }
        void SetChampionshipReference(IChampionship championship);
        /// <summary>
        /// As an example: "OR", "AWR", "OJR", "EWR" or "EJR", "CJR", "CSR", "FOR", "FWR", "FJR", "FP" or "FR" etc. etc.
        /// </summary>
        string ShortName { get; set; }

        bool Beatable { get; set; }
        bool IsEnabled { get; set; }
        int Priority { get; set; }

        RecordData[] GetPossibleRecords();
    }

    public struct RecordData
    {
        public string Abreviation;
        public string Description;
    }
}
