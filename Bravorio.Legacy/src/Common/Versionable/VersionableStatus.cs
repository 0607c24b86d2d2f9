/*
 * Lists the states a version or repository reports; each stage after Draft also has a ButOutdated
 * variant.
 */
namespace Bravorio.Legacy.Common.Versionable
{
    public enum VersionableStatus
    {
        // Empty
        Empty,
        
        // Draft
        Draft,

        // Intermediate
        Intermediate,
        IntermediateButOutdated,

        // Preliminary
        Preliminary,
        PreliminaryButOutdated,

        // Approved
        Approved,
        ApprovedButOutdated
    }
}
