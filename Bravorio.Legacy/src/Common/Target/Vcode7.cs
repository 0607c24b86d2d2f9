using System;
using System.Collections;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// A scoring of a mode on one target. Its ids (0..15) are the numbers a customer barcode
    /// encodes for it; its name is a dictionary identifier.
    /// </summary>
    public class Vcode7 : IComparable
    {
        private Dictionary7 dictionary;
        private string identifier;
        private Target7 target;
        private ArrayList ids = new ArrayList();

        public Vcode7(Dictionary7 dictionary, string identifier, Target7 target, int id)
        {
            this.dictionary = dictionary;
            this.identifier = identifier;
            this.target = target;
            ids.Add(id);
        }

        public Target7 Target
        {
            get { return target; }
        }

        public ArrayList GetIds()
        {
            return ids;
        }

        public void AddIds(ArrayList newIds)
        {
            foreach (int id in newIds)
            {
                if (!ids.Contains(id))
                    ids.Add(id);
            }
        }

        public bool ContainsId(int id)
        {
            return ids.Contains(id);
        }

        public override string ToString()
        {
            return dictionary[identifier];
        }

        /// <summary>
        /// Orders by the first id, so the scoring of id 0 comes first.
        /// </summary>
        public int CompareTo(object obj)
        {
            return (obj is Vcode7) ? ((int)ids[0]).CompareTo((int)((Vcode7)obj).ids[0]) : 1;
        }
    }
}
