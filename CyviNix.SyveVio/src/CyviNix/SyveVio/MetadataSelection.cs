/*
 * Gives a typed view over a MetadataList, limited to the item types in _types and to items of T.
 * It holds no items of its own. Count, the indexer, enumeration and CopyTo each call the list's
 * GetItems with those types. Clear, loading and the Find methods are limited to the selected
 * types. Add, Remove and Contains pass the item to the whole list with no type check.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace CyviNix.SyveVio
{
    public class MetadataSelection<T> : ICollection<T> where T : MetadataItem
    {
        private readonly MetadataList _list;
        private readonly MetadataType _types;

        public T this[int index]
        {
            get
            {
                // Each index access asks the list again for the filtered items, so a loop by index
                // repeats that work for every element; call GetItems once for repeated access.
                return GetItems()[index];
            }
        }

        public int Count
        {
            get
            {
                return GetItems().Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return _list.IsReadOnly;
            }
        }

        public MetadataSelection(MetadataList list, MetadataType types)
            : base()
        {
            _list = list;
            _types = types;
        }

        /// <summary>
        /// Clear and AddRange run inside one update region of the list. Clear removes only items of
        /// the selected types, so items of other types stay in the list.
        /// </summary>
        public void Assign(IEnumerable<T> source)
        {
            using (_list.GetUpdateRegion())
            {
                Clear();
                _list.AddRange(source);
            }
        }

        public List<T> GetItems()
        {
            return _list.GetItems<T>(_types);
        }

        public List<T> GetDefaultItems()
        {
            return _list.GetDefaultItems<T>(_types);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return GetItems().GetEnumerator();
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool IsLoaded()
        {
            return _list.IsLoaded(_types);
        }

        public void SetLoaded(bool loaded)
        {
            _list.SetLoaded(_types, loaded);
        }

        #region ICollection<T> Members

        public void Add(T item)
        {
            _list.Add(item);
        }

        public void Clear()
        {
            _list.Clear(_types);
        }

        /// <summary>
        /// No check against the selected types is made here; the answer comes from the whole list.
        /// </summary>
        public bool Contains(T item)
        {
            return _list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _list.GetItems<T>(_types).CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            return _list.Remove(item);
        }

        #endregion

        /// <summary>
        /// Asks the list to load only items of the selected types.
        /// </summary>
        public void Load()
        {
            _list.Load(_types, false);
        }

        /// <summary>
        /// Each Find overload passes the selection's types and T to the list's lookup of the same
        /// name.
        /// </summary>
        public IList<int> FindIndices(string name)
        {
            return _list.FindIndices<T>(name, _types);
        }

        public IList<int> FindIndices(AstToken name)
        {
            return _list.FindIndices<T>(name, _types);
        }

        public IList<T> FindItems(string name)
        {
            return _list.FindItems<T>(name, _types);
        }

        public IList<T> FindItems(AstToken name)
        {
            return _list.FindItems<T>(name, _types);
        }

        public int FindIndex(string name)
        {
            return _list.FindIndex<T>(name, _types);
        }

        public int FindIndex(AstToken name)
        {
            return _list.FindIndex<T>(name, _types);
        }

        public T FindItem(string name)
        {
            return _list.FindItem<T>(name, _types);
        }

        public T FindItem(AstToken name)
        {
            return _list.FindItem<T>(name, _types);
        }
    }
}
