/*
 * Builds the SQL text of a subquery SELECT for the Access dialect, adding an optional TOP part and
 * an optional INTO target to the common subquery parts. BuildSQLForNode writes the keyword, the
 * select mode, TOP, the select list and INTO, then the FROM, WHERE, GROUP BY, HAVING and ORDER BY
 * parts taken from the node, so the two extra fields land at fixed places in that order.
 * GetASTFields exposes both fields to the base class by reflection.
 */
namespace CyviNix.SyveVio
{
	/// <summary>
	/// MSAccess specific extensions of subquery select expressions.
	/// </summary>
	/// <include file='../../Include/SQLBuilder.xml' path='doc/class[@name="AccessSubQuerySelectExpressionExtender"]/*'/>
	public class AccessSubQuerySelectExpressionExtender : AstExtender
	{
		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.Top"]/*'/>
		public SQLSubQueryTopPart Top;

		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.Into"]/*'/>
		public SQLQualifiedName Into;

		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.#ctor(BaseSQLContext)"]/*'/>
		public AccessSubQuerySelectExpressionExtender(BaseSQLContext sqlContext)
			: base(sqlContext)
		{
		}

		/// <seealso cref="AstExtender.GetASTFields(AstFieldList)"/>
		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// The fields are looked up by their name strings, so renaming Top or Into without
			// updating these strings makes GetField return null here.
			l.Add(GetType().GetField("Top", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Into", Helpers.ReflectionBindingFlags));
		}

		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.BuildSQLForNode(AstNode,SQLBuilder,SQLBuilderSelectFormat)"]/*'/>
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// The cast throws InvalidCastException if this extender is attached to any other node
			// type.
			SQLSubQuerySelectExpression item = (SQLSubQuerySelectExpression)n;
			builder.WriteKeyword("SELECT");
			builder.AddIndent(format.IndentInPart);
			item.BuildSelectMode(builder, format);

			BuildTopClause(builder, format);
			if (format.NewLineAfterPartKeywords)
				builder.NewLine();
			item.BuildSelectListItems(builder, format);

			// Closes the indent opened after SELECT, so INTO and the later parts start at the
			// outer level.
			builder.EndIndent();

			BuildIntoClause(builder, format);
			item.BuildFromClause(builder, format);
			item.BuildWhereClause(builder, format);
			item.BuildGroupByClause(builder, format);
			item.BuildHavingClause(builder, format);
			item.BuildOrderByClause(builder, format);
		}

		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.BuildTopClause(SQLBuilder,SQLBuilderSelectFormat)"]/*'/>
		public void BuildTopClause(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// With Top null nothing is written, not even the leading space.
			if(Top != null)
			{
				builder.Space();
				Top.BuildSQL(builder, format);
			}
		}

		/// <include file='../../Include/SQLBuilder.xml' path='doc/member[@name="AccessSubQuerySelectExpressionExtender.BuildIntoClause(SQLBuilder,SQLBuilderSelectFormat)"]/*'/>
		public void BuildIntoClause(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			if (Into != null)
			{
				builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
				builder.WriteKeyword("INTO");
				builder.AddIndent(format.IndentInPart);
				builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
				Into.BuildSQL(builder, format);
				builder.EndIndent();
			}
		}
	}
}
