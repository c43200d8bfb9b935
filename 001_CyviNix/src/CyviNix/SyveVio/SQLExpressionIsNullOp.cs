/*
 * Writes the operand through the base operation, then a space and the single keyword ISNULL as a
 * postfix, which is a separate node from the IS NULL form.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionIsNullOp : SQLExpressionOperation
	{
		public SQLExpressionIsNullOp(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIsNullOp(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
 
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			
			builder.Space();
			builder.WriteKeyword("ISNULL");
		}
	}
}
