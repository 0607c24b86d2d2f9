namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// Gets or sets the <see cref="CircleType"/> for <see cref="BravorioCircle"/>.
    /// </summary>
    public enum CircleType
    {
        /// <summary>
        /// Default circle would be filled, unfilled or dashed depending
        /// on its property <see cref="BravorioCircle.Regular"/>, 
        /// <see cref="BravorioCircle.IsFilled"/> or <see cref="BravorioCircle.IsDashed"/>.
        /// </summary>
        Default,

        /// <summary>
        /// The circle shoud be filled overriding values of <see cref="BravorioCircle.Regular"/> 
        /// and <see cref="BravorioCircle.IsFilled"/>.
        /// </summary>
        FilledCircle,

        /// <summary>
        /// The circle should be dashed.
        /// </summary>
        DashedCircle
    }
}
