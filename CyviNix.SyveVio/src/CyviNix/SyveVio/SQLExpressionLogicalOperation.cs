/*
 * Operation whose IsLogical override returns true, marking it as a boolean condition, where the
 * base expression item returns false.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionLogicalOperation : SQLExpressionOperation
	{
		public SQLExpressionLogicalOperation(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLExpressionLogicalOperation(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
		public override bool IsLogical()
		{
			return true;
		}
	}
}
