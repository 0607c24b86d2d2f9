namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum OrisRSCodesWomen
    {
        //Air Rifle.
        AR40 = 101,

        //Standard Rifle 3 positions.
        STR3X20 = 104,

        //Air Pistol.
        AP40 = 203,

        //Sport Pistol.
        SP = 204,

        //Trap.
        Trap = 401,

        //Skeet.
        Skeet = 403
    }
}
