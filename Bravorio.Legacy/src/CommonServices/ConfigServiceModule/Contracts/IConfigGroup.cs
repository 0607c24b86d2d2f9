namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Contract for a group object within the configuration services concept.
    /// </summary>
    public interface IConfigGroup : IXmlSettingsPersister, IDisposable
    {
        /// <summary>
        /// Gets the editor object for handling the UI elements.
        /// </summary>
        IConfigEditor EditorControl { get; }

        /// <summary>
        /// Gets unique name of the group.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets caption for the group element on the control.
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// Gets icon of the group field within the settings dialog.
        /// </summary>
        Bitmap Icon { get; }

        /// <summary>
        /// Gets sort position of the group field within the settings dialog.
        /// </summary>
        double SortPosition { get; }

        /// <summary>
        /// Gets the copy of the edit values of the group element.
        /// </summary>
        /// <returns>edit values</returns>
        object CopyData();

        /// <summary>
        /// Assigns the edit value to the group element.
        /// </summary>
        /// <param name="editValue">edit value</param>
        void AssignData(object editValue);

        #region UI Events

        /// <summary>
        /// Occurs, when the values of the configuration group are changed.
        /// </summary>
        event EventHandler ConfigChanged;

        #endregion UI Events
    }
}
