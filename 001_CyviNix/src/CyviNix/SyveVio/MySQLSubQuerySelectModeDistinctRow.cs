/*
 * Writes the MySQL DISTINCTROW select modifier into the SQL text being built, preceded by a space.
 */
namespace CyviNix.SyveVio
{
    public class MySQLSubQuerySelectModeDistinctRow : SQLSubQuerySelectMode
    {
        public MySQLSubQuerySelectModeDistinctRow(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // The space keeps the keyword apart from the text already written.
            builder.Space();
            builder.WriteKeyword("DISTINCTROW");
        }
    }
}
