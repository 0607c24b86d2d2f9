/*
 * Abstract persistent tree node for XPO with optimistic locking turned off. Subclasses supply
 * Parent and Children, and FullName joins names up the chain of INugget parents.
 */
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Bravorio.Legacy.CommonServices.ConfigServiceModule.Contracts;

namespace Bravorio.Legacy.Common.Nugget
{
    [OptimisticLocking(false)]
    public abstract class XpoNugget : XpoNode, IXPNugget
    {
        /// <summary>
        /// Recursive through INugget parents. Example: node "B" under "A", whose own parent is not
        /// an INugget, gives "A\B".
        /// </summary>
        public string FullName
        {
            get
            {
                if (Parent is INugget)
                    return (( INugget )Parent).FullName + @"\" + Name;

                return Name;
            }
        }

        public abstract object Parent
        {
            get;
        }

        /// <summary>
        /// Not stored by XPO.
        /// </summary>
        [NonPersistent]
        public abstract List<object> Children
        {
            get;
        }



        public XpoNugget( Session session )
            : base( session )
        {
        }

        public XpoNugget()
        {
        }

        /// <summary>
        /// While loading the value is set unconditionally; otherwise it is set only when it differs
        /// from the current name.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                if (IsLoading)
                    base.Name = value;
                else
                    if (Name != value)
                    {
                        base.Name = value;
                    }
            }
        }
    }
}
