/*
 * Keeps the configuration groups of one category without duplicates, hands them out ordered by
 * sort position, resolves group names one level into containers, and saves or loads every group
 * under an XML element named after the category.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule
{
    /// <summary>
    /// Kategorie, die Konfigurationsgruppen eines Themas zusammenfasst
    /// </summary>
    public class ConfigCategory : IConfigCategory
    {
        private readonly List<IConfigGroup> mGroups = new List<IConfigGroup>();

        public ConfigCategory(string name, string caption, double sortPosition, Bitmap icon)
        {
            Name = name;
            Caption = caption;
            SortPosition = sortPosition;
            Icon = icon;
        }

        public string Name { get; private set; }

        public string Caption { get; private set; }

        public double SortPosition { get; private set; }

        public Bitmap Icon { get; private set; }

        /// <summary>
        /// Gruppen sortiert nach ihrer Sortierposition
        /// </summary>
        public IConfigGroup[] ConfigGroups
        {
            get
            {
                // Sorts a new list on each call, so callers can change the returned array without
                // touching the category; List.Sort is not stable, so groups with equal sort
                // positions may come in any order.
                List<IConfigGroup> groups = new List<IConfigGroup>(mGroups);
                groups.Sort((a, b) => a.SortPosition.CompareTo(b.SortPosition));
                return groups.ToArray();
            }
        }

        public void AddGroup(IConfigGroup group)
        {
            // Duplicates are detected with the group's Equals, so adding the same group twice has
            // no effect.
            if (!mGroups.Contains(group))
                mGroups.Add(group);
        }

        public void RemoveGroup(IConfigGroup group)
        {
            mGroups.Remove(group);
        }

        /// <summary>
        /// Namen der Untergruppen eines Containers, bzw. der Gruppe selbst
        /// </summary>
        public string[] GetGroupNames(string groupName)
        {
            List<string> names = new List<string>();
            // Only top-level groups are searched: a container yields the names of its direct
            // subgroups instead of its own, a plain group yields its own name, and an unknown name
            // yields an empty array.
            IConfigGroup group = mGroups.Find(g => g.Name == groupName);
            IConfigGroupContainer container = group as IConfigGroupContainer;
            if (container != null)
            {
                foreach (IConfigGroup subGroup in container.GetSubGroups())
                    names.Add(subGroup.Name);
            }
            else if (group != null)
            {
                names.Add(group.Name);
            }
            return names.ToArray();
        }

        public void Save(XmlElement xmlParentElement)
        {
            // Reuses the first child element named after the category, so saving twice into the
            // same parent adds no second element.
            XmlElement element = xmlParentElement[Name];
            if (element == null)
            {
                element = xmlParentElement.OwnerDocument.CreateElement(Name);
                xmlParentElement.AppendChild(element);
            }
            foreach (IConfigGroup group in mGroups)
            {
                group.Save(element);
            }
        }

        public void Load(XmlElement xmlParentElement)
        {
            // Every group is still loaded, with null, when there is no parent or no child of that
            // name.
            XmlElement element = xmlParentElement == null ? null : xmlParentElement[Name];
            foreach (IConfigGroup group in mGroups)
            {
                group.Load(element);
            }
        }
    }
}
