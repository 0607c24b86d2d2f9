using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.Entries {
  /// <summary>
  /// A container of entry assignments.
  /// </summary>
  public interface IEntryAssignmentContainer {
    /// <summary>
    /// Returns the contained entry assignments.
    /// </summary>
    IEntryAssignment[] GetEntryAssignments();
    /// <summary>
    /// Fires the EntryAssignmentsChanged event.
    /// </summary>
    void OnEntryAssignmentsChanged();
    /// <summary>
    /// The contained entry assignments have been changed.
    /// </summary>
    event EventHandler EntryAssignmentsChanged;
  }
}
