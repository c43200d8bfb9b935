/*
 * Renders an Informix-style SELECT for a subquery select expression. It writes SELECT, an optional
 * SKIP count, an optional row-limit clause built from SelectRowsType and followed by SelectCount,
 * and the select mode. It then writes the select list inside an indent, followed by the FROM,
 * WHERE, GROUP BY, HAVING and ORDER BY clauses that the expression builds itself. Assign copies
 * the two count strings.
 */
namespace CyviNix.SyveVio
{
	public class InformixSQLSubQuerySelectExpressionExtender : AstExtender
	{

		public string SkipCount;
		public AstNode SelectRowsType;
		public string SelectCount;

		public InformixSQLSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void Assign(object source)
		{
			base.Assign(source);
			if (source is InformixSQLSubQuerySelectExpressionExtender)
			{
				SkipCount = ((InformixSQLSubQuerySelectExpressionExtender) source).SkipCount;
				SelectCount = ((InformixSQLSubQuerySelectExpressionExtender) source).SelectCount;
			}
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);
			// The field is found by name through reflection, so this string must match the field's
			// name.
			l.Add(GetType().GetField("SelectRowsType", Helpers.ReflectionBindingFlags));
		}

		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			SQLSubQuerySelectExpression expr = (SQLSubQuerySelectExpression) n;
			builder.WriteKeyword("SELECT");

			// build SKIP
			builder.AddIndent(format.IndentInPart);

			if (!string.IsNullOrEmpty(SkipCount))
			{
				builder.Space();
				builder.WriteKeyword("SKIP");
				builder.Space();
				builder.WriteNumber(SkipCount);
			}

			// SelectCount is written only when SelectRowsType is set, after the node's own text
			// and a space.
			if (SelectRowsType != null)
			{
				builder.Space();
				SelectRowsType.BuildSQL(builder, format);
				builder.Space();
				builder.WriteNumber(SelectCount);
			}


			if (expr.SelectMode != null)
			{
				builder.Space();
				BuildASTField(expr.SelectMode, builder, format, false);
			}

			if (format.NewLineAfterPartKeywords)
				builder.NewLine();

			expr.BuildSelectListItems(builder, format);

			// The indent ends before FROM, so the clauses that follow are not indented under the
			// select list.
			builder.EndIndent();
			
			expr.BuildFromClause(builder, format);
			expr.BuildWhereClause(builder, format);
			expr.BuildGroupByClause(builder, format);
			expr.BuildHavingClause(builder, format);
			expr.BuildOrderByClause(builder, format);
		}
	}
}
