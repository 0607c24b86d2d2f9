namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    /// <summary>The event unit defines where and how a result calculation is done.</summary>
    public enum EventUnit
    {
        /// <summary>The default unit, in most of the cases a simple event such as a rifle final.</summary>
        Default = 0,

        /// <summary>The first relay of a unit with two relays distributed at different times and othe places (touch relay).</summary>
        Relay1 = 1,

        /// <summary>The second relay of a unit with two relays distributed at different times and othe places (touch relay).</summary>
        Relay2 = 2,

        /// <summary>The event unit is a shoot-off. This is a smart addition to often a generic final. Event unit always at 50.</summary>
        ShootOff = 50
    }
}
