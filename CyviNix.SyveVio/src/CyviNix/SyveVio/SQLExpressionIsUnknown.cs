/*
 * An IS-style test that appends a space and the keyword unknown after everything the base writes;
 * it only changes the closing keyword.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionIsUnknown : SQLExpressionIs
	{
		public SQLExpressionIsUnknown(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIsUnknown(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            base.BuildSQLDirect(builder, format);
            builder.Space();
            builder.WriteKeyword("unknown");
        }
	}

}
