/*
 * An operation node whose left operand can be detached and later put back, and which reports
 * itself as the item that owns that operand.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionOperation : SQLExpressionExpressionItem
	{
		public SQLExpressionOperation(BaseSQLContext sqlContext): base(sqlContext)
		{
		}

		public SQLExpressionOperation(BaseSQLContext sqlContext, SQLExpressionItem lExpression): base(sqlContext, lExpression)
		{
		}

	    /// <summary>
	    /// Frees LExpression and sets it to null only when it matches e by SQL text; otherwise it
	    /// is left untouched.
	    /// </summary>
	    public override void RemoveLExpression(SQLExpressionItem e)
	    {
	        if (Helpers.ExpressionsEqualBySql(LExpression, e))
	        {
	            Helpers.Free<SQLExpressionItem>(ref LExpression);
	        }
	    }

	    /// <summary>
	    /// Puts back a clone of e only if the slot is empty, so a second call never overwrites an
	    /// operand already in place.
	    /// </summary>
	    public override void RestoreLExpression(SQLExpressionItem e)
	    {
	        if (LExpression == null)
	        {
	            LExpression = e.Clone(SQLContext);
	        }
	    }

	    /// <summary>
	    /// Returns this node and reports its current left operand, possibly null, through ei.
	    /// </summary>
	    public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
	    {
	        ei = LExpression;
	        return this;
	    }
	}

}
