/*
 * A token for a numeric literal. The text is kept as a string like any token's, and only SQL
 * output changes: the builder's number writer receives it instead of the identifier writer.
 */
namespace CyviNix.SyveVio
{
    public class AstTokenNumber : AstToken
    {
        public AstTokenNumber(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        public AstTokenNumber(BaseSQLContext sqlContext, string token)
            : base(sqlContext, token)
        {
        }

        public AstTokenNumber Clone(BaseSQLContext sqlContext)
        {
            return (AstTokenNumber)base.Clone(sqlContext);
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteNumber(this.Token);
        }
    }
}
