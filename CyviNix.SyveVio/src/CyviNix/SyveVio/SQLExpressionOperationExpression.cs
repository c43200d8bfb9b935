/*
 * Extends the left-operand operation with a right operand, RExpression, which is registered as an
 * AST field after the base's fields.
 */
using System.Windows.Forms;
using CyviNix.SyveVio;

namespace CyviNix.SyveVio
{
	public class SQLExpressionOperationExpression: SQLExpressionOperation
	{
		/// <summary>
		/// Null unless it is set through the three-argument constructor or directly.
		/// </summary>
		public SQLExpressionItem RExpression = null;

		public SQLExpressionOperationExpression(BaseSQLContext sqlContext): base(sqlContext)
		{
		}
		
		public SQLExpressionOperationExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression): base(sqlContext, lExpression)
		{
		}
		
		public SQLExpressionOperationExpression(BaseSQLContext sqlContext, SQLExpressionItem lExpression, SQLExpressionItem rExpression): base(sqlContext, lExpression)
		{
		    this.RExpression = rExpression;
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

		    // Uses typeof rather than GetType, so the lookup always targets this class's field.
		    l.Add(typeof(SQLExpressionOperationExpression).GetField("RExpression", CyviNix.SyveVio.Helpers.ReflectionBindingFlags));
		}
	}

}
