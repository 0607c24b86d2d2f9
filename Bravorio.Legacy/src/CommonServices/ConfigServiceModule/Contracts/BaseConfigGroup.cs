/*
 * Keeps a named, captioned group of configuration parameters and writes them to XML and reads them
 * back. Save finds or creates a child element named after the group under the given parent and
 * lets each parameter write itself into it. Load only looks that child up, so it never changes the
 * XML, and hands it to each parameter, or null when the parent or child is absent. Subclasses
 * supply the editor control and the copying and assigning of edit data, and they raise
 * ConfigChanged through OnConfigChanged. Dispose disposes the editor only when it implements
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts
{
    /// <summary>
    /// Basisklasse einer Konfigurationsgruppe: Liste typisierter Parameter, die als XML gespeichert werden
    /// </summary>
    public abstract class BaseConfigGroup : IConfigGroup
    {
        /// <summary>
        /// Event: die Werte der Gruppe wurden geändert
        /// </summary>
        public event EventHandler ConfigChanged;

        #region Member

        protected string mName;
        protected string mCaption;
        protected Bitmap mIcon;
        protected double mSortPosition;

        /// <summary>
        /// Created once and never replaced: ParamList hands out this same instance, so parameters
        /// added through it are the ones Save and Load walk, in list order.
        /// </summary>
        private readonly List<IConfigParameter> mParamList = new List<IConfigParameter>();

        #endregion

        #region Constructor

        protected BaseConfigGroup()
        {
        }

        protected BaseConfigGroup(string name, string caption, Bitmap icon, double sortPosition)
        {
            mName = name;
            mCaption = caption;
            mIcon = icon;
            mSortPosition = sortPosition;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Parameter der Gruppe
        /// </summary>
        public List<IConfigParameter> ParamList
        {
            get { return mParamList; }
        }

        /// <summary>
        /// Parameter mit der angegebenen ID
        /// </summary>
        public IConfigParameter this[string id]
        {
            // List.Find returns the first parameter whose Identifier equals id by ordinal string
            // comparison, or null when none does; a second parameter with the same Identifier can
            // never be reached here.
            get { return mParamList.Find(param => param.Identifier == id); }
        }

        public string Name
        {
            get { return mName; }
        }

        public string Caption
        {
            get { return mCaption; }
        }

        public Bitmap Icon
        {
            get { return mIcon; }
        }

        public double SortPosition
        {
            get { return mSortPosition; }
        }

        public abstract IConfigEditor EditorControl { get; }

        #endregion

        #region Methods

        public abstract object CopyData();

        public abstract void AssignData(object editValue);

        protected virtual void OnConfigChanged()
        {
            if (ConfigChanged != null)
                ConfigChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Speichert die Parameter in einem eigenen Element (Name der Gruppe) unter dem Elternelement
        /// </summary>
        public virtual void Save(XmlElement xmlParentElement)
        {
            XmlElement element = GetOrCreateElement(xmlParentElement);
            foreach (IConfigParameter param in mParamList)
            {
                param.Save(element);
            }
        }

        /// <summary>
        /// Lädt die Parameter aus dem Element der Gruppe; fehlt es, gelten die Defaultwerte
        /// </summary>
        public virtual void Load(XmlElement xmlParentElement)
        {
            // The null check lets Load run without any XML, so every parameter still gets a Load
            // call, with a null element.
            XmlElement element = xmlParentElement == null ? null : xmlParentElement[mName];
            foreach (IConfigParameter param in mParamList)
            {
                param.Load(element);
            }
        }

        protected XmlElement GetOrCreateElement(XmlElement xmlParentElement)
        {
            // Reusing an existing child means a repeated Save writes into the same element instead
            // of adding a sibling; the parent must not be null and must belong to a document,
            // because OwnerDocument creates the new element.
            XmlElement element = xmlParentElement[mName];
            if (element == null)
            {
                element = xmlParentElement.OwnerDocument.CreateElement(mName);
                xmlParentElement.AppendChild(element);
            }
            return element;
        }

        public virtual void Dispose()
        {
            IDisposable editor = EditorControl as IDisposable;
            if (editor != null)
                editor.Dispose();
        }

        #endregion
    }
}
