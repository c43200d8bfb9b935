/*
 * Writes a function used as a FROM source as TABLE(expression) plus its alias, unless the builder
 * has UseAltNames set, in which case the base extender's output is used.
 */
namespace CyviNix.SyveVio
{
	public class OracleSQLFromFunctionExtender : AstExtender
	{
		public OracleSQLFromFunctionExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (!builder.UseAltNames)
			{
				builder.WriteKeyword("TABLE");
				builder.WriteSymbol("(");
				((SQLFromFunction)n).BuildExpression(builder, format);
				builder.WriteSymbol(")");
				((SQLFromFunction)n).BuildAlias(builder, format);
			}
			else
				base.BuildSQLForNode(n, builder, format);
		}
	}
}
