/*
 * Writes a conversion call of the form NAME(type, operand[, style]), using the FunctionName token
 * when set and the keyword CONVERT otherwise. The target type comes from the inherited CastToType,
 * and the operand from the base operation output.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionConvert : SQLExpressionTypeCast
	{
		public AstTokenBuiltin FunctionName;
		public AstTokenNumber Style;
		public SQLExpressionConvert(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			l.Add(typeof(SQLExpressionConvert).GetField("FunctionName", Helpers.ReflectionBindingFlags));
			l.Add(typeof(SQLExpressionConvert).GetField("Style", Helpers.ReflectionBindingFlags));
		}
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (FunctionName != null) {
				FunctionName.BuildSQL(builder, format);
			} else {
				builder.WriteKeyword("CONVERT");
			}
			builder.WriteSymbol("(");
			BuildASTField(CastToType, builder, format);
			builder.WriteSymbol(", ");
			// The base output writes the operand, so it lands after the target type and before the
			// optional style.
			base.BuildSQLDirect(builder, format);
			if (Style != null) {
				builder.WriteSymbol(", ");
				Style.BuildSQL(builder, format);
			}
			builder.WriteSymbol(")");
		}
	}
}
