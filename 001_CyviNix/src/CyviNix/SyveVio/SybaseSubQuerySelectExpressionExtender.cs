/*
 * Writes the SQL text of a subquery SELECT expression. The TOP part stored on this extender goes
 * between the select mode and the select list, and the FROM, WHERE, GROUP BY, HAVING and ORDER BY
 * clauses follow in that order.
 */
using System.Linq;

namespace CyviNix.SyveVio
{
    public class SybaseSubQuerySelectExpressionExtender : AstExtender
    {
        public SQLSubQueryTopPart Top;

        public SybaseSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            // Adds Top to the reflected AST field list next to the base fields, found by the
            // string name, so renaming the field breaks this lookup.
            l.Add(GetType().GetField("Top", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The cast throws when the node is any other type.
            var se = (SQLSubQuerySelectExpression)n;

            builder.WriteKeyword(SQLKeywords.Select);
            builder.AddIndent(format.IndentInPart);
            {
                if (se.SelectMode != null)
                {
                    builder.Space();
                    se.SelectMode.BuildSQL(builder, format);
                }

                if (Top != null)
                {
                    builder.Space();
                    Top.BuildSQL(builder, format);
                }

                if (format.NewLineAfterPartKeywords)
                    builder.NewLine();

                se.BuildSelectListItems(builder, format);
                // Closes the indent opened after SELECT, so only the select items are indented.
                builder.EndIndent();

                se.BuildFromClause(builder, format);
                se.BuildWhereClause(builder, format);
            }
            se.BuildGroupByClause(builder, format);
            se.BuildHavingClause(builder, format);

            // order by
            se.BuildOrderByClause(builder, format);
        }
    }

}
