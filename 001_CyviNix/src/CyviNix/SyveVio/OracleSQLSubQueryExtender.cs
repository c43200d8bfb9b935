/*
 * Rewrites how a subquery SELECT is written so that Oracle-only parts fit into the standard clause
 * sequence. The sequence is select list, FROM, WHERE, hierarchical query clause, GROUP BY, HAVING,
 * MODEL clause, ORDER BY. The subquery node writes its standard clauses, while this extender adds
 * an optimizer-hint comment and the two Oracle clauses it holds. GetASTFields adds the two clause
 * nodes, and Assign copies only the hint text.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLSubQueryExtender : AstExtender
    {
        public string OptimizerHints;
        public OracleSQLHierarchicalQueryClause HierarchicalQueryClause;
        public OracleSQLModelClause ModelClause;

        public OracleSQLSubQueryExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
             
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("HierarchicalQueryClause", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("ModelClause", Helpers.ReflectionBindingFlags));
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            var casted_source = source as OracleSQLSubQueryExtender;
            if (null == casted_source)
                return;
            OptimizerHints = casted_source.OptimizerHints;
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The node must be a SQLSubQuerySelectExpression; any other node type makes this cast
            // throw.
            var subquery = (SQLSubQuerySelectExpression)n;

            bool hintsEmpty = string.IsNullOrEmpty(OptimizerHints);
            // With no hints, the subquery writes its own select list. Otherwise the list is
            // rebuilt by hand so the hint comment can sit directly after SELECT.
            if (hintsEmpty)
            {
                subquery.BuildSelectList(builder, format);
            }
            else
            {
                builder.WriteKeyword(@"SELECT");
                builder.AddIndent(format.IndentInPart);
                builder.Space(0);
                builder.WriteComment(string.Format("/*+ {0} */", OptimizerHints));
                subquery.BuildSelectMode(builder, format);
                if (format.NewLineAfterPartKeywords)
                    builder.NewLine();
                subquery.BuildSelectListItems(builder, format);
                // This closes the indent opened after SELECT, so the two calls must stay paired.
                builder.EndIndent();
            }
            subquery.BuildFromClause(builder, format);
            subquery.BuildWhereClause(builder, format);
            // The hierarchical clause goes after WHERE and before GROUP BY.
            if (null != HierarchicalQueryClause)
            {
                if (format.MainPartsFromNewLine)
                    builder.NewLine();
                else
                    builder.Space(1);
                HierarchicalQueryClause.BuildSQL(builder, format);
            }
            subquery.BuildGroupByClause(builder, format);
            subquery.BuildHavingClause(builder, format);
            // The MODEL clause goes after HAVING and before ORDER BY. Like the hierarchical
            // clause, it is put on a new line or after one space, depending on
            // MainPartsFromNewLine.
            if (null != ModelClause)
            {
                if (format.MainPartsFromNewLine)
                    builder.NewLine();
                else
                    builder.Space(1);
                ModelClause.BuildSQL(builder, format);
            }
            subquery.BuildOrderByClause(builder, format);
        }
    }
}
