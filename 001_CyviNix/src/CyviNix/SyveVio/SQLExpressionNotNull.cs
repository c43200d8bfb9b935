/*
 * Writes the base operation's output, then a space and "NOT NULL"; both words go out in one
 * keyword call.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionNotNull : SQLExpressionOperation
	{
		public SQLExpressionNotNull(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionNotNull(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);			

			builder.Space();
			
			builder.WriteKeyword("NOT NULL");
		}
	}
}
