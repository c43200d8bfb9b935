/*
 * An IS-style test that appends a space and the keyword false after everything the base writes.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionIsFalse : SQLExpressionIs
	{
		public SQLExpressionIsFalse(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public SQLExpressionIsFalse(BaseSQLContext sqlContext, SQLExpressionItem lExpression) : base(sqlContext, lExpression)
		{
		}

	    public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
	    {
	        base.BuildSQLDirect(builder, format);
	        builder.Space();
	        builder.WriteKeyword("false");
	    }
	}

}
