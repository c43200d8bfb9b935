/*
 * Writes the inner expression from the base class followed by a dot and a field name, for example
 * an expression followed by ".col". When no field name is set it writes ".*" instead, selecting
 * all fields.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionFieldSelection : SQLExpressionExpressionItem
	{
		public AstToken FieldName;
		public SQLExpressionFieldSelection(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		public SQLExpressionFieldSelection(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// FieldName is added after the base fields, so code that walks the reflected field
			// list also reaches it.
			l.Add(typeof(SQLExpressionFieldSelection).GetField("FieldName", Helpers.ReflectionBindingFlags));
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			base.BuildSQLDirect(builder, format);
			if (FieldName != null) {
				builder.WriteSymbol(".");
				FieldName.BuildSQL(builder, format);
			} else {
				builder.WriteSymbol(".*");
			}
		}
	}
}
