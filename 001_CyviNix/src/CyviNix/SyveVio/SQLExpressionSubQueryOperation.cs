/*
 * Holds a SubQuery for subquery-based tests such as EXISTS, adds it to the base fields by
 * reflection, and reports itself as logical.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionSubQueryOperation : SQLExpressionItem
	{
		public SQLSubSelectStatement SubQuery;
		
		public SQLExpressionSubQueryOperation(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLExpressionSubQueryOperation).GetField("SubQuery"));
		}
				
		public override bool IsLogical()
		{
			return true;
		}
	}
}
