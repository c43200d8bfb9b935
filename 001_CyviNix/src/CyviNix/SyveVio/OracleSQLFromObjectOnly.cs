/*
 * Wraps the base object source output in ONLY ( ... ), adding nothing else to how SQLFromObject
 * renders the object.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLFromObjectOnly : SQLFromObject
    {
        public OracleSQLFromObjectOnly(BaseSQLContext sqlContext)
            :base(sqlContext)
        {
            
        }

        public override void BuildExpression(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("ONLY");
            builder.WriteSymbol("(");
            // The base rendering of the object goes inside the parentheses.
            base.BuildExpression(builder, format);
            builder.WriteSymbol(")");
        }
    }
}
