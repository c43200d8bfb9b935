namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents a * abbreviation for selecting all columns.
	/// </summary>
    public class SQLSelectItemAllColumns : SQLSelectItem
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public SQLSelectItemAllColumns(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteSymbol("*");
        }
	}
}
