namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// Gets or sets the display mode for written shots.
    /// </summary>
    public enum ShotNumberMode
    {
        /// <summary>
        /// Shows all shots.
        /// </summary>
        ShowAll,

        /// <summary>
        /// Shows only last shot.
        /// </summary>
        ShowLastOnly,

        /// <summary>
        /// Hides all shots.
        /// </summary>
        HideAll
    }
}
