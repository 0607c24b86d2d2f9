namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    /// <summary>
    /// The kind of detail report of a phase's individual results.
    /// </summary>
    public enum DetailReportType
    {
    }
}
