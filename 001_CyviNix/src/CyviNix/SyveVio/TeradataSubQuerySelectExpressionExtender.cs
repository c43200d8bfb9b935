/*
 * Writes a subquery SELECT expression in Teradata form, adding an optional TOP part and a QUALIFY
 * clause. BuildSQLForNode writes SELECT, the select mode, TOP and the select list. It then writes
 * FROM, WHERE, GROUP BY, HAVING, QUALIFY and ORDER BY. Every clause except TOP and QUALIFY is
 * written by the expression's own build methods.
 */
namespace CyviNix.SyveVio
{
    using System.Drawing.Design;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    public class TeradataSubQuerySelectExpressionExtender : AstExtender
    {
        public SQLSubQueryTopPart Top;
        public SQLExpressionItem Qualify;

        public TeradataSubQuerySelectExpressionExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("Top", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("Qualify", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Any node that is not a SQLSubQuerySelectExpression throws InvalidCastException here.
            SQLSubQuerySelectExpression expression = (SQLSubQuerySelectExpression) n;
            builder.WriteKeyword("SELECT");
            // This indent covers the mode, TOP and the select list, and it is closed before FROM,
            // so later clauses start at the outer level.
            builder.AddIndent(format.IndentInPart);
            expression.BuildSelectMode(builder, format);
            this.BuildTopPartSQLCosmetic(builder, format);
            if (format.NewLineAfterPartKeywords)
            {
                builder.NewLine();
            }
            expression.BuildSelectListItems(builder, format);
            builder.EndIndent();
            expression.BuildFromClause(builder, format);
            expression.BuildWhereClause(builder, format);
            expression.BuildGroupByClause(builder, format);
            expression.BuildHavingClause(builder, format);
            // QUALIFY is written between HAVING and ORDER BY, so moving this call changes the
            // clause order in the generated SQL.
            this.BuildQualifyClause(builder, format);
            expression.BuildOrderByClause(builder, format);
        }

        private void BuildQualifyClause(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            if (this.Qualify != null)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine, 0);
                builder.WriteKeyword("QUALIFY");
                builder.AddIndent(format.IndentInPart);
                builder.NewLineOrSpace(format.NewLineAfterPartKeywords);
                // The QUALIFY condition uses the HAVING format settings.
                this.Qualify.BuildSQLCosmetic(builder, format, format.HavingFormat, 0, false);
                builder.EndIndent();
            }
        }

        private void BuildTopPartSQLCosmetic(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // When Top is null nothing is written, not even the leading space.
            if (this.Top != null)
            {
                builder.Space();
                this.Top.BuildSQL(builder, format);
            }
        }
    }
}
