/*
 * Contract for a shoot-event CSV file that carries a settable original name and version index. It
 * links back to its relay, phase, shoot event and championship through getter methods. It also
 * exposes an owner and an attached document with entries.
 */
using Bravorio.Legacy.Common.Rank.Contracts.Documents;
using Bravorio.Legacy.Common.Rank.Contracts.Helper;
using Bravorio.Legacy.Common.Rank.Contracts.Structure;
using Bravorio.Legacy.Common.Versionable;
using System;

namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public interface IShootEventCsvFile
    {
        string OriginalFileName { get; set; }
        string GetFileName();
        int VersionIndex { get; set; }
        IRelay GetReferenceRelay();
        IPhase GetReferencePhase();
        IShootEvent GetReferenceShootEvent();
        IChampionship GetReferenceChampionship();
        IRepositoryOwner Owner { get; }
        ShootEventShortName GetShootEventShortName();
        IDocumentWithEntries DocumentWithEntries { get; set; }
        DateTime GetDateTimeStamp();
        PhaseTypes GetPhaseType();
    }
}
