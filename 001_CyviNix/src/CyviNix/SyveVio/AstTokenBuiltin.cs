/*
 * A token for a builtin name. It keeps its parent's text storage and Clone behaviour, and
 * overrides only SQL output, sending the text to the builder's builtin writer instead of the
 * identifier writer.
 */
namespace CyviNix.SyveVio
{
    public class AstTokenBuiltin : AstToken
    {
        public AstTokenBuiltin(BaseSQLContext sqlContext)
            : base(sqlContext)
        {
        }

        public AstTokenBuiltin(BaseSQLContext sqlContext, string token)
            : base(sqlContext, token)
        {
        }

        public AstTokenBuiltin Clone(BaseSQLContext sqlContext)
        {
            return (AstTokenBuiltin)base.Clone(sqlContext);
        }

        public override void BuildSQLDirect(SQLBuilder builder, SQLBuilderSelectFormat format)
        {
            builder.WriteBuiltin(this.Token);
        }
    }
}
