/*
 * Contract for one record entry in a championship, tying together the record type, shooter group,
 * nation, place and date.
 */
using Bravorio.Legacy.Common.Nugget;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface IRecordEntry : INode, INamed
    {
        /// <summary>
        /// Get-only here; the link is set through SetChampionshipReference instead.
        /// </summary>
        IChampionship Championship { get; }
        void SetChampionshipReference(IChampionship championship);

        /// <summary>
        /// Name form of the group; ShooterGroupAsObject holds the object form, and this contract
        /// does not keep the two in step.
        /// </summary>
        string ShooterGroup { get; set; }

        string EventCode { get; set; }

        /// <summary>
        /// As an example: "OR", "AWR", "OJR", "EWR" or "EJR", "CJR", "CSR", "FOR", "FWR", "FJR", "FP" or "FR" etc. etc.
        /// </summary>
        string RecordTypeShortName { get; set; }

        DateTime Date { get; set; }

        /// <summary>
        /// Result, Score, RecordText, Description and SortCodeOfRecordEntry have getters only, so
        /// callers cannot set them through this contract.
        /// </summary>
        string Result { get; }

        string Nation { get; set; }

        string RecordChampionship { get; set; }

        string City { get; set; }

        string Country { get; set; }

        bool IsEqualledRecord { get; set; }

        bool IsFinalRecord { get; set; }

        bool IsTeam { get; set; }

        IShooterGroup ShooterGroupAsObject { get; set; }

        IRecordType RecordType { get; set; }

        decimal Score { get; }

        string RecordText { get; }

        string Description { get; }

        string SortCodeOfRecordEntry { get; }
    }
}
