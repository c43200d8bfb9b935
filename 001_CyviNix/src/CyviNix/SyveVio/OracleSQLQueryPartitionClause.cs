/*
 * Writes an Oracle query partition clause as the keywords PARTITION BY, followed by the node's
 * list as the base list builder emits it.
 */
namespace CyviNix.SyveVio
{
	public class OracleSQLQueryPartitionClause : AstNodeWithList
	{
		public OracleSQLQueryPartitionClause(BaseSQLContext sqlContext) : base(sqlContext)
		{
		}

		public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
			builder.WriteKeyword("PARTITION");
			builder.Space();
			builder.WriteKeyword("BY");
			builder.Space();

			base.BuildSQLDirect(builder, format);
		}

	}
}
