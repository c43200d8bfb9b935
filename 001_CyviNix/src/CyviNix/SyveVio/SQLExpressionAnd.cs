/*
 * Writes a conjunction of child expressions joined by AND, either plainly or with condition
 * formatting that controls parentheses and line breaks. BuildSQLCosmetic raises the nesting level
 * for each child and lets Self decide whether that child gets wrapped in parentheses.
 */
namespace CyviNix.SyveVio
{
	public class SQLExpressionAnd : SQLExpressionLogicalCollection
	{
		public SQLExpressionAnd(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// An empty collection writes nothing, and a single child is written with no AND.
			if (this.Count > 0)
			{
				this[0].BuildSQL(builder, format);
			}

			for (int i = 1; i < this.Count; i++)
			{
				builder.Space(1);
				builder.WriteKeyword("AND");
				builder.Space(1);
				this[i].BuildSQL(builder, format);
			}
		}

		public override void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level,
			bool parenWritten)
		{
			// A lone child at the top level is written without wrapping, and parenWritten is
			// passed as false so the child may still add its own parentheses.
			if (level == 0 && this.Count == 1)
			{
				this[0].BuildSQLCosmetic(builder, selectFormat, format, level, false);

				return;
			}

			if (this.Count > 0)
			{
				Self(this[0], builder, selectFormat, format, level + 1, parenWritten);
			}

			for (int i = 1; i < Count; i++)
			{
				builder.Space(1);
				builder.WriteKeyword("AND");
				// A line break follows AND for AllLogical at any level, or for TopmostLogical only
				// at level 0; in every other case a space follows.
				if (format.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical || ((format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical) && (level == 0)))
				{
					builder.NewLine();
				}
				else
				{
					builder.Space(1);
				}

				Self(this[i], builder, selectFormat, format, level + 1, parenWritten);
			}
		}

		private void Self(SQLExpressionItem a, SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level,
			bool parenWritten)
		{
			bool parenthesizeSingleCriterion = builder.ParenthesizeSingleCriterion;
			// Nested logical collections are wrapped, or every criterion when the builder asks for
			// it, but never a brackets node. Passing parenWritten || paren down tells the child
			// that parentheses already exist. When parenWritten is true on entry, nothing is
			// wrapped here.
			bool paren = (parenthesizeSingleCriterion || (a is SQLExpressionLogicalCollection)) && !(a is SQLExpressionBrackets);

			if (!parenWritten)
			{
				if (paren)
				{
					builder.WriteSymbol("(");
				}
			}

			a.BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten || paren);

			if (!parenWritten)
			{
				if (paren)
				{
					builder.WriteSymbol(")");
				}
			}
		}
	}
}
