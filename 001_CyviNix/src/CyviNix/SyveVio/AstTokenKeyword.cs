/*
 * A token for a SQL keyword. It shares the parent's stored text and cloning, and differs only in
 * passing the text to the builder's keyword writer rather than its identifier writer.
 */
namespace CyviNix.SyveVio
{
    public class AstTokenKeyword : AstToken
    {
        public AstTokenKeyword(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        
        public AstTokenKeyword(BaseSQLContext sqlContext, string token)
            : base(sqlContext, token)
        {
        }

        public AstTokenKeyword Clone(BaseSQLContext sqlContext)
        {
            return (AstTokenKeyword)base.Clone(sqlContext);
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteKeyword(this.Token);
        }
    }
}
