namespace CyviNix.SyveVio
{
	/// <summary>
	///     Represents a collection of logical composite expressions like the OR, AND.
	/// </summary>
	public class SQLExpressionLogicalCollection : SQLExpressionItemWithExpressionList
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionLogicalCollection" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionLogicalCollection(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Removes the left expression <paramref name="e">e</paramref> from itself or from subexpressions.
		/// </summary>
		/// <param name="e">Expression item</param>
		public override void RemoveLExpression(SQLExpressionItem e)
		{
			for (var i = 0; i < Count; i++)
			{
				this[i].RemoveLExpression(e);
			}
		}

		/// <summary>
		///     Restores the left expression <paramref name="e">e</paramref> recursively.
		/// </summary>
		/// <param name="e">Expression item</param>
		public override void RestoreLExpression(SQLExpressionItem e)
		{
			for (var i = 0; i < Count; i++)
			{
				this[i].RestoreLExpression(e);
			}
		}

		/// <summary>
		///     Takes items from source.
		/// </summary>
		/// <param name="source">Source</param>
		/// <param name="addNot">if set to <c>true</c> NOT operator will added before items.</param>
		public void TakeItemsFrom(SQLExpressionLogicalCollection source, bool addNot)
		{
			if (Extender != null)
			{
				if (source.Extender != null)
				{
					Extender.Assign(source.Extender);
				}
			}
			while (source.Count > 0)
			{
				if (addNot)
				{
					Add(new SQLExpressionNot(SQLContext, source.Extract(0)));
				}
				else
				{
					Add(source.Extract(0));
				}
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
			if (Count > 0)
			{
				var lExpression = Extract(0);
				var lei       = lExpression.FindExpressionItem(out ei);
				Insert(0, lei);
			}
			else
			{
				ei = null;
			}
			return this;
		}
	}
}
