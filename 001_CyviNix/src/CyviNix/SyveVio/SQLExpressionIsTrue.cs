/*
 * Appends a space and TRUE after the output of the IS base class; it matches the NULL variant
 * except for the keyword.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionIsTrue : SQLExpressionIs
	{
		public SQLExpressionIsTrue(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIsTrue(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);			

			builder.Space();
			
			builder.WriteKeyword("TRUE");
		}
	}
}
