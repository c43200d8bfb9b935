/*
 * Writes the postfix cast form operand::type, with no spaces around the double colon and no
 * parentheses.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionCastOperator: SQLExpressionTypeCast
	{
		public SQLExpressionCastOperator(BaseSQLContext sqlContext):base(sqlContext)
		{
		}

		public SQLExpressionCastOperator(BaseSQLContext sqlContext, SQLExpressionItem lExpression):base(sqlContext, lExpression)
		{
		}
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
            this.BuildSQLExpression(builder, format);
            builder.WriteSymbol("::");
            this.BuildASTField(this.CastToType, builder, format);
        }
	}

}
