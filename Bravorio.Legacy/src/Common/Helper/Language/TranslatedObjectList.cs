/*
 * A list of TranslatedObject entries with lookup by id.
 */
using System;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.Helper.Language
{
   public class TranslatedObjectList<T> : System.Collections.Generic.List<TranslatedObject<T>>
   {
      public TranslatedObjectList()
      {
      }

      public TranslatedObjectList(int capacity)
         : base(capacity)
      {
      }

      public TranslatedObjectList(IEnumerable<TranslatedObject<T>> collection)
         : base(collection)
      {
      }

      /// <summary>
      /// Linear scan returning the first entry whose Value.Equals(id) is true, or null; a match
      /// needs T's Equals to accept a string, so for T string it matches by text.
      /// </summary>
      public TranslatedObject<T> this[string id]
      {
         get
         {
            foreach (TranslatedObject<T> tla in this)
            {
               if (tla.Value.Equals(id))
               {
                  return tla;
               }
            }
            return null;
         }
      }

      public bool Contains(string id)
      {
         return this[id] != null;
      }
   }
}
