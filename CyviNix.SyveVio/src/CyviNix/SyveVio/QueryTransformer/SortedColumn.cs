using System;

using System.Xml;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Sorted column of the query.
	/// </summary>
	public class SortedColumn
	{
		#region private
		/// <summary>reference to column in query</summary>
		private OutputColumn column;

		/// <summary>sort expression</summary>
		private string expression;

		/// <summary>sort type</summary>
		private ItemSortType sortType;

		#endregion

		#region public
		/// <summary>An <see cref="T:OutputColumn"/> referenced by the sort column.</summary>
		public OutputColumn Column { get { return column; } internal set { column = value; } }

		/// <summary>Sort column expression.</summary>
		public string Expression { get { return expression; } }

		/// <summary>Sort type of the column.</summary>
		public ItemSortType SortType { get { return sortType; } }
		#endregion

		internal string statisticsExpression = null;

		internal SortedColumn()
		{
		}

		/// <summary>
		/// Creates a new instance of <see cref="T:SortedColumn">SortedColumn</see>.
		/// </summary>
		public SortedColumn(OutputColumn column, string expression, ItemSortType sortType)
		{
			this.column = column;
			this.expression = expression;
			this.sortType = sortType;
			statisticsExpression = this.column != null ? this.column.GetStatisticsColumnExpressionForSorting() : string.Empty;
		}

		#region internal
		/// <summary>
		/// Internal Serialization routine.
		/// </summary>
		internal void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("SortedColumn");

			if (Column != null)
				writer.WriteAttributeString("column", Column.Name);

			writer.WriteAttributeString("expression", Expression);

			if (SortType != default(ItemSortType))
				writer.WriteAttributeString(ResourceStrings.GetInternedString("", 60499), SortType.ToString());

			writer.WriteEndElement();
		}

		/// <summary>
		/// Internal Deserialization routine.
		/// </summary>
		internal void ReadXml(QueryTransformer queryTransformer, XmlReader reader)
		{
			// read all the attributes of the element
			while (reader.MoveToNextAttribute())
			{
				if (reader.Name == "column")
				{
					// find out related output column
					OutputColumn OutputColumn = queryTransformer.Columns.FindColumn(reader.Value);
					if (OutputColumn != null)
					{
						column = OutputColumn;
						statisticsExpression = column != null ? column.GetStatisticsColumnExpressionForSorting() : string.Empty;
					}
				}
				else if (reader.Name == "expression")
					expression = reader.Value;
				else if (reader.Name == ResourceStrings.GetInternedString("", 60499))
					sortType = (ItemSortType)Enum.Parse(typeof(ItemSortType), reader.Value);
			}
		}

		#endregion
	}
}
