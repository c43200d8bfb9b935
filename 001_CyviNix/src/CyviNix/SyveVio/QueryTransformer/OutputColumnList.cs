using System;
using System.Collections.Generic;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Represents a list of output colums
	/// </summary>
	public class OutputColumnList: UpdatablePersistent, IDisposable, IEnumerable<OutputColumn>
	{
		List<OutputColumn> m_columns;

		/// <summary>
		/// Returns the output column at the specified index
		/// </summary>
		public OutputColumn this [int index]
		{
			get { return m_columns[index]; }
		}

		/// <summary>
		/// Returns count of output columns in the list
		/// </summary>
		public int Count
		{
			get { return m_columns.Count; }
		}

		/// <summary>
		/// Initializes an instance of the OutputColumnList class with default values.
		/// </summary>
		public OutputColumnList()
			: base()
		{
			m_columns = new List<OutputColumn>();
		}

		/// <summary>
		/// Releases the resources used by this instance.
		/// </summary>
		public override void Dispose()
		{
			if (m_columns != null)
			{
				m_columns.Clear();
				m_columns = null;
			}
			base.Dispose();
		}

		internal void RefreshFromQuery(QueryBuilder parentBuilder)
		{
			List<OutputColumn> hiddenColumns = new List<OutputColumn>();

			for (int i = m_columns.Count - 1; i >= 0; i--)
			{
				OutputColumn outputColumn = m_columns[i];
				if (!outputColumn.Visible)
				{
					hiddenColumns.Add(outputColumn);
					m_columns.RemoveAt(i);
				}
			}
			m_columns.Clear();

			if (parentBuilder != null)
			{
				StatisticsOutputColumnList statOutColumns = parentBuilder.QueryStatistics.OutputColumns;
				for (int i = 0; i < statOutColumns.Count; i++)
					m_columns.Add(new OutputColumn(parentBuilder, statOutColumns[i]));

			}

			//hide columns that have the same name as a previously hidden column
			for (int i = 0; i < m_columns.Count; i++)
			{
				OutputColumn statColumn = m_columns[i];
				for (int j = 0; j < hiddenColumns.Count; j++)
				{
					if (hiddenColumns[j].Name == statColumn.Name)
					{
						statColumn.Visible = false;
						break;
					}
				}
			}
			hiddenColumns.Clear();

		}

		internal List<OutputColumn> DetachColumns()
		{
			List<OutputColumn> res = new List<OutputColumn>();
			res.AddRange(m_columns);
			m_columns.Clear();
			return res;
		}

		/// <summary>
		/// Searches for the column with the specified name and returns it
		/// </summary>
		/// <param name="name">Name of the column to locate in the list</param>
		/// <returns>The column if found; otherwise, an exception</returns>
		/// <exception cref="QueryBuilderException">If the column not found</exception>
		public OutputColumn GetColumnByName(string name)
		{
			OutputColumn res = FindColumn(name);
			if (res == null)
				throw new QueryBuilderException(string.Format(SR.ColumnDontExists, name));
			return res;
		}

		/// <summary>
		/// Searches for the column with the specified name and returns it if found; otherwise, returns <c>Null</c>
		/// </summary>
		/// <param name="name">Output column name</param>
		/// <returns>The column if found; otherwise, <c>Null</c></returns>
		public OutputColumn FindColumn(string name)
		{
			int columnInd = IndexOf(name);
			if (columnInd != -1)
				return m_columns[columnInd];
			return null;
		}

		/// <summary>
		/// Searches for the specified column and returns the zero-based index of the first occurrence
		/// </summary>
		/// <param name="item">The column to locate in the list</param>
		/// <returns>The zero-based index of the first occurrence of the specified column, if found; otherwise, –1</returns>
		public int IndexOf(OutputColumn item)
		{
			return m_columns.IndexOf(item);
		}

		/// <summary>
		/// Gets the zero-based index index of the column with name specified value
		/// </summary>
		/// <param name="name">Column name</param>
		/// <returns>The zero-based index of column if found; otherwise, -1</returns>
		public int IndexOf(string name)
		{
			int i;
			// case-insensitively search the column name in statistic
			for (i = 0; i < m_columns.Count; i++)
			{
				if (string.Compare(m_columns[i].Column.ColumnName, name, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return i;
				}
			}
			// case sensitively search the alias in statistic
			for (i = 0; i < m_columns.Count; i++)
			{
				if (string.Compare(m_columns[i].Name, name, StringComparison.Ordinal) == 0)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>An enumerator that can be used to iterate through the collection. </returns>
		public IEnumerator<OutputColumn> GetEnumerator()
		{
			return m_columns.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

}
