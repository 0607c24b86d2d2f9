using Bravorio.Legacy.Common.Rank.Contracts.Entries;
using Bravorio.Legacy.Common.Rank.Contracts.OtherData;
using System;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.Rank.Contracts.Shots
{
    public interface IShot : IShot7, ICloneable, IComparer<IShot>
    {
        /// <summary>OV: property Penalty everything RA</summary>
        IPenalty Penalty { get; set; }

        /// <summary>OV: property ManualStatus everything RA</summary>
        string Comment { get; set; }

        IEntryAssignment EntryAssignment { get; set; }

        /// <summary>OV: ist schon anlegt.</summary>
        DateTime DateTimeStampFromMaster { get; set; }

        /// <summary>RO: shot attribute ManualScoreEnabled OL forImportWithXml</summary>
        bool ManualScoreEnabled { get; set; }

        /// <summary>RO: shot attribute ManualScore OL forImportWithXml</summary>
        double ManualScore { get; set; }

        /// <summary>OV: CV</summary>
        int GetScoreFraction();

        /// <summary>OV/CV: SecondScore im Image drawer OV. Sonst kaum mehr angegebene.</summary>
        double Score2 { get; set; }

        double Score3 { get; set; }

        int TargetNumber { get; set; }

        bool IsDemo { get; set; }

        /// <summary>RO: Wird vom ZDF-VCal echoot und von der BRAVORIO+ Voting-Applikation ausgefiltert. Es ist nicht klar ob diese Schuss nachher noch beachtet werden.</summary>
        bool IsRightSweep { get; set; }

        bool IsFinalShot { get; set; }

        /// <summary>RO: shot attribute IsShootOffShot used in Zeitplan and results shooterOV</summary>
        bool IsShootOffShot { get; set; }

        /// <summary>RO: shot attribute ShootOrdinal used in results </summary>
        int ShootOrdinal { get; set; }    // "SEE"

        /// <summary>OV: shot attribute PracticeOrdinal used in results SarasaXML export</summary>
        int PracticeOrdinal { get; set; }

        int GroupOrdinal { get; set; }

        int LogEventId { get; set; }

        /// <summary>OV: shot attribute LogType used in results. Internally used: (4: used for external usage..)</summary>
        ShotLogType LogType { get; set; }

        FireKind FireKind { get; set; }

        int ExternalNumber { get; set; }

        double OverTime { get; set; }

        bool IsOverTimeSet { get; }

        DefaultScoringValuePropertyEnum DefaultScoringValueProperty { get; set; }

        void CopyPropertiesFrom(IShot target);

        void SetTransient();

        void SetPersistent();
    }
}
