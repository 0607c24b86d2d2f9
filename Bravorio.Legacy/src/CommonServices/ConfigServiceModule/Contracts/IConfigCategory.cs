namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System.Drawing;

    /// <summary>
    /// Category for the <see cref="IConfigGroup"/> objects representing special a topic.
    /// </summary>
    public interface IConfigCategory : IXmlSettingsPersister
    {
        /// <summary>
        /// Gets unique name of the category.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets caption for the category element on the control.
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Gets sort position of the category field within the settings dialog.
        /// </summary>
        double SortPosition { get; }

        /// <summary>
        /// Gets icon of the category field within the settings dialog.
        /// </summary>
        Bitmap Icon { get; }

        /// <summary>
        /// Adds the <see cref="IConfigGroup" /> object to the <see cref="IConfigCategory" /> editor and its controller object.
        /// </summary>
        /// <param name="group">configuration group</param>
        void AddGroup(IConfigGroup group);

        /// <summary>
        /// Removes the <see cref="IConfigGroup" /> object from the <see cref="IConfigCategory" /> editor and its controller object.
        /// </summary>
        /// <param name="group">configuration group</param>
        void RemoveGroup(IConfigGroup group);

        /// <summary>
        /// Gets all groups within the category object.
        /// </summary>
        IConfigGroup[] ConfigGroups { get; }

        /// <summary>
        /// Gets all groups names, that <paramref name="groupName" /> encloses.
        /// </summary>
        /// <param name="groupName">group name</param>
        /// <returns>group names</returns>
        string[] GetGroupNames(string groupName);
    }
}
