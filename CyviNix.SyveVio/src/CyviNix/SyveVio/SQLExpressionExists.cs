namespace CyviNix.SyveVio
{
	/// <summary>
	/// SQLExpressionExists class is used to represent SQL expressions 'EXISTS' predicate.
	/// </summary>
	public class SQLExpressionExists : SQLExpressionSubQueryOperation
	{
		/// <summary>Initializes a new instance of the <see cref="SQLExpressionExists"/> class.</summary>
		/// <param name="sqlContext">Owner SQL context for this expression.</param>
		public SQLExpressionExists(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}
		
		/// <summary>
		/// Builds the SQL iternally by calling functions of SQLBuilder class.
		/// </summary>
		/// <param name="builder">The SQLBuilder object.</param>
		/// <param name="format">SQL building option.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("EXISTS");
			builder.WriteSymbol("(");
			BuildASTField(SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
