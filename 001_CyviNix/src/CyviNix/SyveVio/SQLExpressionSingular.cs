/*
 * Writes SINGULAR(...) around a subquery, formatting the subquery with the builder's
 * expression-subquery format instead of the format passed in.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionSingular : SQLExpressionSubQueryOperation
	{
		public SQLExpressionSingular(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("SINGULAR");
			builder.WriteSymbol("(");
			BuildASTField(this.SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
