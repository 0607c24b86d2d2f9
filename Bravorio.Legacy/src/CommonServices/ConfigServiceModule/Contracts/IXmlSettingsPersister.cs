namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    using System.Xml;

    /// <summary>
    /// Contract for a simple save and load mechanism for settings with a xml node.
    /// </summary>
    public interface IXmlSettingsPersister
    {
        /// <summary>
        /// Creates the xml node content for the settings values.
        /// </summary>
        /// <param name="xmlParentElement">parent element, where the new content should be appended</param>
        void Save(XmlElement xmlParentElement);
        /// <summary>
        /// Restore the settings values from the xml node content.
        /// </summary>
        /// <param name="xmlParentElement">parent element with the content</param>
        void Load(XmlElement xmlParentElement);
    }
}
