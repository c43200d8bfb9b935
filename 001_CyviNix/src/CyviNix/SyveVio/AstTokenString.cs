/*
 * A token for a string literal. It inherits text storage and cloning from its parent, and
 * overrides SQL output so the builder's string writer handles the text instead of the identifier
 * writer.
 */
namespace CyviNix.SyveVio
{
    public class AstTokenString : AstToken
    {
        public AstTokenString(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }
        
        public AstTokenString(BaseSQLContext sqlContext, string token)
            : base(sqlContext, token)
        {
        }

        public AstTokenString Clone(BaseSQLContext sqlContext)
        {
            return (AstTokenString)base.Clone(sqlContext);
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteString(this.Token);
        }
    }
}
