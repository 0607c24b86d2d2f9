/*
 * Contract for objects that report the folder they export to.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.Structure
{
    public interface IExportToAFolder
    {
        string GetExportFolder();
    }
}
