using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio.QueryTransformer
{
    /// <summary>
    /// Represents a collection of OutputColumn instances.
    /// </summary>
    public class OutputColumnList : AggregatedBatchUpdatableBase, IEnumerable<OutputColumn> {
        List<OutputColumn> FItems;
        readonly QueryTransformer FQueryTransformer;

        /// <summary>
        /// Returns the specified query builder column object.
        /// </summary>
        /// <param name="index">The zero-based index of the element in the collection.</param>
        /// <value>the specified OutputColumn object</value>
        public OutputColumn this[int index] {
            get { return FItems[index]; }
        }

        /// <summary>
        /// Return the number of elements contained in the generic collection.
        /// </summary>
        public int Count {
            get { return FItems.Count; }
        }

        /// <summary>
        /// Gets the QueryTransformer instance that has this instance in the OutputColumns property.
        /// </summary>
        public QueryTransformer QueryTransformer {
            get { return FQueryTransformer; }
        }

        public OutputColumnList(IBatchUpdatable parent, QueryTransformer queryTransformer) :
            base(parent) {
            FQueryTransformer = queryTransformer;

            FItems = new List<OutputColumn>();
        }

        public override void Dispose() {
            if (FItems != null) {
                foreach (OutputColumn item in FItems) {
                    item.Dispose();
                }

                FItems.Clear();
                FItems = null;
            }

            base.Dispose();
        }

        internal void RefreshColumns(QueryBuilder queryBuilder) {
            using (new UpdateRegion(this)) {
                if (QueryTransformer.IsQueryBuilderTransformable(queryBuilder)) {
                    HashSet<string> removedItems = new HashSet<string>();
                    foreach (OutputColumn item in FItems) {
                        if (!item.Visible) {
                            removedItems.Add(item.Name);
                        }
                    }

                    foreach (OutputColumn item in FItems) {
                        item.Dispose();
                    }

                    FItems.Clear();

                    if (queryBuilder != null) {
                        foreach (StatisticsOutputColumn outputColumn in queryBuilder.QueryStatistics.OutputColumns) {
                            FItems.Add(new OutputColumn(this, QueryTransformer, queryBuilder, outputColumn));
                        }
                    }

                    // restore Visible for the existing columns
                    foreach (OutputColumn item in FItems) {
                        if (removedItems.Contains(item.Name)) {
                            item.Visible = false;
                        }
                    }
                } else {
                    foreach (OutputColumn item in FItems) {
                        item.Dispose();
                    }

                    FItems.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the OutputColumn object by the specified field name.
        /// If the object is not found, an exception is thrown.
        /// </summary>
        /// <param name="name">The field name or column alias of the object.</param>
        /// <returns>object found in the collection.</returns>
        public OutputColumn GetColumnByName(string name) {
            OutputColumn column = FindColumn(name);
            if (column == null) {
                throw new QueryBuilderException(string.Format("Column {0} is not in the output columns list", name));
            }

            return column;
        }

        /// <summary>
        /// Returns the OutputColumn object by the specified field name.
        /// </summary>
        /// <param name="name">The field name or column alias of the OutputColumn object.</param>
        /// <returns>The OutputColumn object found in the collection otherwise return null.</returns>
        public OutputColumn FindColumn(string name) {
            int index = IndexOf(name);

            if (index != -1) {
                return FItems[index];
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the column name if found in the collection.
        /// </summary>
        /// <param name="item">The OutputColumn object instance to locate in the collection.</param>
        /// <returns>The zero-based index of the value of the the OutputColumn object instance if the object instance is found in the collection..</returns>
        public int IndexOf(OutputColumn item) {
            return FItems.IndexOf(item);
        }

        /// <summary>
        /// Returns the index of the column name if found in the collection.
        /// </summary>
        /// <param name="name">The queryBuilderColumn instance to locate in the collection.</param>
        /// <returns>
        /// The zero-based index of the value of the the OutputColumn object instance if the object instance is found in the collection.
        /// Otherwise, -1.
        /// </returns>
        public int IndexOf(string name) {
            // first, case insensitive search
            for (int i = 0; i < FItems.Count; ++i) {
                if (string.Compare(FItems[i].Column.ColumnName, name, System.StringComparison.OrdinalIgnoreCase) == 0) {
                    return i;
                }
            }

            // then - case sensitive
            for (int i = 0; i < FItems.Count; ++i) {
                if (string.Compare(FItems[i].Name, name, System.StringComparison.Ordinal) == 0) {
                    return i;
                }
            }

            return -1;
        }

        public IEnumerator<OutputColumn> GetEnumerator() {
            return FItems.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
