/*
 * Wraps a single operand in NOT, reports itself as logical, and passes left-expression removal,
 * restoration and lookup through to that operand.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionNot : SQLExpressionExpressionItem
	{
		public SQLExpressionNot(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public SQLExpressionNot(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("NOT");

			// NOT comes first, and the operand is written by the base class after it.
			builder.Space(4);

			base.BuildSQLDirect(builder, format);
		}

		public override void RemoveLExpression(SQLExpressionItem e)
		{
			// With no operand, this call and RestoreLExpression do nothing.
			if (this.LExpression != null)
			{
				this.LExpression.RemoveLExpression(e);
			}
		}

		public override void RestoreLExpression(SQLExpressionItem e)
		{
			if (this.LExpression != null)
			{
				this.LExpression.RestoreLExpression(e);
			}
		}

		public override bool IsLogical()
		{
			return true;
		}

		public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
		{
			if (this.LExpression != null)
			{
				// The operand is replaced by whatever its lookup returns, while this node is
				// returned so that NOT stays in the tree; ei is set to null when there is no
				// operand.
				this.LExpression = this.LExpression.FindExpressionItem(out ei);
			}
			else
			{
				ei = null;
			}

			return this;
		}
	}
}
