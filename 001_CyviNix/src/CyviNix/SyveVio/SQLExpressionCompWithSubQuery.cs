/*
 * Extends a set comparison with a subquery operand: after the base output it writes SubQuery in
 * parentheses. The subquery uses the builder's ExpressionsSubQueryFormat rather than the format
 * passed in, and SubQuery is added by name through reflection after the base fields.
 */
namespace CyviNix.SyveVio
{
 	public class SQLExpressionCompWithSubQuery : SQLExpressionCompWithSet
	{
		public SQLSubSelectStatement SubQuery;
 
		public SQLExpressionCompWithSubQuery(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionCompWithSubQuery(BaseSQLContext sqlContext, SQLExpressionItem lExpression,
									     SQLOperator operatorObj) : base (sqlContext, lExpression, operatorObj)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLExpressionCompWithSubQuery).GetField("SubQuery"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			
			builder.WriteSymbol("(");
			this.BuildASTField(this.SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
