namespace Bravorio.Legacy.CommonServices.PrintServiceModule
{
    /// <summary>
    /// Defines, how the shot results are shown in print.
    /// </summary>
    public enum ReportShotResultType
    {
        /// <summary>
        /// The shot results are hidden.
        /// </summary>
        Off,

        /// <summary>
        /// Scores of each shot are printed.
        /// </summary>
        Score,

        /// <summary>
        /// X-, Y-coordinates are printed.
        /// </summary>
        Coordinates
    }

    /// <summary>
    /// Reflects a <see cref="PrintDialog"/>'s printing mode.
    /// </summary>
    public enum TargetPrintMode
    {
        /// <summary>
        /// The image is printed always with the same size as on the screen.
        /// </summary>
        Auto,

        /// <summary>
        /// The user may decide about an image size, but it has to be strictly the same size as on the screen.
        /// If the target is an electronic paper, the user's choice is the default, but still selectable.
        /// </summary>
        OneToOne,

        /// <summary>
        /// The user can define target's size (in inches).
        /// </summary>
        UserDefined
    }
}
