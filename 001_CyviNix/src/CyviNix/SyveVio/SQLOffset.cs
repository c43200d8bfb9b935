/*
 * Holds a single row offset and writes it as a stand-alone OFFSET clause, on a new line or after a
 * space depending on the format.
 */
namespace CyviNix.SyveVio
{
    /// <summary>
    /// Represents the <b>offset value</b>
    /// </summary>
    public class SQLOffset : AstNode
    {
        public int Offset;

        public SQLOffset(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        /// <summary>
        /// Offset is copied only when the source is an SQLOffset; any other source gets just the
        /// base part of the copy.
        /// </summary>
        public override void Assign(object source)
        {
            base.Assign(source);
            var offset = source as SQLOffset;
            if (offset != null)
            {
                Offset = offset.Offset;
            }
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            // Unlike the LIMIT variants, this calls the base method first, so any base output
            // comes before the OFFSET keyword.
            base.BuildSQLDirect(builder, format);
            builder.NewLineOrSpace(format.MainPartsFromNewLine);
            builder.WriteKeyword("OFFSET");
            builder.Space(3);
            builder.AddIndent(format.IndentInPart);
            builder.WriteNumber(Offset.ToString());
            builder.EndIndent();
        }
    }
}
