namespace CyviNix.SyveVio
{
	/// <summary>
	///     NOT expression.
	/// </summary>
	public class SQLExpressionNot : SQLExpressionExpressionItem
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionNot" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionNot(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionNot" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		/// <param name="lExpression">The left lExpression</param>
		public SQLExpressionNot(BaseSQLContext sqlContext, SQLExpressionItem lExpression)
			: base(sqlContext, lExpression)
		{
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("NOT");
			builder.Space(4);
			base.BuildSQLDirect(builder, format);
		}

		/// <summary>
		///     Removes the left expression <paramref name="e">e</paramref> from itself or from subexpressions
		/// </summary>
		/// <param name="e">Expression item</param>
		public override void RemoveLExpression(SQLExpressionItem e)
		{
			if (LExpression != null)
			{
				LExpression.RemoveLExpression(e);
			}
		}

		/// <summary>
		///     Restores the left expression <paramref name="e">e</paramref> recursively.
		/// </summary>
		/// <param name="e">Expression item</param>
		public override void RestoreLExpression(SQLExpressionItem e)
		{
			if (LExpression != null)
			{
				LExpression.RestoreLExpression(e);
			}
		}

		/// <summary>
		///     Gets a value indicating whether this instance is logical expression.
		/// </summary>
		/// <returns><c>true</c> if this instance is logical expression; <c>false</c> otherwise</returns>
		public override bool IsLogical()
		{
			return true;
		}

		/// <summary>
		///     Finds the expression item.
		/// </summary>
		/// <param name="ei">The expression item</param>
		/// <returns>Expression</returns>
		public override SQLExpressionItem FindExpressionItem(out SQLExpressionItem ei)
		{
			if (LExpression != null)
			{
				LExpression = LExpression.FindExpressionItem(out ei);
			}
			else
			{
				ei = null;
			}
			return this;
		}
	}
}
