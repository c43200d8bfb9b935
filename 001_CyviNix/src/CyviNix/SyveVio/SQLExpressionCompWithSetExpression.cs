/*
 * Extends a set comparison with a right-hand expression written in parentheses after whatever the
 * base class emits, so a right operand x makes the output end in "(x)". RExpression is added by
 * name through reflection after the base fields.
 */
namespace CyviNix.SyveVio
{
 	public class SQLExpressionCompWithSetExpression : SQLExpressionCompWithSet
	{
		public SQLExpressionItem RExpression;
 
		public SQLExpressionCompWithSetExpression(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionCompWithSetExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression,
									     SQLOperator operatorObj) : base (sqlContext, lExpression, operatorObj)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			
			l.Add(typeof(SQLExpressionCompWithSetExpression).GetField("RExpression"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			
			builder.WriteSymbol("(");
			this.BuildASTField(RExpression, builder, format);
			builder.WriteSymbol(")");
		}
	}
}
