namespace Bravorio.Legacy.Common.Rank.Contracts.Entries {
  /// <summary>
  /// Controls a shoot off between entry assignments.
  /// </summary>
  public interface IShootOffController {
    /// <summary>
    /// Adds the given entry assignment to the shoot off.
    /// </summary>
    void AddEntryAssignment(IEntryAssignment ea);
    /// <summary>
    /// Returns the entry assignments that take part in the shoot off.
    /// </summary>
    IEntryAssignment[] GetEntryAssignmentInShootOff();
    /// <summary>
    /// Evaluates the shoot off.
    /// </summary>
    void EvaluateShootOff();
    /// <summary>
    /// The index of the shoot off series.
    /// </summary>
    int ShootOffSeriesIndex { get; set; }
    /// <summary>
    /// Governs if controllers are combined.
    /// </summary>
    bool ControllerZusammenfassen { get; set; }
    /// <summary>
    /// Returns the shoot off remark of the given entry assignment.
    /// </summary>
    string GetShootOffRemark(int firstSeriesIndex, IEntryAssignment ea);
  }
}
