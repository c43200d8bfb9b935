using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The class contains a collection of all sub queries instances executed within the expression.
    /// </summary>
    public class SubQueryList : IDisposable, IEnumerable<SubQuery>
    {
        private readonly IList<SubQuery> _list = new List<SubQuery>();
        /// <summary>
        /// Gets the sub query at the specified index.
        /// </summary>
        public SubQuery this[int index]
        {
            get
            {
                return _list[index];
            }
        }

        /// <summary>
        /// Gets the number of elements actually contained in the <see cref="SubQueryList">SubQueryList</see>.
        /// </summary>
        public int Count
        {
            get
            {
                return _list.Count;
            }
        }

        /// <summary>
        /// Only clears the list. The subqueries themselves are not disposed here.
        /// </summary>
        public void Dispose()
        {
            _list.Clear();
        }

        internal void AddSubQuery(SubQuery subQuery)
        {
            _list.Add(subQuery);
        }

        /// <summary>
        /// Removes only the first occurrence. A subquery that is not in the list is ignored.
        /// </summary>
        internal void RemoveSubQuery(SubQuery subQuery)
        {
            _list.Remove(subQuery);
        }

        /// <summary>
        /// Searches for the specified <see cref="SubQuery">SubQuery</see> and returns the zero-based index of the first occurrence within the entire list.
        /// </summary>
        /// <param name="subQuery">The sub query to locate within the list.</param>
        /// <returns>The zero-based index of the first occurrence of value within the entire list, if found; otherwise, –1.</returns>
        public int IndexOf(SubQuery subQuery)
        {
            return _list.IndexOf(subQuery);
        }

        /// <summary>
        /// Gets the generic List object that is a copy of the current items.
        /// </summary>
        /// <returns>The generic List object that is a copy of the current items.</returns>
        public IList<SubQuery> GetList()
        {
            // The returned list is a new list, so changing it does not affect this collection. The
            // subqueries in it are the same instances.
            var list = new List<SubQuery>();
            Collect(list);
            return list;
        }

        /// <summary>
        /// Gets the nongeneric List object that is a copy of the current items.
        /// </summary>
        /// <param name="list">The object that will be used to store the current list.</param>
        public void Collect(IList list)
        {
            // Appends to the given list without clearing it first.
            for (int i = 0; i < _list.Count; i++)
            {
                list.Add(_list[i]);
            }
        }

        /// <summary>
        /// The enumerator comes from the inner list, so adding or removing subqueries during
        /// enumeration throws.
        /// </summary>
        public IEnumerator<SubQuery> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
