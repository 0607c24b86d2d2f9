/*
 * Group that owns sub-groups, found by identifier or listed, and shows a dialog for them at a user
 * level.
 */
namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System;

    public interface IConfigGroupContainer : IConfigGroup, IXmlSettingsPersister, IDisposable
    {
        IConfigGroup GetSubGroup(string identifier);
        IConfigGroup[] GetSubGroups();
        bool ShowSubGroupsDialog(ConfigUserLevel userLevel);
    }
}
