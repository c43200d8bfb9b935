namespace CyviNix.SyveVio
{
	/// <summary>
	/// Represents an OR expression.  In SQL, this is a series of terms combined
	/// using the OR logical connection.
	/// </summary>
    public class SQLExpressionOr : SQLExpressionLogicalCollection
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public SQLExpressionOr(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="format">The formatting style that should be used when building the expression.</param>
		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (this.Count > 0)
            {
                this[0].BuildSQL(builder, format);
            }
            for(int i=1; i<this.Count; i++)
            {
                builder.Space(0);
                builder.WriteKeyword(SQLKeywords.Or);
                builder.Space(0);
                this[i].BuildSQL(builder, format);
            }
		}

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="selectFormat">The formatting style that should be used when building the expression.</param>
		/// <param name="format">The formatting style that should be used when building the conditional expression.</param>
		/// <param name="level">The level of the scope of the current expression. </param>
		/// <param name="parenWritten">True if a enclosing parenthesis have been added to the expression, False otherwise.</param>
		public override void BuildSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
        {
            if (this.Count == 0)
            {
                return;
            }

            if (this.Count == 1)
            {
                this[0].BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten);
                return;
            }

            AST2BuildSQLCosmetic (this[0], builder, selectFormat, format, level + 1, parenWritten);
            for (int i = 1; i < this.Count; i++)
            {
                builder.Space(1);
                builder.WriteKeyword(SQLKeywords.Or);
                if (format.NewLineAfter == SQLBuilderConditionFormatNL.AllLogical
                    || ((format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostOr
                    || format.NewLineAfter == SQLBuilderConditionFormatNL.TopmostLogical)
                    && level == 0))
                {
                    builder.NewLine();
                }
                else
                {
                    builder.Space(1);
                }
                AST2BuildSQLCosmetic(this[i], builder, selectFormat, format, level + 1, parenWritten);
            }
		}

		/// <summary>
		/// Method that creates a string representation of an SQL expression.
		/// </summary>
		/// <param name="item">The SQL expression item to create the SQL from.</param>
		/// <param name="builder">The SQL builder that controls the construction of the SQL expression.</param>
		/// <param name="selectFormat">The formatting style that should be used when building the expression.</param>
		/// <param name="format">The formatting style that should be used when building the conditional expression.</param>
		/// <param name="level">The level of the scope of the expression.</param>
		/// <param name="parenWritten">True if a enclosing parenthesis have been added to the expression, False otherwise.</param>
		private void AST2BuildSQLCosmetic(SQLExpressionItem item, SQLBuilder builder, SQLBuilderSelectFormat selectFormat, SQLBuilderConditionFormat format, int level, bool parenWritten)
        {
            bool parenthesizeAndGroups = builder.ParenthesizeANDGroups;
            bool parenthesize = ((parenthesizeAndGroups && (item is SQLExpressionLogicalCollection))
                || (builder.ParenthesizeSingleCriterion && !(item is SQLExpressionLogicalCollection)))
                && !(item is SQLExpressionBrackets);
        
            if (!parenWritten && parenthesize)
            {
                builder.WriteSymbol("(");
            }
            item.BuildSQLCosmetic(builder, selectFormat, format, level, parenWritten || parenthesize);
            if (!parenWritten && parenthesize)
            {
                builder.WriteSymbol(")");
            }
        }
    } 
}
