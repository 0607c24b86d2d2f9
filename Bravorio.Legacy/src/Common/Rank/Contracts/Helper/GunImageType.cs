namespace Bravorio.Legacy.Common.Rank.Contracts.Helper {
  /// <summary>
  /// The type of images (represent the gun only part of a target).
  /// </summary>
  public enum GunImageType {
    /// <summary>
    /// No particular picture is assigned yet.
    /// </summary>
    Empty,
    /// <summary>
    /// Uses an air pressure pistol.
    /// </summary>
    AirPistol,
    /// <summary>
    /// Uses an air pressure rifle.
    /// </summary>
    AirRifle,
    /// <summary>
    /// Uses an running target 10m.
    /// </summary>
    RunningTarget10Metre,
    /// <summary>
    /// Uses a centre fire pistol.
    /// </summary>
    CenterFirePistol,
    /// <summary>
    /// Uses a sport pistol.
    /// </summary>
    SportPistol,
    /// <summary>
    /// Uses a standard pistol.
    /// </summary>
    StandardPistol,
    /// <summary>
    /// Uses a rapid fire pistol.
    /// </summary>
    RapidFirePistol,
    /// <summary>
    /// Uses a free pistol.
    /// </summary>
    FreePistol,
    /// <summary>
    /// Uses a rifle.
    /// </summary>
    Rifle,
    /// <summary>
    /// Uses a running target 50m.
    /// </summary>
    RunningTarget50Metre,
    /// <summary>
    /// Uses a 300m rifle.
    /// </summary>
    Rifle300Metre,
    /// <summary>
    /// Uses a clay target rifle.
    /// </summary>
    ClayTargetRifle
  };
}
