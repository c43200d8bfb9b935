/*
 * Appends a space and the NULL keyword after whatever the IS base class writes, so the node's text
 * ends in " NULL".
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionIsNull : SQLExpressionIs
	{
		public SQLExpressionIsNull(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIsNull(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);			

			builder.Space();
			
			builder.WriteKeyword("NULL");
		}
	}
}
