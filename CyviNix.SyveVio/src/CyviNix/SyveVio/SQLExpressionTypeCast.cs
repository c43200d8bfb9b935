/*
 * Operation that adds a target SQLType and registers it in the reflected AST field list after the
 * base fields. It writes no SQL of its own, leaving output to the base or to subclasses such as
 * the conversion node.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionTypeCast : SQLExpressionOperation
	{
		public SQLType CastToType;
		public SQLExpressionTypeCast(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLExpressionTypeCast(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionTypeCast).GetField("CastToType", Helpers.ReflectionBindingFlags));
		}
	}
}
