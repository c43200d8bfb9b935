/*
 * Renders a subquery restriction as WITH READ ONLY or WITH CHECK OPTION, the latter optionally
 * followed by CONSTRAINT and a constraint expression. RestrictionType picks the form, and Assign
 * copies it on top of the base copy. Constraint is a child expression that GetASTFields adds to
 * the field list.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLSubQueryRestrictionClause : AstNode
    {
        public OracleSQLSubQueryRestrictionType RestrictionType;
        public SQLExpressionItem Constraint;

        public OracleSQLSubQueryRestrictionClause(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);
            l.Add(GetType().GetField("Constraint", Helpers.ReflectionBindingFlags));
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            var casted_source = source as OracleSQLSubQueryRestrictionClause;
            if (null == casted_source)
                return;
            RestrictionType = casted_source.RestrictionType;
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("WITH");
            builder.Space();
            // Any RestrictionType other than the two handled values writes only WITH and the
            // following space.
            switch (RestrictionType)
            {
                case OracleSQLSubQueryRestrictionType.WithReadOnly:
                    builder.WriteKeyword("READ");
                    builder.Space();
                    builder.WriteKeyword("ONLY");
                    break;
                case OracleSQLSubQueryRestrictionType.WithCheckOption:
                    builder.WriteKeyword("CHECK");
                    builder.Space();
                    builder.WriteKeyword("OPTION");
                    // Constraint is read only in the check-option branch, so a Constraint set
                    // alongside WithReadOnly produces no output.
                    if (Constraint != null)
                    {
                        builder.Space();
                        builder.WriteKeyword("CONSTRAINT");
                        builder.Space();
                        Constraint.BuildSQL(builder, format);
                    }
                    break;
            }
        }
    }
}
