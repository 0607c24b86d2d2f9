/*
 * Declares a store of IVersionable versions tied to an IRepositoryOwner. It lists versions, finds
 * the newest or draft one, and tracks a status, a change flag and a change log. It also exposes
 * checks and operations for creating and opening versions. Creation takes a VersionableType, the
 * selected version and a Hashtable of arguments, which is the same type GetCreationArguments
 * returns. Created versions are announced through VersionCreated.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace Bravorio.Legacy.Common.Versionable
{
    public interface IRepository
    {

        // RepositoryOwner
        IRepositoryOwner RepositoryOwner { get; }

        // RepositoryEnabled
        bool RepositoryEnabled { get; set; }

        // GetAllVersions
        List<IVersionable> GetAllVersions();

        // GetNewestVersion
        IVersionable GetNewestVersion();
        /// <summary>
        /// Overload that narrows the newest-version lookup to one VersionableType instead of all
        /// versions.
        /// </summary>
        IVersionable GetNewestVersion(VersionableType versionableType);

        // GetDraftVersion
        IVersionable GetDraftVersion();

        // RepositoryStatus
        VersionableStatus RepositoryStatus { get; set; }

        // ChangeLog
        bool IsChanged { get; set; }
        string ChangeLog { get; set; }
        void AddLogText(string logText);


        // IsCreateVersionEnabled
        bool IsCreateVersionEnabled(IVersionable selectedVersion);

        // IsOpenVersionEnabled
        bool IsOpenVersionEnabled(IVersionable selectedVersion);

        // GetCreationArguments
        Hashtable GetCreationArguments(IVersionable selectedVersion);

        // CreateVersion
        IVersionable CreateVersion(VersionableType versionableType, IVersionable selectedVersion, Hashtable creationArguments);


        // VersionCreated
        event EventHandler<VersionableEventArgs> VersionCreated;



        // OpenVersion
        void OpenVersion(IVersionable selectedVersion, bool forceCreateNew);

        // Image
        Image GetRepositoryStatusImage();

    }
}
