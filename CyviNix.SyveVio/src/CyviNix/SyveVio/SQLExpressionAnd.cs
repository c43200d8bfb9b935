namespace CyviNix.SyveVio
{
	/// <summary>
	///     <c>AND</c> operator collection expressions.
	/// </summary>
	public class SQLExpressionAnd : SQLExpressionLogicalCollection
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SQLExpressionAnd" /> class.
		/// </summary>
		/// <param name="sqlContext">SQL context</param>
		public SQLExpressionAnd(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		/// <summary>
		///     Builds the SQL expression directly.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="format">The format.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Count > 0)
			{
				Items[0].BuildSQL(builder, format);
				for (var i = 1; i < Count; i++)
				{
					builder.Space(1);
					builder.WriteKeyword("AND");
					builder.Space(1);
					this[i].BuildSQL(builder, format);
				}
			}
		}

		/// <summary>
		///     Builds an SQL expression in the comfortable (aligned, indented and so on) mode.
		/// </summary>
		/// <param name="builder">SQL builder</param>
		/// <param name="selectFormat">Select statetement format</param>
		/// <param name="format">The format.</param>
		/// <param name="level">Nesting level</param>
		/// <param name="parenWritten">Paranthesis written</param>
		public override void BuildSQLCosmetic(
			SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
		{
			if (level == 0)
			{
				if (Count == 1)
				{
					this[0].BuildSQLCosmetic(builder, selectFormat, format, level, false);
					return;
				}
				var multilineSql = Count > 1;
				if (multilineSql)
				{
					BuildItemCosmetic(this[0], builder, selectFormat, format, level + 1, parenWritten);
				}
				for (var i = 1; i < Count; i++)
				{
					builder.Space(1);
					builder.WriteKeyword("AND");
					if (format.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical ||
					    (format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical && (level == 0)))
					{
						builder.NewLine();
					}
					else
					{
						builder.Space(1);
					}
					BuildItemCosmetic(this[i], builder, selectFormat, format, level + 1, parenWritten);
				}
			}
			else
			{
				if (Count > 0)
				{
					BuildItemCosmetic(this[0], builder, selectFormat, format, level + 1, parenWritten);
				}
				for (var i = 1; i < Count; i++)
				{
					builder.Space(1);
					builder.WriteKeyword("AND");
					if (format.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical ||
					    (format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical && (level == 0)))
					{
						builder.NewLine();
					}
					else
					{
						builder.Space(1);
					}
					BuildItemCosmetic(this[i], builder, selectFormat, format, level + 1, parenWritten);
				}
			}
		}

		private void BuildItemCosmetic(
			SQLExpressionItem item, SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level,
			bool parenWritten)
		{
			var needParens = (builder.ParenthesizeSingleCriterion || item is SQLExpressionLogicalCollection) &&
			                 !(item is SQLExpressionBrackets);
			if (!parenWritten && needParens)
			{
				builder.WriteSymbol("(");
			}
			item.BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten || needParens);
			if (!parenWritten && needParens)
			{
				builder.WriteSymbol(")");
			}
		}
	}
}
