namespace Bravorio.Legacy.Common.Target.Contracts.ConfigPart
{
    /// <summary>
    /// Lists different types of zooming in target config.
    /// </summary>
    public enum ZoomKind
    {
        /// <summary>
        /// Predefined <see cref="ZoomKind"/>.
        /// </summary>
        Predefined,

        /// <summary>
        /// Automatic <see cref="ZoomKind"/> - the target
        /// automatically zooms with each shot until the shot distance
        /// hits the inner target distance.
        /// </summary>
        Automatic,

        /// <summary>
        /// Automatic <see cref="ZoomKind"/> that only zooms the last
        /// shot - every shot is centered.
        /// </summary>
        AutomaticLastShotOnly,

        /// <summary>
        /// No zoom at all.
        /// </summary>
        None
    }
}
