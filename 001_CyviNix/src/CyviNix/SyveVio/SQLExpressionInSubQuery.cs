/*
 * Completes an IN test with a subquery: after the inherited IN text it writes a space and SubQuery
 * in parentheses. The subquery uses the builder's ExpressionsSubQueryFormat instead of the
 * caller's format, and SubQuery is added by name through reflection.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionInSubQuery : SQLExpressionIn
	{
		public SQLSubSelectStatement SubQuery;

	    public SQLExpressionInSubQuery(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionInSubQuery(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			l.Add(typeof(SQLExpressionInSubQuery).GetField("SubQuery"));
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);

			builder.Space();
			builder.WriteSymbol("(");
			this.BuildASTField(this.SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
