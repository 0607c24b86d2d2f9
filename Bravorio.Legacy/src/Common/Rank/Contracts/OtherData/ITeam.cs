using System;
using DevExpress.Xpo;
using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;

namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface ITeam
    {
        /// <summary>Recalculate all properties like Totals and s.o. That properties act as a kind of cache in order to avoid continuing recalculations after data changed.</summary>
        void UpdateAggregatedData();

        event EventHandler AggregatedDataOutdated;

        event EventHandler AggregatedDataUpdated;

        /// <summary>The name of the team competition is a user definable Name.</summary>
        string Name { get; set; }

        /// <summary>In order to give a more detailed team name the user he or she can set this property to override the displayed team name.</summary>
        string NameDisplay { get; set; }

        string Comment { get; set; }

        string UserTextA { get; set; }

        string UserTextB { get; set; }

        string UserTextC { get; set; }

        /// <summary>Should be true in order to let know the result presentation part that the total score is higher than any other team's total score.</summary>
        bool DuellPointWinner { get; }

        /// <summary>The string presented in the table: 2:0 or 2 or :0 depending on which of the two points is overachieved.</summary>
        string DuellScore { get; }

        /// <summary>This value should be overridden (i.e. returns true) if the total score is higher than any other team's total score. This is needed in Oris Import CVS where the one who won with the highest score and 0 final points.</summary>
        bool DuellTotalWinner { get; }

        /// <summary>In ISSF reporting a team code would set the team codes.
        /// A team code is always built the following way:
        /// ff-cc nn ii (e.g.: 0F-BE 6 4)
        /// Components:
        /// "0F" (zero-eff)The Phase Index is given 2 Characters code 'external Number' + 'phase Index' (see IPhase.ExternalNumber; e.g    0F for 0 (no final) and F
        /// 0F means no final, F: 1st rifle final, AF: 2nd rifle final, BF: Shootoff rifle final.
        /// The same applies for F (Rifle Final etc.).
        /// Pistol Findl: GF:, HF, IF, CF:, DF, EF:, FF, ... , LF, ... the same applies for CF, DF (Clay Final etc.).
        /// "BE" (bee-eff) defines the Shooter Group Name of the Team.
        /// "6" is the number of shooters in the team (rank 1..8).
        /// "4" is the amount of points made. When the groups are in 5 series of 2 shots the points made are 4..10.
        /// </summary>
        string RankCode { get; set; }

        /// <summary>In ISSF reporting a team code would set the team codes.
        /// A team code is always built the following way:
        /// ff-cc nn ii (e.g.: 0F-BE 6 4)
        /// Components:
        /// 0F means no final, F: 1st rifle final, AF: 2nd rifle final, BF: Shootoff rifle final.
        /// The same applies for F (Rifle Final etc.).
        /// Pistol Findl: GF:, HF, IF, CF:, DF, EF:, FF, ... , LF, ... the same applies for CF, DF (Clay Final etc.).
        /// "BE" defines the Shooter Group Name of the Team.
        /// "6" is the number of shooters in the team (rank 1..8).
        /// "4" is the amount of points made. When the groups are in 5 series of 2 shots the points made are 4..10.
        /// 
        /// "BE" gets padded e.g <T002 Code="0F-BE6   4..."
        /// </summary>
        string SortCode { get; set; }

        int Rank { get; set; }

        int RecordIndex { get; set; }

        bool AggregatedDataIsUpToDate { get; set; }

        StatusType Status { get; set; }

        /// <summary>Old Status is backed up when status will be set to Super-Ristory</summary>
        StatusType OldStatusBeforeHidden { get; set; }

        void ResetHiddenStatus();

        decimal MemberFactorTotal { get; set; }

        string SerieTotalsAsText { get; set; }
        
        string TieBreakReason { get; set; }

        string RecordRemarks { get; set; }

        /// <summary>Can be used to display the values which are counted in the given sequence. It follows the IScoreContainer--Logic so there is no property sheet supplied.
        /// This behaviour will be changed later.</summary>
        string ScoreValuesCountedAsText { get; set; }

        /// <summary>A kind of cache of the ScoreValusCountedAsText. Used by IResultOrder Implementation QualifiedFinalComparer.</summary>
        int[] ScoreValuesCounted { get; }

        int MasterRankKey { get; set; }
        int TeamDuellIndex { get; set; }

        decimal TotalScore { get; }

        decimal TotalScore2nd { get; }

        string TotalScoreDisplay { get; }

        int NumberOfInnerTens { get; }

        decimal ScoreAverage { get; }

        bool IsValid { get; }

        bool IsQualified { get; }

        decimal TotalAverage { get; }

        string RankDisplay { get; }

        /// <summary>This method returns all statuses and comments.</summary>
        /// <param name="includeStatus">to optionally omit the status and have only the comments.</param>
        string GetCommentSummary(bool includeStatus);

        bool IsPerfectScore { get; }

        /// <summary>This method replaces the given transient shot by the persistent. It does not return the transient shot.</summary>
        void MakeTotalPersistent(IScoreContainer transient);

        void UpdateProgressStatus();

        bool ContainsOnlyMembersFromTheSameRelay { get; }

        /// <summary>Every result list e.g. the start of a finals needs to know the phase in which it's working. This is because of purposes, e.g. delete, ranking etc.</summary>
        IPhase Phase { get; set; }

        XPCollection xpoMembers { get; }

        IEntryAssignment[] Members { get; }

        /// <summary>Returns the shooters which do count in the team score in the correct given order (e.g. with decreasing Total 2nd).</summary>
        /// <returns>EntryAssignment[]</returns>
        IEntryAssignment[] GetCountedMembers();

        /// <summary>This public method is public in order to allow active clean up in case of a calculation change.</summary>
        void ClearScoreContainerCache();

        /// <summary>This property is not thread-safe.</summary>
        IScoreContainer Total { get; }

        /// <summary>This property is not thread-safe.</summary>
        IScoreContainer[] SerieTotals { get; }

        /// <summary>This property is not thread-safe.</summary>
        IScoreContainer[] StageTotals { get; }
    }
}
