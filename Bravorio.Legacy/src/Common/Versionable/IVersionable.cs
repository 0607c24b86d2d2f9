/*
 * Describes one version: its type and status with a flag per stage, a settable index, a timestamp,
 * outdated and published flags, a status image and a release comment.
 */
using System;
using System.Drawing;

namespace Bravorio.Legacy.Common.Versionable
{
    public interface IVersionable
    {
        VersionableType VersionableType { get; }

        VersionableStatus VersionableStatus { get; }
        bool IsDraft { get; }
        bool IsIntermediate { get; }
        bool IsPreliminary { get; }
        bool IsApproved { get; }

        int VersionIndex { get; set; }
        DateTime TimeStamp { get; }

        bool IsOutdated { get; set; }
        bool IsPublished { get; set; }

        Image GetVersionableStatusImage();

        string ReleaseComment { get; }


    }
}
