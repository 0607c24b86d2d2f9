using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using Bravorio.Legacy.Common.Rank.Contracts.Shots;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
namespace Bravorio.Legacy.Common.Rank.Contracts.Helper {
  /// <summary>
  /// The <see cref="IDataObjectFactory"/> is able to create data objects of the ranking components.
  /// </summary>
  public interface IDataObjectFactory {

    /// <summary>
    /// Creates a shot object.
    /// </summary>
    /// <returns>A new Shot object.</returns>
    IShot CreateShot();

    /// <summary>
    /// Creates a shoot event object.
    /// </summary>
    /// <param name="eventCode">The ISSF shoot event code (sample: "RPSS60").</param>
    /// <param name="championship">The championship owner of the returned shoot event.</param>
    /// <param name="shooterGroup">The shooter group owner of the returned shoot event.</param>
    /// <returns>A newly created shoot event.</returns>
    IShootEvent CreateShootEvent(string eventCode, IChampionship championship, IShooterGroup shooterGroup);

    /// <summary>
    /// Creates a shoot event data object with the given shoot event code.
    /// </summary>
    IShootEvent CreateShootEvent(string shootEventName, IChampionship championship);

    /// <summary>
    /// Adds the shoot event data, which is specified by the given event code, to the given championship.
    /// This method has to be implemented with regard to the technical framework - shoot event data
    /// may be acquired in different ways (static tables in the source code, table look ups in files or database...).
    /// </summary>
    /// <param name="championships">Championship needs an updated shoot event list.</param>
    /// <param name="shootEvent">The shoot event data object to fill data into.</param>
    /// <param name="eventCode">The shoot event code that identifies the shoot event data object.</param>
    void AddShootEventData(IChampionship championships, IShootEvent shootEvent, string eventCode);
    /// <summary>
    /// Creates an entry object.
    /// </summary>
    /// <returns>A newly created ranking entry object.</returns>
    IEntry CreateEntry();
    IEntryAssignment CreateEntryAssignment();
    IEntryAssignment CreateEntryAssignment(IEntry entry, IPhase phase);
    IPenalty CreatePenalty(IChampionship cs, string name, double value);
    IRecordEntry CreateRecord(bool p, string sEventCode, string shooterGroup, bool isTeam, string result, string name, string nation, string date, string recordChampionship, string city, string country, string record);
  }
}
