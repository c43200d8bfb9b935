/*
 * Adds an Offset value to the inherited Limit and writes both as one LIMIT clause with the offset
 * first and the count second, separated by a comma.
 */
namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents OFFSET LIMIT syntax.
    /// </summary>
    public class SQLOffsetLimit : SQLLimit
    {
        public int Offset;

        public SQLOffsetLimit(BaseSQLContext sqlContext) : base(sqlContext)
        {
        }

        public override void Assign(object source)
        {
            // The base copies its own state first, then Offset is taken only from another
            // SQLOffsetLimit or a subclass of it.
            base.Assign(source);
            var node = source as SQLOffsetLimit;
            if (node != null)
            {
                Offset = node.Offset;
            }
        }

        /// <summary>
        /// The base output is replaced entirely; for example, Offset 20 and Limit 10 give LIMIT 20,
        /// 10, with the offset written first.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);

            builder.WriteKeyword("LIMIT");
            {
                builder.Space();
                builder.AddIndent(format.IndentInPart);
                builder.WriteNumber(Offset.ToString());
                builder.WriteSymbol(",");
                builder.Space();
                builder.WriteNumber(Limit.ToString());
                builder.EndIndent();
            }
        }
    }
}
