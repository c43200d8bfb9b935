/*
 * Renders a PARTITION ( name ) or SUBPARTITION ( name ) table clause. PartitionType picks the
 * keyword, and the Partition identifier is a child node that GetASTFields adds to the field list.
 * Assign copies only the PartitionType value on top of the base copy.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLPartitionClause : AstNode
    {
        public OraclePartitionType PartitionType;
        public AstTokenIdentifier Partition;

        public OracleSQLPartitionClause(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        protected override void GetASTFields(AstFieldList l)
        {
            base.GetASTFields(l);

            l.Add(GetType().GetField("Partition", Helpers.ReflectionBindingFlags));
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            var casted_source = source as OracleSQLPartitionClause;
            if (null == casted_source)
                return;
            PartitionType = casted_source.PartitionType;
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            OraclePartitionType partitionType = PartitionType;
            // A PartitionType other than the two handled cases writes no keyword, leaving only the
            // parenthesized identifier.
            switch (partitionType)
            {
                case OraclePartitionType.Partition:
                    builder.WriteKeyword("PARTITION");
                    break;
                case OraclePartitionType.SubPartition:
                    builder.WriteKeyword("SUBPARTITION");
                    break;
            }
            builder.WriteSymbol("(");
            // The identifier goes through BuildASTField rather than a direct BuildSQL call.
            BuildASTField(Partition, builder, format);
            builder.WriteSymbol(")");
        }
    }
}
