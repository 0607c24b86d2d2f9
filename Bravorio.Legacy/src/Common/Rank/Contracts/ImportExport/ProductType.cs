namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    /// <summary>Shows the type of a data product.</summary>
    public enum ProductType
    {
        /// <summary>undefined product type</summary>
        Undefined = 0,

        /// <summary>The product is an ISSF Entrylist.</summary>
        EntryList = 1,

        /// <summary>The product is an ISSF Draw.</summary>
        DrawProposal = 2,

        /// <summary>The product is an ISSF Startlist.</summary>
        StartList = 3,

        /// <summary>The product is an ISSF Individual Result List.</summary>
        IndividualResults = 4,

        /// <summary>The product is an ISSF Team Result List.</summary>
        TeamResults = 5,
    }
}
