using System;
using System.Collections;
using System.Collections.Generic;
using CyviNix.ProviderDbUtils;

namespace CyviNix.SyveVio
{
    public class StatsColumns : IDisposable, IEnumerable<StatsColumn>
    {
        private BaseSQLContext sqlContext;
        public readonly List<StatsColumn> Items = new List<StatsColumn>();

        public BaseSQLContext SQLContext
        {
        	get { return sqlContext; }
        }

        public int Count
        {
        	get { return Items.Count; }
        }

        public StatsColumn this[int index]
        {
        	get { return Items[index]; }
        }

        public StatsColumns(BaseSQLContext sqlContext)
		{
			this.sqlContext = sqlContext;
    }
        
        public void Dispose()
        {
        	Clear();
        }

		public void Assign(object source)
		{
			if (source is StatsColumns)
			{
				Clear();
				for (int i = 0; i < ((StatsColumns) source).Count; i++)
				{
					StatsColumn column = ((StatsColumns)source)[i];
					AddColumn(column.MetadataObject, column.ObjectName,
						column.MetadataField, column.Name);
				}
			}
		}

		/// <summary>
		/// Searches for a column. The metadata object is compared when given, otherwise the object name;
		/// the metadata field is compared when given, otherwise the column name.
		/// </summary>
		/// <param name="metadataObject">Metadata table or view object.</param>
		/// <param name="objectName">Object name.</param>
		/// <param name="metadataField">Metadata field.</param>
		/// <param name="name">Column qualified name.</param>
		/// <returns>Column with the given name and metadata object or <b>null</b>.</returns>
		public StatsColumn FindColumn(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
		{
			if (metadataObject != null)
			{
				if (metadataField != null)
				{
					for (int i = 0; i < Count; i++)
					{
						StatsColumn column = Items[i];
						if (column.MetadataObject == metadataObject && column.MetadataField == metadataField)
							return column;
					}
				}
				else
				{
					for (int i = 0; i < Count; i++)
					{
						StatsColumn column = Items[i];
						if (column.MetadataObject == metadataObject && sqlContext.IsQualifiedNamesEqual(column.Name, name))
							return column;
					}
				}
			}
			else
			{
				if (metadataField != null)
				{
					for (int i = 0; i < Count; i++)
					{
						StatsColumn column = Items[i];
						if (sqlContext.IsQualifiedNamesEqual(column.ObjectName, objectName) && column.MetadataField == metadataField)
							return column;
					}
				}
				else
				{
					for (int i = 0; i < Count; i++)
					{
						StatsColumn column = Items[i];
						if (sqlContext.IsQualifiedNamesEqual(column.ObjectName, objectName) && sqlContext.IsQualifiedNamesEqual(column.Name, name))
							return column;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Adds a columns to the list.
		/// </summary>
		/// <param name="metadataObject">Metadata table or view object.</param>
        /// <param name="objectName">Object qualified name.</param>
        /// <param name="name">Column qualified name.</param>
		/// <returns>The added column.</returns>
		public StatsColumn AddColumn(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
		{
			StatsColumn column = new StatsColumn(SQLContext, metadataObject, objectName, metadataField, name);
            Items.Add(column);
            return column;
        }

        public int AddColumnIfNotExists(MetadataObject metadataObject, SQLQualifiedName objectName, MetadataField metadataField, SQLQualifiedName name)
        {
        	StatsColumn column = FindColumn(metadataObject, objectName, metadataField, name);
        	if (column == null)
        	{
				AddColumn(metadataObject, objectName, metadataField, name);
				return 1;
        	}
        	else
        		return 0;
        }

		/// <summary>
        /// Add new columns to the list.
        /// </summary>
        /// <param name="statsColumns">Columns to add.</param>
        /// <returns>The number of columns added.</returns>
        public int AddColumns(StatsColumns statsColumns)
        {
            if (statsColumns != null)
            {
                int result = 0;
                for (int i = 0; i < statsColumns.Count; i++)
                {
                    StatsColumn	statsColumn = statsColumns[i];
                    result += AddColumnIfNotExists(statsColumn.MetadataObject, statsColumn.ObjectName, statsColumn.MetadataField,
                                            statsColumn.Name);
                }

                return result;
            }

            return 0;
        }

		#region IEnumerable<StatsColumn> Members

		public IEnumerator<StatsColumn> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
        }

		#endregion

		public void Clear()
		{
			for (int i = 0; i < Count; i++)
			{
				StatsColumn statsColumn = this[i];
				statsColumn.Dispose();
			}

			Items.Clear();
		}
	}
}
