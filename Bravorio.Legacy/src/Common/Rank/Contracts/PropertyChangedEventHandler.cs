namespace Bravorio.Legacy.Common.Rank.Contracts
{
    /// <summary>
    /// Handles the change of a property whose new value PropertyChangedEventArgs carries.
    /// </summary>
    public delegate void PropertyChangedEventHandler<T>(object sender, PropertyChangedEventArgs<T> e);
}
