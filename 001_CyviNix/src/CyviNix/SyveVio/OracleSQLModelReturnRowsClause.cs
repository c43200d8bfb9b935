/*
 * Renders the RETURN ALL ROWS or RETURN UPDATED ROWS subclause of a MODEL clause, chosen by the
 * ReturnRows enum value. Assign copies that value on top of the base copy.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLModelReturnRowsClause : AstNode
    {
        public OracleReturnRowsType ReturnRows;

        public OracleSQLModelReturnRowsClause(BaseSQLContext sqlContext)
            :
                base(sqlContext)
        {
             
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            var casted_source = source as OracleSQLModelReturnRowsClause;
            if (null == casted_source)
                return;
            ReturnRows = casted_source.ReturnRows;
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            OracleReturnRowsType returnRows = ReturnRows;
            builder.WriteKeyword("RETURN");
            builder.Space();
            // Only All and Updated write a word between RETURN and ROWS. For any other value the
            // switch writes nothing, and the two Space calls around it still run.
            switch (returnRows)
            {
                case OracleReturnRowsType.All:
                    builder.WriteKeyword("ALL");
                    break;
                case OracleReturnRowsType.Updated:
                    builder.WriteKeyword("UPDATED");
                    break;
            }
            builder.Space();
            builder.WriteKeyword("ROWS");
        }
    }
}
