namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// Represents scaling parameters.
    /// </summary>
    public struct Scales
    {
        /// <summary>
        /// Scaling factor.
        /// </summary>
        public float scale;

        /// <summary>
        /// Horizontal scaling factor.
        /// </summary>
        public float scaleX;

        /// <summary>
        /// Vertical scaling factor.
        /// </summary>
        public float scaleY;

        /// <summary>
        /// Horizontal shift factor.
        /// </summary>
        public float dx;

        /// <summary>
        /// Vertical shift factor.
        /// </summary>
        public float dy;
    }
}
