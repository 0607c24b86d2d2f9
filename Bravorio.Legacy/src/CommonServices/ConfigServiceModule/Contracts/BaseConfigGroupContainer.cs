/*
 * Adds a list of subgroups to a configuration group and saves, loads and disposes them along with
 * the group itself. Save first writes the group's own parameters, then passes the group's element
 * to every subgroup, so each subgroup's element nests inside its container's. Load mirrors this
 * and hands subgroups null when the parent or the group's element is missing. Subgroups are looked
 * up by Name, and subclasses decide how their dialog is shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Bravorio.Legacy.Common.Controls;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts.Views;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    /// <summary>
    /// Basisklasse einer Gruppe, die Untergruppen enthält und diese in einem eigenen Dialog bearbeiten lässt
    /// </summary>
    public abstract class BaseConfigGroupContainer : BaseConfigGroup, IConfigGroupContainer
    {
        #region Member

        protected List<IConfigGroup> mGroupList = new List<IConfigGroup>();

        protected ConfigDialogControl mSubGroupDialogControl;

        protected FormDialog mSubGroupDialog;

        #endregion

        #region Constructor

        protected BaseConfigGroupContainer()
        {
        }

        protected BaseConfigGroupContainer(string name, string caption, Bitmap icon, double sortPosition)
            : base(name, caption, icon, sortPosition)
        {
        }

        #endregion

        #region Methods

        public IConfigGroup GetSubGroup(string identifier)
        {
            // Returns the first subgroup whose Name equals identifier, or null; unlike the
            // parameter indexer, this matches by Name rather than by Identifier.
            return mGroupList.Find(group => group.Name == identifier);
        }

        public IConfigGroup[] GetSubGroups()
        {
            // Returns a new array each call, so changing the array does not change mGroupList.
            return mGroupList.ToArray();
        }

        public abstract bool ShowSubGroupsDialog(ConfigUserLevel userLevel);

        public override void Save(XmlElement xmlParentElement)
        {
            base.Save(xmlParentElement);
            // base.Save has just found or created the element named mName through
            // GetOrCreateElement, so this lookup returns that element rather than null.
            XmlElement element = xmlParentElement[mName];
            foreach (IConfigGroup group in mGroupList)
            {
                group.Save(element);
            }
        }

        public override void Load(XmlElement xmlParentElement)
        {
            base.Load(xmlParentElement);
            // Same null handling as the base Load: subgroups receive null and load from no element
            // when the parent or the group's element is absent.
            XmlElement element = xmlParentElement == null ? null : xmlParentElement[mName];
            foreach (IConfigGroup group in mGroupList)
            {
                group.Load(element);
            }
        }

        public override void Dispose()
        {
            // Subgroups and the subgroup dialog are disposed first, and the group's own editor
            // control last through base.Dispose.
            foreach (IConfigGroup group in mGroupList)
            {
                group.Dispose();
            }
            if (mSubGroupDialog != null)
                mSubGroupDialog.Dispose();
            base.Dispose();
        }

        #endregion
    }
}
