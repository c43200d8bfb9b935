/*
 * Wraps a subquery as an expression and writes it inside parentheses. The subquery is written with
 * the builder's ExpressionsSubQueryFormat, and the format argument passed in is ignored.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionSelect : SQLExpressionItem
	{
		public SQLSubSelectStatement SubQuery;
		public SQLExpressionSelect(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionSelect).GetField("SubQuery", Helpers.ReflectionBindingFlags));
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteSymbol("(");
			BuildASTField(this.SubQuery, builder, builder.ExpressionsSubQueryFormat);
			builder.WriteSymbol(")");
		}
	}
}
