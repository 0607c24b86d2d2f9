/*
 * Exposes a List<T> through IBindingList and ITypedList for data binding: edits raise ListChanged,
 * and T's properties are reported as the columns. Items sort themselves, since T must implement
 * IComparer<T> and have a parameterless constructor, which AddNew and SortByProperty use to create
 * instances. Searching, indexes and removing a sort are not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bravorio.Legacy.Common.Helper
{
   public class TypedList<T> : IBindingList, ITypedList where T : IComparer<T>, new()
   {
      private List<T> list;

      /// <summary>
      /// Hands out the inner list itself; changes made through it raise no ListChanged and leave
      /// IsSorted untouched.
      /// </summary>
      public List<T> List
      {
         get { return list; }
      }

      public T[] ToArray()
      {
         if (list == null) return new T[0];
         return list.ToArray();
      }

      #region IBindingList Members

      /// <summary>
      /// Starts true; Add, Insert and the indexer setter clear it, only ApplySort sets it again,
      /// and removals leave it as it is.
      /// </summary>
      private bool mIsSorted = true;
      private ListSortDirection mSortDirection;
      private PropertyDescriptor mSortProperty;

      public TypedList()
      {
         list = new List<T>();
      }

      public TypedList(IEnumerable<T> collection)
      {
         list = new List<T>(collection);
      }


      public TypedList(System.Collections.Generic.IEnumerator<T> enumerator)
         : this()
      {
         while (enumerator.MoveNext())
         {
            list.Add(enumerator.Current);
         }
      }


      /// <summary>
      /// Items of any other type are skipped without an error.
      /// </summary>
      public TypedList(System.Collections.IEnumerator enumerator)
         : this()
      {
         while (enumerator.MoveNext())
         {
            if (enumerator.Current is T)
            {
               list.Add((T)enumerator.Current);
            }
         }
      }

      public TypedList(int defaultSize)
      {
         list = new List<T>(defaultSize);
      }


      /// <summary>
      /// A null collection gives an empty list; otherwise the capacity is preset to the
      /// collection's count.
      /// </summary>
      public TypedList(System.Collections.Generic.ICollection<T> collection)
      {
         if (collection != null)
         {
            list = new List<T>(collection.Count);
            IEnumerator enumerator = collection.GetEnumerator();
            while (enumerator.MoveNext())
            {
               list.Add((T)enumerator.Current);
            }
         }
         else
         {
            list = new List<T>();
         }
      }

      public void AddIndex(PropertyDescriptor property)
      {
         throw new NotSupportedException();
      }

       public void AddRange(IEnumerable<T> collection)
      {
         list.AddRange(collection);
      }



      /// <summary>
      /// Adds a new T without raising ListChanged and without clearing IsSorted.
      /// </summary>
      public object AddNew()
      {
         T t = new T();
         list.Add(t);
         return t;
      }

      public bool AllowEdit
      {
         get { return true; }
      }

      public bool AllowNew
      {
         get { return true; }
      }

      public bool AllowRemove
      {
         get { return true; }
      }

      /// <summary>
      /// The property and direction are only stored for SortProperty and SortDirection; the order
      /// always comes from compareT, and one Reset notification follows.
      /// </summary>
      public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
      {
         mSortProperty = property;
         mSortDirection = direction;

         mIsSorted = true;
         list.Sort(compareT<T>);
         if (ListChanged != null)
         {
            ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
         }

      }

      /// <summary>
      /// Asks the left item's own comparer, so the result is whatever x.Compare(x, y) returns; the
      /// type parameter T1 plays no part.
      /// </summary>
      private static int compareT<T1>(T x, T y)
      {
         return x.Compare(x, y);
      }

      public int Find(PropertyDescriptor property, object key)
      {
         throw new NotSupportedException();
      }

      public bool IsSorted
      {
         get { return mIsSorted; }
      }

      public event ListChangedEventHandler ListChanged;

      public void RemoveIndex(PropertyDescriptor property)
      {
         throw new NotSupportedException();
      }

      public void RemoveSort()
      {
         throw new NotSupportedException();
      }

      public ListSortDirection SortDirection
      {
         get { return mSortDirection; }
      }

      public PropertyDescriptor SortProperty
      {
         get { return mSortProperty; }
      }

      public bool SupportsChangeNotification
      {
         get { return true; }
      }

      public bool SupportsSearching
      {
         get { return false; }
      }

      public bool SupportsSorting
      {
         get { return false; }
      }

      #endregion

      #region IList Members

      /// <summary>
      /// Appends and reports ItemAdded with the new last index, which is also returned: on a list
      /// of three items the new index is 3.
      /// </summary>
      public int Add(object value)
      {
         if (!(value is T))
         {
            throw new Exception(string.Format("It is not allowed to add an instance of '{0}' to XtraList<T>", value.GetType().Name));
         }

         list.Add((T)value);
         mIsSorted = false;
         int index = list.Count - 1;

         if (ListChanged != null)
         {
            ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
         }
         return index;
      }

      /// <summary>
      /// Reset is raised before the items are removed, so handlers still see the old contents.
      /// </summary>
      public void Clear()
      {
         if (ListChanged != null)
         {
            ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, 0));
         }
         list.Clear();
      }

      /// <summary>
      /// Contains, IndexOf and Remove cast the argument to T, so an object of another type throws
      /// InvalidCastException instead of returning false or -1.
      /// </summary>
      public bool Contains(object value)
      {
         return list.Contains((T)value);
      }

      public int IndexOf(object value)
      {
         return list.IndexOf((T)value);
      }

      public void Insert(int index, object value)
      {
         if (!(value is T))
         {
            throw new Exception(string.Format("It is not allowed to add an instance of '{0}' to XtraList<T>", value.GetType().Name));
         }

         list.Insert(index, (T)value);
         mIsSorted = false;
         if (ListChanged != null)
         {
            ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemAdded, index));
         }
      }

      public bool IsFixedSize
      {
         get { return false; }
      }

      public bool IsReadOnly
      {
         get { return false; }
      }

      /// <summary>
      /// ItemDeleted is raised while the item is still in the list; RemoveAt below raises it only
      /// after removal.
      /// </summary>
      public void Remove(object value)
      {
         int index = list.IndexOf((T)value);
         if (index >= 0)
         {
            if (ListChanged != null)
            {
               ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
            }
            list.Remove((T)value);
         }

      }

      public void RemoveAt(int index)
      {
         list.RemoveAt(index);
         if (ListChanged != null)
         {
            ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
         }
      }

      public object this[int index]
      {
         get
         {
            return list[index];
         }
         set
         {
            list[index] = (T)value;
            mIsSorted = false;
            if (ListChanged != null)
            {
               ListChanged(this, new ListChangedEventArgs(ListChangedType.ItemChanged, index));
            }
         }
      }

      #endregion

      #region ICollection Members

      /// <summary>
      /// The target must be a T[]; any other array type fails the cast.
      /// </summary>
      public void CopyTo(Array array, int index)
      {
         list.CopyTo((T[])array, index);
      }

      public int Count
      {
         get { return list.Count; }
      }

      public bool IsSynchronized
      {
         get { return false; }
      }

      public object SyncRoot
      {
         get { return null; }
      }

      #endregion

      #region IEnumerable Members

      public IEnumerator GetEnumerator()
      {
         return list.GetEnumerator();
      }
      /// <summary>
      /// A throwaway T is created only to read its property descriptors; the name is matched
      /// case-sensitively, and an unknown name leaves SortProperty null while the items are still
      /// sorted.
      /// </summary>
      public void SortByProperty(string propertyName)
      {
         T t = new T();
         PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(t.GetType());
         ApplySort(pdc.Find(propertyName, false), ListSortDirection.Ascending);
      }
      public void SortByProperty(string propertyName, ListSortDirection listSortDirection)
      {
         T t = new T();
         PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(t.GetType());
         ApplySort(pdc.Find(propertyName, false), listSortDirection);
      }

      #endregion

      #region ITypedList Members

      /// <summary>
      /// The accessors are ignored, so bound controls always see T's own properties, never those of
      /// a nested list.
      /// </summary>
      public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
      {
         return TypeDescriptor.GetProperties(typeof(T));
      }

      public string GetListName(PropertyDescriptor[] listAccessors)
      {
         return string.Empty;
      }

      public string GetDataSourceDisplayName()
      {
         return typeof(T).Name;
      }

      public string GetObjectDisplayName(string dataMember)
      {
         return dataMember;
      }

      #endregion
   }
}
