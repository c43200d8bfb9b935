namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a list of SELECT items in a SELECT query.
	/// </summary>
    public class SQLSelectItems : AstNodeWithList
    {
		/// <summary>
		/// Enables index based access to the items in the list.
		/// </summary>
		/// <param name="index"> The index value identifying the select item required.</param>
		public SQLSelectItem this[int index]
		{
            get { return (SQLSelectItem)this.Items[index]; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public SQLSelectItems(BaseSQLContext sqlContext):base(sqlContext)
        {
        }

		/// <summary>
		/// Adds a select item to the list of SELECT items in a SELECT statement.
		/// </summary>
        /// <param name="selectItem">The SELECT item to be added.</param>
		/// <returns>The index value of the SELECT item just added.</returns>
		public int Add(SQLSelectItem selectItem)
		{
			return base.Add(selectItem);
		}

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            AstNodeWithList colSeparator = new AstNodeWithList(SQLContext);

            colSeparator.AddSymbol(",");
            colSeparator.AddSpace();

            this.BuildList(builder, format, colSeparator);

            colSeparator.Dispose();
        }
	}
}
