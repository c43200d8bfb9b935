/*
 * Adds optional Oracle partition, sample and query-partition clauses to a FROM source, writing
 * each set clause around the source's expression and alias.
 */
namespace CyviNix.SyveVio
{
	public class OracleSQLFromSourceExtender : AstExtender
	{
		public OracleSQLPartitionClause Partition;
		public OracleSQLSampleClause Sample;
		public AstNodeWithList QueryPartition;

		public OracleSQLFromSourceExtender(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		protected override void GetASTFields(AstFieldList l)
		{
			base.GetASTFields(l);

			// Fields are looked up by name, so a renamed field would be added as null unless these
			// strings change too.
			l.Add(GetType().GetField("Partition", Helpers.ReflectionBindingFlags));
			l.Add(GetType().GetField("Sample", Helpers.ReflectionBindingFlags));

			l.Add(GetType().GetField("QueryPartition", Helpers.ReflectionBindingFlags));
		}
		
		public override void BuildSQLForNode(AstNode n, SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			// Output order is expression, partition, sample, alias, then query partition; a null
			// clause is skipped along with its leading space.
			SQLFromSource fromsource = (SQLFromSource)n;
			fromsource.BuildExpression(builder, format);
			if (Partition != null) {
				builder.Space();
				Partition.BuildSQL(builder, format);
			}
			if (Sample != null) {
				builder.Space();
				Sample.BuildSQL(builder, format);
			}
			fromsource.BuildAlias(builder, format);
			if (QueryPartition != null) {
				builder.Space();
				QueryPartition.BuildSQL(builder, format);
			}
		}
	}
}
