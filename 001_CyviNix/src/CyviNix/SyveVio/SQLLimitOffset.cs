/*
 * Writes a paging clause in the form LIMIT n OFFSET m, reusing the inherited Limit and Offset
 * values and changing only the order in which they are written.
 */
namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents LIMIT OFFSET syntax.
    /// </summary>
    public class SQLLimitOffset : SQLOffsetLimit
    {
        public SQLLimitOffset(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        /// <summary>
        /// The base method is not called, so only this form is written; for example, Limit 10 and
        /// Offset 20 give LIMIT 10 OFFSET 20.
        /// </summary>
        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.NewLineOrSpace(format.MainPartsFromNewLine);

            builder.WriteKeyword("LIMIT");
            {
                builder.Space();
                builder.AddIndent(format.IndentInPart);
                builder.WriteNumber(Limit.ToString());
                builder.Space();
                builder.WriteKeyword("OFFSET");
                builder.Space();
                builder.WriteNumber(Offset.ToString());
                builder.EndIndent();
            }
        }
    }
}
