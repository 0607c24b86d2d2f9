/*
 * Read-only contract for one parsed package: a mnemonic, four integer routing fields and raw
 * string data.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public interface IBravorioDataIPPackage
    {
        string Mnemonic { get; }
        int ChannelNumber { get; }
        int FiringPoint { get; }
        int BibNumber { get; }
        int RCICode { get; }
        string[] Data { get; }
    }
}
