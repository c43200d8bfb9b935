/*
 * A line break in the node tree. Building SQL only asks the builder for a new line, and Clone
 * casts the base clone back to this type.
 */
namespace CyviNix.SyveVio
{
    public class AstNodeNewLine : AstNode
    {
        public AstNodeNewLine(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        public AstNodeNewLine Clone(BaseSQLContext sqlContext)
        {
            return (AstNodeNewLine)base.Clone(sqlContext);
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.NewLine();
        }
    }
}
