using Bravorio.Legacy.Common.Nugget;

namespace Bravorio.Legacy.Common.Rank.Contracts.Entries {
  /// <summary>
  /// The personal data of an entry.
  /// </summary>
  public interface IEntryData : INamed {
    /// <summary>
    /// The first name of the competitor.
    /// </summary>
    string FirstName { get; set; }
    /// <summary>
    /// The start number of the competitor.
    /// </summary>
    int StartNumber { get; set; }
    /// <summary>
    /// The nation code of the competitor.
    /// </summary>
    string Nation { get; set; }
    /// <summary>
    /// The full name of the nation of the competitor.
    /// </summary>
    string NationFullText { get; set; }
    /// <summary>
    /// The ISSF id of the competitor.
    /// </summary>
    string IssfId { get; set; }
  }
}
