/*
 * Adds optional Oracle FOR UPDATE and subquery restriction clauses after the standard SELECT
 * statement output. BuildSQLForNode first lets the base write the node, then appends each clause
 * that is set, in that fixed order. GetASTFields adds both clause fields.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLSelectStatementExtender : AstExtender
    {
        public OracleSQLForUpdateClause ForUpdate;
        public OracleSQLSubQueryRestrictionClause SubQueryRestriction;

        public OracleSQLSelectStatementExtender(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("ForUpdate", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("SubQueryRestriction", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The base output must come first, because both clauses are trailing parts of the
            // statement.
            base.BuildSQLForNode(n, builder, format);
            if (null != ForUpdate)
            {
                // Each appended clause is put on a new line or after a space, depending on
                // MainPartsFromNewLine.
                builder.NewLineOrSpace(format.MainPartsFromNewLine);
                ForUpdate.BuildSQL(builder, format);
            }
            if (null != SubQueryRestriction)
            {
                builder.NewLineOrSpace(format.MainPartsFromNewLine);
                SubQueryRestriction.BuildSQL(builder, format);
            }
        }
    }
}
