/*
 * Eight members with consecutive values 0 through 7, in declaration order.
 */
namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum newRecBitSet
    {
        EFOR = 0,
        EFWR = 1,
        EOR = 2,
        EWR = 3,
        FOR = 4,
        FWR = 5,
        OR = 6,
        WR = 7,
    }
}
