/*
 * Read-only pair of an identifier string and its payload string.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public interface IDataPacket
    {
        string Id { get; }
        string Data { get; }
    }
}
