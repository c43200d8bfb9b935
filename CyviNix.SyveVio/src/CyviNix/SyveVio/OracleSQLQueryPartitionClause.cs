namespace CyviNix.SyveVio
{
	/// <summary>
	/// Partition clause for the Oracle SELECT statement
	/// </summary>
	public class OracleSQLQueryPartitionClause : AstNodeWithList
	{
        public OracleSQLQueryPartitionClause(BaseSQLContext context) : base(context)
        {
        }

        /// <summary>
        /// Writes the SQL generated for this object to the SQL builder
        /// </summary>
        /// <param name="builder">The SQL builder where the SQL generated for this object should be written to</param>
        /// <param name="format">Specifies the formatting options for SQL generation</param>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
		{
            builder.WriteKeyword("PARTITION");
            builder.Space();
            builder.WriteKeyword("");
            builder.Space();
            base.BuildSQLDirect(builder, format);
		}
	}
}
