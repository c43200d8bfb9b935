namespace CyviNix.SyveVio
{
	/// <summary>
	///     Singular (EXISTS) expression.
	/// </summary>
	public class SQLExpressionSingular : SQLExpressionSubQueryOperation
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionSingular" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionSingular(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("EXISTS");
			builder.WriteSymbol("(");
			BuildASTField(SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
