namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public enum OrisRSCodesMen
    { //Air Rifle.
        AR60 = 101,

        //Free Rifle Prone.
        FR60PR = 103,

        //Free Rifle 3 positions.
        FR3X20 = 104,

        //Free Pistol.
        FP = 201,

        //Rapid Fire Pistol.
        RFP = 202,

        //Air Pistol.
        AP60 = 203,

        //Clay Shooting - Trap Men/Youth.
        Trap = 401,

        //Double Trap.
        DoubleTrap = 402,

        //Skeet.
        Skeet = 403,
    }
}
