/*
 * Plain stand-in for DevExpress XPO, the object-relational mapper, which no registry serves: only
 * what the library's nodes and contracts use. A new object runs AfterConstruction; Save() runs the
 * saving hooks and hands the object to its Session (which has no database).
 * The mapping attributes only mark members. DevExpress.Data.Filtering is named by a using only.
 */
using System;
using System.Collections;

namespace DevExpress.Xpo
{
    public class Session
    {
        /// <summary>
        /// Where the mapper writes the object to its database; this stand-in has none.
        /// </summary>
        public virtual void Save(object theObject)
        {
        }
    }

    public abstract class XPBaseObject
    {
        protected XPBaseObject()
        {
            AfterConstruction();
        }

        protected XPBaseObject(Session session)
        {
            Session = session;
            AfterConstruction();
        }

        public Session Session { get; private set; }

        /// <summary>
        /// True while the object's session loads it from the database; the stand-in session has none
        /// and loads nothing.
        /// </summary>
        public bool IsLoading
        {
            get { return false; }
        }

        public bool IsSaving { get; private set; }

        public virtual void AfterConstruction()
        {
        }

        protected virtual void OnSaving()
        {
        }

        protected virtual void OnDeleted()
        {
        }

        public virtual void Save()
        {
            IsSaving = true;
            try
            {
                OnSaving();
                if (Session != null)
                {
                    Session.Save(this);
                }
            }
            finally
            {
                IsSaving = false;
            }
        }
    }

    /// <summary>
    /// The persistent objects of one type in a session.
    /// </summary>
    public class XPCollection : ArrayList
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class OptimisticLockingAttribute : Attribute
    {
        public OptimisticLockingAttribute(bool enabled)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute()
        {
        }

        public PersistentAttribute(string mapTo)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
        public bool AutoGenerate { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class)]
    public sealed class NonPersistentAttribute : Attribute
    {
    }
}

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// A filter condition over persistent objects.
    /// </summary>
    public abstract class CriteriaOperator
    {
    }
}
