using System.Xml;

namespace CyviNix.SyveVio.QueryTransformer
{
	/// <summary>
	/// Selected column of the query.
	/// </summary>
	public class SelectedColumn
	{
		#region private
		/// <summary>reference to column in query</summary>
		private OutputColumn column;

		/// <summary>result column expression</summary>
		private string expression;
		#endregion

		#region public
		/// <summary>An <see cref="T:OutputColumn"/> referenced by the selected column.</summary>
		public OutputColumn Column { get { return column; } }

		/// <summary>Selected column expression.</summary>
		public string Expression { get { return expression; } }
		#endregion

		internal SelectedColumn()
		{
		}

		/// <summary>
		/// Creates a new instance of <see cref="T:SelectedColumn">SelectedColumn</see>.
		/// </summary>
		public SelectedColumn(OutputColumn column, string expression)
		{
			this.column = column;
			this.expression = expression;
		}

		#region internal
		/// <summary>
		/// Internal Serialization routine.
		/// </summary>
		internal void WriteXml(XmlWriter writer, string alias)
		{
			writer.WriteStartElement("Item");

			if (Column != null)
				writer.WriteAttributeString("column", Column.Name);

			writer.WriteAttributeString("expression", Expression);
			writer.WriteAttributeString("alias", alias);

			writer.WriteEndElement();
		}

		internal string ReadXml(QueryTransformer queryTransformer, XmlReader reader)
		{
			string Result = "";

			// read all the attributes of the element
			while (reader.MoveToNextAttribute())
			{
				if (reader.Name == "column")
				{
					// find out related output column
					OutputColumn OutputColumn = queryTransformer.Columns.FindColumn(reader.Value);
					if (OutputColumn != null)
						column = OutputColumn;
				}
				else if (reader.Name == "expression")
					expression = reader.Value;
				else if (reader.Name == "alias")
					Result = reader.Value;
			}

			return Result;
		}

		#endregion
	}
}
