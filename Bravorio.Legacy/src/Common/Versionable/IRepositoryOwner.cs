/*
 * Declares the callbacks an owner supplies to an IRepository, each receiving the calling
 * repository as sender. The create check, create and after-create hooks parallel the repository's
 * own create operations, taking the same VersionableType and Hashtable arguments.
 */
using System.Collections;
using System.Drawing;


namespace Bravorio.Legacy.Common.Versionable
{
    public interface IRepositoryOwner
    {

        // IsCreateNewVersionEnabled
        bool IsCreateNewVersionEnabled(IRepository sender, IVersionable versionable, VersionableType versionableTypeToCreate);

        // CreateNewVersion
        IVersionable CreateNewVersion(IRepository sender, IVersionable versionable, VersionableType versionableTypeToCreate, Hashtable creationArguments);


        // AfterNewVersionCreated
        void AfterNewVersionCreated(IRepository sender, IVersionable newVersion, Hashtable creationArguments);
        void OnVersionOpened(IRepository sender, IVersionable versionable);


        // StatusImage
        Image StatusImage { get; }



    }
}
