using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// Sorted column list.
    /// </summary>
    public class SortedColumnList : UpdatablePersistent, IEnumerable<SortedColumn>
    {
        #region private
        /// <summary>internal storage</summary>
        private System.Collections.Generic.List<SortedColumn> storage;
        #endregion

        #region public
        /// <summary>
        /// <para>Provides access to this property is provided through the collection's indexer in C#.</para>
        /// <para><b>Get Item</b> Gets the <see cref="T:SortedColumn">SortedColumn</see> at index value.</para>
        /// <para>In C#, this property is the indexer for the SortedColumnList class.</para>
        /// </summary>
        public SortedColumn this[int index] { get { return storage[index]; } }

        /// <summary>Gets the number of objects currently accommodated by the SortedColumnList.</summary>
        public int Count { get { return storage.Count; } }
        #endregion

        /// <summary>
        /// Creates a new instance of <see cref="T:SortedColumnList">SortedColumnList</see>.
        /// </summary>
        public SortedColumnList(UpdatablePersistent parent)
            : base(parent)
        {
            storage = new System.Collections.Generic.List<SortedColumn>();
        }

        public override void Dispose()
        {
            if (storage != null)
            {
                storage.Clear();
                storage = null;
            }
            base.Dispose();
        }

        #region public
        /// <summary>Adds a SortedColumn to the end of the SortedColumnList.</summary>
        public int Add(SortedColumn item)
        {
            int result = -1;

            using (new UpdateRegion(this))
            {
                if (item.Column != null)
                    result = IndexOf(item.Column);
                else
                    result = IndexOf(item.Expression);

                if (result != -1)
                    storage[result] = item;
                else
                {
                    storage.Add(item);
                    result = storage.Count - 1;
                }

                NotifyUpdated();
            }
            return result;
        }

        /// <summary>Removes all objects from the SortedColumnList.</summary>
        public void Clear()
        {
            if (Count > 0)
                using (new UpdateRegion(this))
                {
                    storage.Clear();
                    NotifyUpdated();
                }
        }

        /// <summary>Removes the SortedColumn at the specified index of the SortedColumnList.</summary>
        public void Delete(int index)
        {
            using (new UpdateRegion(this))
            {
                storage.RemoveAt(index);
                NotifyUpdated();
            }
        }

        /// <summary>Searches for the SortedColumn, and returns the zero-based index of the first occurrence within the entire <see cref="T:SortedColumnList">SortedColumnList</see>.</summary>
        public int IndexOf(SortedColumn item)
        {
            return storage.IndexOf(item);
        }

        /// <summary>Searches for the SortedColumn that references the output column, and returns the zero-based index of the first occurrence within the entire <see cref="T:SortedColumnList">SortedColumnList</see>.</summary>
        public int IndexOf(OutputColumn column)
        {
            for (int i = 0; i < Count; i++)
                if (storage[i].Column == column)
                    return i;

            return -1;
        }

        /// <summary>Searches for the SortedColumn with the specified expression, and returns the zero-based index of the first occurrence within the entire <see cref="T:SortedColumnList">SortedColumnList</see>.</summary>
        public int IndexOf(string expression)
        {
            for (int i = 0; i < Count; i++)
                if (storage[i].Expression == expression)
                    return i;

            return -1;
        }

        /// <summary>Removes the SortedColumn from the SortedColumnList.</summary>
        /// <returns>The index of the removed item.</returns>
        public int Remove(SortedColumn item)
        {
            int result = storage.IndexOf(item);
            if (result != -1)
                Delete(result);
            return result;
        }

        /// <summary>Removes the SortedColumn that references the output column from the SortedColumnList.</summary>
        /// <returns>The index of the removed item.</returns>
        public int Remove(OutputColumn column)
        {
            int result = IndexOf(column);
            if (result != -1)
                Delete(result);
            return result;
        }

        /// <summary>Removes the SortedColumn with the specified expression from the SortedColumnList.</summary>
        /// <returns>The index of the removed item.</returns>
        public int Remove(string expression)
        {
            int result = IndexOf(expression);
            if (result != -1)
                Delete(result);
            return result;
        }

        public IEnumerator<SortedColumn> GetEnumerator()
        {
            return storage.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region internal
        /// <summary>
        /// Internal serialization routine.
        /// </summary>
        internal void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("SortedColumns");

            for (int i = 0; i < Count; i++)
                this[i].WriteXml(writer);

            writer.WriteEndElement();
        }

        /// <summary>
        /// Internal Deserialization routine.
        /// </summary>
        /// <param name="reader">reader</param>
        /// <param name="queryTransformer">QueryTransformer</param>
        internal void ReadXml(QueryTransformer queryTransformer, XmlReader reader)
        {
            // Clear the sorted columns list first
            Clear();

            if (reader.IsEmptyElement)
                return;

            Int32 rootNodeDepth = reader.Depth;

            while (reader.Read())
            {
                // break loop when we leave the element
                if (reader.Depth <= rootNodeDepth)
                    break;

                bool prop = reader.IsStartElement();

                // skip non start nodes, if any
                if (!prop)
                    continue;

                switch (reader.LocalName)
                {
                    case "SortedColumn":
                        SortedColumn SortedColumn = new SortedColumn();
                        SortedColumn.ReadXml(queryTransformer, reader);
                        
                        // ignore this column, if it has no expression and no column reference
                        if (SortedColumn.Column == null && string.IsNullOrEmpty(SortedColumn.Expression))
                            break;

                        // add sorted column
                        Add(SortedColumn);
                        break;
                }
            }
        }

        #endregion

    }
}
