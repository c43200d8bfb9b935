/*
 * A column list that stores SQLObjectColumn items on top of SQLQualifiedNameList, with typed
 * wrappers that cast results back to SQLObjectColumn. FindByNameAndDatasource looks up a column by
 * its qualified name and its datasource. When the datasources differ, it falls back to comparing
 * the table or function names behind them.
 */
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	public class SQLObjectColumnList : SQLQualifiedNameList
	{
		public new SQLObjectColumn this[int index]
		{
			get { return (SQLObjectColumn)(base[index]); }
			set { base[index] = value; }
		}

		public SQLObjectColumnList(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public void Assign(SQLObjectColumnList source)
		{
			base.Assign(source);
		}

		public int Add(SQLObjectColumn obj)
		{
			return base.Add(obj);
		}

		public new SQLObjectColumn Extract(SQLObjectColumn item)
		{
			return (SQLObjectColumn)(base.Extract(item));
		}

		public int Remove(SQLObjectColumn obj)
		{
			return base.Remove(obj);
		}

		public void Insert(int index, SQLObjectColumn obj)
		{
			base.Insert(index, obj);
		}

		/// <summary>
		/// Only object and function sources give a name; any other kind gives null, so the fallback
		/// match in FindByNameAndDatasource fails for it.
		/// </summary>
		private SQLQualifiedName TableNameFromSource(SQLFromSource src)
		{
			if (src is SQLFromObject)
				return ((SQLFromObject)(src)).FromObj;
			else if (src is SQLFromFunction)
				return ((SQLFromFunction)(src)).Name;
			else
				return null;
		}

		/// <summary>
		/// Returns the first matching index, or -1. If both datasources are null, a name match
		/// alone is enough. If the datasources differ, names such as a.Id and b.Id still match when
		/// both aliases resolve to the same table.
		/// </summary>
		public int FindByNameAndDatasource(SQLObjectColumn obj)
		{
			int result = -1; // not found
			for (int i = 0; i < Count; i++)
			{
				SQLObjectColumn col = this[i];
				// both objects should be from the same data source
				if (col.Datasource == obj.Datasource)
				{
					if (SQLContext.IsQualifiedNamesEqual(col, obj))
					{
						result = i;
						break;
					}
				}
				else if (SQLContext.IsQualifiedNamesEqual(col, obj) && col.Datasource != null && obj.Datasource != null)
				{
					// if it's the same object, only the aliases are different
					// we should compare the table names
					SQLQualifiedName tableName1 = TableNameFromSource(col.Datasource);
					SQLQualifiedName tableName2 = TableNameFromSource(obj.Datasource);
					if (tableName1 != null && tableName2 != null && SQLContext.IsQualifiedNamesEqual(tableName1, tableName2))
					{
						result = i;
						break;
					}
				}
			}
			return result;
		}
	}
}
