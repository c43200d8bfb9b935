/*
 * Renders EXISTS and the inherited SubQuery in parentheses, using the builder's
 * ExpressionsSubQueryFormat; the base class's own rendering is not called.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionExists : SQLExpressionSubQueryOperation
	{
		public SQLExpressionExists(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("EXISTS");
			builder.WriteSymbol("(");

			this.BuildASTField(this.SubQuery, builder, builder.ExpressionsSubQueryFormat);
			
			builder.WriteSymbol(")");
		}
	}
}
