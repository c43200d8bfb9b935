using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// Collection of SubQuery objects.
    /// </summary>
    public class SubQueryList : IDisposable, IEnumerable<SubQuery>
    {
        /// <summary>
        /// Subqueries held by this collection.
        /// </summary>
        readonly IList<SubQuery> _subQueries = new List<SubQuery>();

        /// <summary>
        /// SubQuery at the specified position within this collection.
        /// </summary>
        /// <param name="index">Index of the SubQuery.</param>
        /// <returns>SubQuery at the specified position.</returns>
        public SubQuery this[int index]
        {
            // Valid indexes run from 0 to Count - 1; others throw ArgumentOutOfRangeException.
            get { return _subQueries[index]; }
        }

        /// <summary>
        /// Number of elements in the SubQueryList. 
        /// </summary>
        public int Count
        {
            get { return _subQueries.Count; }
        }

        /// <summary>
        /// Destroys the SubQueryList.
        /// </summary>
        public void Dispose()
        {
            // Only drops the references without disposing the subqueries; calling it again is
            // harmless and the list stays usable.
            _subQueries.Clear();
        }

        /// <summary>
        /// Adds the SubQuery to the list.
        /// </summary>
        /// <param name="subQuery">SubQuery to add.</param>
        internal void AddSubQuery(SubQuery subQuery)
        {
            _subQueries.Add(subQuery);
        }

        /// <summary>
        /// Removes the SubQuery from the list.
        /// </summary>
        /// <param name="subQuery">SubQuery to remove.</param>
        internal void RemoveSubQuery(SubQuery subQuery)
        {
            // Takes out only the first match and does nothing when the subquery is absent.
            _subQueries.Remove(subQuery);
        }

        /// <summary>
        /// Returns the index of the specified subquery.
        /// If subquery is not found, the return value is -1.
        /// </summary>
        /// <param name="subQuery">Subquery to locate.</param>
        /// <returns>Index of the subquery.</returns>
        public int IndexOf(SubQuery subQuery)
        {
            return _subQueries.IndexOf(subQuery);
        }

        /// <summary>
        /// Returns collection as an IList.
        /// </summary>
        /// <returns>Collection as IList.</returns>
        public IList<SubQuery> GetList()
        {
            // A fresh copy each call, so edits to it never reach this collection and later changes
            // here never show in it.
            var list = new List<SubQuery>();
            Collect(list);
            return list;
        }

        /// <summary>
        /// Collects all subqueries to the IList.
        /// </summary>
        /// <param name="list">IList</param>
        public void Collect(IList list)
        {
            for (var i = 0; i < _subQueries.Count; i++)
            {
                // Appends after whatever the list already holds and never clears it, in this
                // collection's order; a read-only, fixed-size or differently typed IList makes Add
                // throw partway through.
                list.Add(_subQueries[i]);
            }
        }

        #region IEnumerable<SubQuery> Members

        public SubQueryList()
        {
        }

        /// <summary>
        /// IEnumerable.GetEnumerator method implementation.
        /// </summary>
        /// <returns>Returns a new instance of an IEnumerator for this SubQueryList.</returns>
        public IEnumerator<SubQuery> GetEnumerator()
        {
            // The enumerator reads the live list, so an AddSubQuery or RemoveSubQuery while
            // enumerating makes the next MoveNext throw.
            return _subQueries.GetEnumerator();
        }

        /// <summary>
        /// IEnumerable.GetEnumerator method implementation.
        /// </summary>
        /// <returns>Returns a new instance of an IEnumerator for this SubQueryList.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _subQueries.GetEnumerator();
        }

        #endregion
    }
}
