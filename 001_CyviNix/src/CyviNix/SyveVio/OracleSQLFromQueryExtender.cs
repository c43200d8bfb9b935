/*
 * Extends how a FROM-clause subquery node is written, so that an optional restriction clause goes
 * inside the subquery's parentheses. The output is ( subquery [restriction] ) followed by the
 * node's alias. GetASTFields adds SubQueryRestriction to the field list.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLFromQueryExtender : AstExtender
    {
        public OracleSQLSubQueryRestrictionClause SubQueryRestriction;

        public OracleSQLFromQueryExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("SubQueryRestriction", Helpers.ReflectionBindingFlags));
        }

        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The node must be a SQLFromQuery; any other node type makes this cast throw.
            var si = (SQLFromQuery)n;

            builder.WriteSymbol("(");
            if (null != si.SubQuery)
            {
                // The inner query uses the builder's FromSubQueryFormat, not the format passed in.
                // The restriction below uses the passed-in format.
                si.SubQuery.BuildSQL(builder, builder.FromSubQueryFormat);
            }
            if (null != SubQueryRestriction)
            {
                builder.Space();
                SubQueryRestriction.BuildSQL(builder, format);
            }
            builder.WriteSymbol(")");

            // The alias is written after the closing parenthesis, outside the restriction.
            si.BuildAlias(builder, format);
        }
    }
}
