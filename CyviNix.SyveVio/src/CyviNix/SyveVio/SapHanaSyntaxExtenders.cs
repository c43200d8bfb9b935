/*
 * Builds SQL text for SELECT subqueries and FROM items, inserting an extra part between the pieces
 * the node itself writes. A TOP part goes right after SELECT, and a placeholder list goes between
 * the table expression and its alias. Callers set each part through a public field, and a part
 * left null is skipped.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// SELECT expression subquery extender.
	/// </summary>
	public class SapHanaSubQuerySelectExpressionExtender : AstExtender
	{
		/// <summary>
		/// TOP part.
		/// </summary>
		public SQLSubQueryTopPart Top;

		public SapHanaSubQuerySelectExpressionExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{

		}

		/// <summary>
		/// Clauses are written in a fixed order, with the TOP part between the SELECT keyword and
		/// the select mode. The indent opened here covers only the select list, so FROM onward
		/// returns to the outer level.
		/// </summary>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLSubQuerySelectExpression selectSubQuery = (SQLSubQuerySelectExpression)n;

			builder.WriteKeyword("SELECT");
			builder.AddIndent(format.IndentInPart);

			BuildTop(builder, format);

			selectSubQuery.BuildSelectMode(builder, format);
			if (format.NewLineAfterPartKeywords)
				builder.NewLine();
			selectSubQuery.BuildSelectListItems(builder, format);
			builder.EndIndent();
			selectSubQuery.BuildFromClause(builder, format);
			selectSubQuery.BuildWhereClause(builder, format);
			selectSubQuery.BuildGroupByClause(builder, format);
			selectSubQuery.BuildHavingClause(builder, format);
			selectSubQuery.BuildWindowClause(builder, format);
			selectSubQuery.BuildOrderByClause(builder, format);
		}

		private void BuildTop(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// A null Top writes nothing, not even the leading space.
			if (!ReferenceEquals(Top, null))
			{
				builder.Space();
				Top.BuildSQL(builder, format);
			}
		}
	}

	/// <summary>
	/// Provides building of FROM clause expressions.
	/// </summary>
	public class SapHanaFromObjectExtender : AstExtender
	{
		/// <summary>
		/// Table placeholders.
		/// </summary>
		public AstNodeWithList PlaceholderPart;

		public SapHanaFromObjectExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{

		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLFromObject fromObj = (SQLFromObject)n;

			// Placeholders are written right after the expression and before the alias and column
			// list.
			fromObj.BuildExpression(builder, format);
			BuildPlaceholders(builder, format);
			fromObj.BuildAlias(builder, format);
			fromObj.BuildColumnNamesList(builder, format);
		}

		public void BuildPlaceholders(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (ReferenceEquals(PlaceholderPart, null))
				return;

			builder.Space();
			PlaceholderPart.BuildSQL(builder, format);
		}
	}
}
