namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    /// <summary>
    /// Defines the different user levels for parameter editing.
    /// </summary>
    public enum ConfigUserLevel
    {
        /// <summary>
        /// Userlevel reserved for BRAVORIO specialists. Complete access and dangerous to change.
        /// </summary>
        Bravorio,
        /// <summary>
        /// Administrator set. User with restricted editing access.
        /// </summary>
        Admin,
        /// <summary>
        /// Normal user set. Lite version without dangerous editing.
        /// </summary>
        RangeOfficer,
        /// <summary>
        /// Viewer only. Can not edit the values.
        /// </summary>
        Guest
    }
}
