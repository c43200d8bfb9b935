/*
 * Adds Oracle partition and sample clauses to a FROM object node, and writes its SQL as the object
 * expression, then each clause that is set, then the alias.
 */
using System.Reflection;

namespace CyviNix.SyveVio
{
    public class OracleSQLFromObjectExtender : AstExtender
    {
        public OracleSQLPartitionClause Partition;
        public OracleSQLSampleClause Sample;

        public OracleSQLFromObjectExtender(BaseSQLContext sqlContext)
            : base(sqlContext)
        {

        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            // The fields are found by name through reflection, so renaming Partition or Sample
            // without changing these strings would pass null to the list.
            l.Add(GetType().GetField("Partition", Helpers.ReflectionBindingFlags));
            l.Add(GetType().GetField("Sample", Helpers.ReflectionBindingFlags));
        }


        public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The cast expects a SQLFromObject node; any other node type throws
            // InvalidCastException.
            SQLFromObject fromObject = (SQLFromObject)n;
            fromObject.BuildExpression(builder, format);

            // A null clause is skipped along with its leading space.
            if (Partition != null)
            {
                builder.Space();
                Partition.BuildSQL(builder, format);
            }

            if (Sample != null)
            {
                builder.Space();
                Sample.BuildSQL(builder, format);
            }

            fromObject.BuildAlias(builder, format);
        }
    }
}
