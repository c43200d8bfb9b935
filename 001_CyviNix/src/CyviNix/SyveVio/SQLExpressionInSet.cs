/*
 * Completes an IN test with an explicit list: after the inherited "... IN" text it writes a space
 * and the SetItems list in parentheses, giving output of the form "<left> IN (<items>)", with NOT
 * before IN when HaveNot is set.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionInSet : SQLExpressionIn
	{
		public SQLExpressionList SetItems;
		
		public SQLExpressionInSet(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionInSet(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
	 
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionInSet).GetField("SetItems"));
		}
		
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.Space();
			builder.WriteSymbol("(");
			this.BuildASTField(SetItems, builder, format);
			builder.WriteSymbol(")");
		}
	}
}
