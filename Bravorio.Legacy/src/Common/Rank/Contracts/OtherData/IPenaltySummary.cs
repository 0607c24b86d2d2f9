namespace Bravorio.Legacy.Common.Rank.Contracts.OtherData
{
    public interface IPenaltySummary
    {
        /// <summary>A short text which is displayed within the results.</summary>
        string Prefix { get; }

        /// <summary>The short text for the RemarkText column in the results.</summary>
        string RemarkText { get; }

        /// <summary>The text displayed within the Legende field of the results.</summary>
        string LegendShortText { get; }

        /// <summary>The legende text of the result corresponds to all penalities.</summary>
        string LegendText { get; }

        string CompleteText { get; }
    }
}
