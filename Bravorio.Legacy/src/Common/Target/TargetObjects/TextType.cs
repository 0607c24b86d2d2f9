namespace Bravorio.Legacy.Common.Target.TargetObjects
{
    /// <summary>
    /// Lists different types of text in target config.
    /// </summary>
    public enum TextType
    {
        /// <summary>
        /// For <see cref="Text"/>-Element only.
        /// </summary>
        Text,

        /// <summary>
        /// For <see cref="InnerText"/>-Element or <see cref="OuterText"/>-Element.
        /// </summary>
        TextXY,

        /// <summary>
        /// For <see cref="HorizontalText"/>-Element or <see cref="VerticalText"/>-Element.
        /// </summary>
        TextHV
    }
}
