/*
 * Renders an Oracle SAMPLE clause, with an optional BLOCK keyword, a parenthesized percentage and
 * an optional SEED ( value ). Percent and Seed are kept as strings and passed unchanged to
 * WriteNumber, so their text is not parsed or checked here. Assign copies all three values.
 */
namespace CyviNix.SyveVio
{
    public class OracleSQLSampleClause : AstNode
    {
        public bool Block;
        public string Percent;
        public string Seed;

        public OracleSQLSampleClause(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
            
        }

        public override void Assign(object source)
        {
            base.Assign(source);
            var casted = source as OracleSQLSampleClause;
            if (null == casted)
                return;
            Block = casted.Block;
            Percent = casted.Percent;
            Seed = casted.Seed;
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword("SAMPLE");
            if (Block)
            {
                builder.Space();
                builder.WriteKeyword("BLOCK");
            }
            builder.Space();

            builder.WriteSymbol("(");
            // Percent is written whatever its content, since no check comes before it.
            builder.WriteNumber(Percent);
            builder.WriteSymbol(")");
            // A null or empty Seed leaves out the whole SEED part. For example, Block true,
            // Percent "10" and Seed "3" emit the tokens SAMPLE BLOCK ( 10 ) SEED ( 3 ) in that
            // order.
            if (!string.IsNullOrEmpty(Seed))
            {
                builder.Space();
                builder.WriteKeyword("SEED");
                builder.Space();
                builder.WriteSymbol("(");
                builder.WriteNumber(Seed);
                builder.WriteSymbol(")");
            }
        }
    }
}
